/*
 * Splits text into word, gap and sentence sections using regular expressions. GetWordInfoFromText
 * finds words and swaps in an abbreviation that starts at the same index. That keeps an
 * abbreviation's period inside the word. GetInverseTextSections returns the spans between words.
 * GetSentenceInfoFromText cuts the text at gaps matching sentenceEndRegex. Each section keeps its
 * index, length and text from the source, and each list numbers Ids from 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnetro.Components.Common.Text;
using System.Text.RegularExpressions;

namespace RW8
{
    class JalnetroTextSplitter : IJalnetroTextSplitter
    {
        /// <summary>
        /// Optional currency symbol, then a run from a word character to a word boundary, then an
        /// optional percent sign; \S* admits inner punctuation, so "U.S.A." matches as "U.S.A"
        /// because the last boundary falls before the final period.
        /// </summary>
        string singleWordRegex = @"(\p{Sc})?\b\w\S*\b%?";
        /// <summary>
        /// Matched anywhere in a gap, so a gap holding . ? ! CR, LF or tab counts as a boundary
        /// even when that character is not first.
        /// </summary>
        string sentenceEndRegex = @"[\.\?!\r\n\t].*";
        /// <summary>
        /// Alternatives are tried left to right, so "U.S.A." before "U.S." wins the longer match;
        /// matching is case-sensitive.
        /// </summary>
        string abbreviationsRegex = @"(Mr\.)|(Mrs\.)|(Ms\.)|(Dr\.)|(St\.)|(Prof\.)|(Capt\.)|(Gen\.)|(Sen\.)|(Rev\.)|(i\.e\.)|(N\.B\.)|(NB\.)|(Prof\.)|(Ltd\.)|(plc\.)|(U\.S\.A\.)|(U\.S\.)|(a\.m\.)|(p\.m\.)|(ext\.)|(vs\.)|(Jan\.)|(Feb\.)|(Mar\.)|(Apr\.)|(Jun\.)|(Jul\.)|(Aug\.)|(Sep\.)|(Oct\.)|(Nov\.)|(Dec\.)|(N\.E\.)|(S\.E\.)|(S\.W\.)|(N\.W\.)|(e\.g\.)|(esp\.)|(A\.D\.)|(B\.C\.)|(Fr\.)|(N\.Y\.)|(U\.K\.)|(U\.S\.)|(U\.S\.A\.)";


        /// <summary>
        /// Only word sections are filled; no sentences are computed here.
        /// </summary>
        TextData IJalnetroTextSplitter.GetTextInfo(string text)
        {
            return new TextData
            {
                Text = text,
                Words = GetWordInfoFromText(text)
            };
        }

        /// <summary>
        /// Assumes sections are sorted by StartIndex and do not overlap. Example: "Hi, you." with
        /// words Hi (0,2) and you (4,3) gives ", " at 2 length 2 and "." at 7 length 1.
        /// </summary>
        private List<TextSectionInfo> GetInverseTextSections(string text, List<TextSectionInfo> sections)
        {
            List<TextSectionInfo> nonWordSections = new List<TextSectionInfo>();

            TextSectionInfo section = null;
            int lastIndex = 0;
            int id = 1;

            foreach (TextSectionInfo word in sections)
            {
                if (word.StartIndex > lastIndex)
                {
                    section = new TextSectionInfo();
                    section.Id = id;
                    section.StartIndex = lastIndex;
                    section.Length = word.StartIndex - lastIndex;
                    section.Text = text.Substring(lastIndex, word.StartIndex - lastIndex);

                    nonWordSections.Add(section);
                    id++;
                }
              
                lastIndex = word.StartIndex + word.Length;
            }

            // Text after the last word, or all of it when there are no words, becomes the final
            // gap.
            if (text.Length > lastIndex)
            {
                section = new TextSectionInfo();
                section.Id = id;
                section.StartIndex = lastIndex;
                section.Length = text.Length - lastIndex;
                section.Text = text.Substring(lastIndex, section.Length);

                nonWordSections.Add(section);
            }

            return nonWordSections;
            
        }
        internal List<TextSectionInfo> GetSentenceInfoFromText(string sText)
        {
            List<TextSectionInfo> sentences = new List<TextSectionInfo>();

            // Text of only whitespace and control characters yields an empty list.
            if (string.IsNullOrEmpty(RemoveControlChars(sText).Trim()))
                return sentences;

            List<TextSectionInfo> words = GetWordInfoFromText(sText);

            IEnumerable<TextSectionInfo> nonWordSections = GetInverseTextSections(sText, words).Where(w => Regex.IsMatch(w.Text, sentenceEndRegex));

            int lastSentenceEnd = 0;
            int id = 1;
            foreach (TextSectionInfo nonWord in nonWordSections)
            {
                var ctrl = RemoveControlChars(nonWord.Text);

                int checkForSentenceEnd = 0;
                // Only a leading . ? or ! joins the sentence; the rest of the gap belongs to no
                // sentence, since lastSentenceEnd then skips the whole gap.
                if (nonWord.Text.StartsWith(".") || nonWord.Text.StartsWith("?") || nonWord.Text.StartsWith("!"))
                {
                    checkForSentenceEnd = 1;
                }
                
                // Example: "Hi there. Bye" has gap ". " at 8 length 2, giving "Hi there." (0,
                // length 9) and moving lastSentenceEnd to 10.
                var sentenceText = sText.Substring(lastSentenceEnd, nonWord.StartIndex + checkForSentenceEnd - lastSentenceEnd);
                sentences.Add(new TextSectionInfo()
                {
                    Text = sentenceText,
                    Length = sentenceText.Length,
                    IsWord = false,
                    Id = id,
                    StartIndex = lastSentenceEnd
                });

                lastSentenceEnd = nonWord.StartIndex + nonWord.Length;
               
                id++;
            }

            // Adds the tail after the last boundary, or the whole text if none matched; because of
            // the +1 a one-character tail is not added, while "Bye" in the example is (13 > 11).
            if ((sentences.Count == 0 && sText.Length > 0) || sText.Length > lastSentenceEnd + 1)
            {
                sentences.Add(new TextSectionInfo()
                {
                    Text = sText.Substring(lastSentenceEnd),
                    Length = sText.Length - lastSentenceEnd,
                    IsWord = false,
                    Id = id,
                    StartIndex = lastSentenceEnd
                });
            }

            return sentences;
        }
        internal List<TextSectionInfo> GetWordInfoFromText(string sText)
        {
            List<TextSectionInfo> words = new List<TextSectionInfo>();

            // Null or empty text gives an empty list.
            if (!string.IsNullOrEmpty(sText))
            {

                //extract words
                Regex regexWordsSingle = new Regex(singleWordRegex);
                MatchCollection mcSingle = regexWordsSingle.Matches(sText);

                Regex regexWordsAbbr = new Regex(abbreviationsRegex);
                MatchCollection mcAbbr = regexWordsAbbr.Matches(sText);

                TextSectionInfo info = null;
                int wordNr = 1;
                Match singlematch = null;

                foreach (Match match in mcSingle) 
                {
                    // An abbreviation match is used only where it starts at a word match's index,
                    // so "Dr." (length 3) replaces "Dr" and its period never lands in a gap.
                    var abbr = from Match m in mcAbbr
                               where m.Index == match.Index
                               select m;

                    if (abbr.Count() == 0)
                    {
                        singlematch = match;
                    }
                    else singlematch = abbr.First();

                    info = new TextSectionInfo()
                    {
                        Id = wordNr++,
                        StartIndex = singlematch.Index,
                        Text = singlematch.Value,
                        Length = singlematch.Length,
                        IsWord = true,
                        
                    };
                    words.Add(info) ;
                }

               
            }
            return words;
        }

        internal bool EndsWithWhitespace(string text)
        {
            // The dot does not cross "\n", so "a\nb " does not match although it ends in a space.
            return Regex.IsMatch(text, @"^.*\s$");
        }

        internal bool StartsWithWhitespace(string text)
        {
            // As above, " a\nb" does not match although it starts with a space.
            return Regex.IsMatch(text, @"^\s.*$");

        }

        private string RemoveControlChars(string input)
        {
            // char.IsControl covers CR, LF and tab, so the emptiness check ignores them.
            return new string(input.Where(c => !char.IsControl(c)).ToArray());
        }


    }
}
