/*
 * Bindable model of one word sense: a definition, an example usage and a list of similar words,
 * each raising PropertyChanged when set. Definition and ExampleUsage read back with a capital
 * first letter, while the stored text keeps its case. AddSimilarWord keeps SimilarWordsCsv in step
 * with the list; setting SimilarWords or editing the list directly leaves the CSV as it was.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace AutoCorrect.Core.WordSenses;

public class WordSense : INotifyPropertyChanged
{
    private string definition;
    private string exampleUsage;
    private List<string> similarWords;
    private string similarWordsCsv = "";

    public WordSense()
    {
        SimilarWords = new List<string>();
    }

    public WordSense(int wordType, int senseNo, int id, int usage)
        : this()
    {
        WordType = wordType;
        SenseNo = senseNo;
        Id = id;
        Usage = usage;
    }

    public int WordType { get; set; }

    public int SenseNo { get; set; }

    public int Id { get; set; }

    public int Usage { get; set; }

    public string Definition
    {
        // Null or whitespace-only text reads as an empty string.
        get => UppercaseFirstLetter(definition);
        set
        {
            definition = value;
            OnPropertyChanged();
        }
    }

    public string ExampleUsage
    {
        get => UppercaseFirstLetter(exampleUsage);
        set
        {
            exampleUsage = value;
            OnPropertyChanged();
        }
    }

    public List<string> SimilarWords
    {
        get => similarWords;
        set
        {
            similarWords = value;
            OnPropertyChanged();
        }
    }

    public void AddSimilarWord(string word)
    {
        if (string.IsNullOrEmpty(word))
        {
            return;
        }

        // Adding to the list raises no notice for SimilarWords; only the recomputed
        // SimilarWordsCsv notifies.
        similarWords.Add(word);
        CalculateSimilarWordsCsv();
    }


    public string SimilarWordsCsv
    {
        get => similarWordsCsv;
        set
        {
            similarWordsCsv = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Rebuilds the whole string each time: ["big", "large"] gives "Big, Large", and an empty list
    /// gives "".
    /// </summary>
    private void CalculateSimilarWordsCsv()
    {
        if (SimilarWords.Count == 0)
        {
            this.similarWordsCsv = "";
        }

        var first = true;
        var similarWordsCsv = "";
        foreach (var synonum in SimilarWords)
        {
            if (first)
            {
                similarWordsCsv += UppercaseFirstLetter(synonum);
                first = false;
                continue;
            }

            similarWordsCsv = similarWordsCsv + ", " + UppercaseFirstLetter(synonum);
        }

        SimilarWordsCsv = similarWordsCsv;
    }

    private string UppercaseFirstLetter(string word)
    {
        if (string.IsNullOrWhiteSpace(word))
        {
            return "";
        }

        // Only the first character changes: "aBC" becomes "ABC".
        return char.ToUpper(word[0]) + word.Substring(1);
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// CallerMemberName fills in the calling property's name, so setters pass nothing.
    /// </summary>
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
