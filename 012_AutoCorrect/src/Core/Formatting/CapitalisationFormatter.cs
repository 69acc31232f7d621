/*
 * Lower-cases a word's first character before passing it down a chain of formatters, and on the
 * way back upper-cases it again if it had been a capital. The flag set by RemoveAndRemember is
 * instance state read by Restore, so each Restore must follow the RemoveAndRemember for the same
 * word, one word at a time.
 */
using System.Linq;

namespace AutoCorrect.Core.Formatting;

internal class CapitalisationFormatter : IRemoveAndRestoreFormatting
{
    private readonly IRemoveAndRestoreFormatting removeAndRestoreFormatter;
    private bool wasCapitalised;

    /// <summary>
    ///     Initializes a new instance of the <see cref="CapitalisationFormatter" /> class.
    /// </summary>
    public CapitalisationFormatter() : this(new NullFormatter())
    {
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="CapitalisationFormatter" /> class.
    /// </summary>
    public CapitalisationFormatter(IRemoveAndRestoreFormatting removeAndRestoreFormatter)
    {
        this.removeAndRestoreFormatter = removeAndRestoreFormatter;
    }

    /// <inheritdoc />
    public string RemoveAndRemember(string input)
    {
        if (string.IsNullOrEmpty(input))
        {
            return string.Empty;
        }

        // Only the first character decides: "Hello" sets the flag, "hELLO" clears it.
        wasCapitalised = input.Substring(0, 1).Any(char.IsUpper);
        var newWord = input.Substring(0, 1).ToLower() + input.Substring(1, input.Length - 1);

        return removeAndRestoreFormatter.RemoveAndRemember(newWord);
    }

    /// <inheritdoc />
    public string Restore(string newWord)
    {
        if (string.IsNullOrEmpty(newWord))
        {
            // Empty input gives null here, while RemoveAndRemember gives an empty string; neither
            // path calls the inner formatter.
            return null;
        }

        if (wasCapitalised)
        {
            return removeAndRestoreFormatter.Restore(newWord.First().ToString().ToUpper() + newWord.Substring(1));
        }

        return removeAndRestoreFormatter.Restore(newWord);
    }
}
