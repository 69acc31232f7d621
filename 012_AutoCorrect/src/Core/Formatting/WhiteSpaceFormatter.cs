/*
 * Strips leading and trailing whitespace from a word and hands the trimmed word to the next
 * formatter. Restore wraps the next formatter's result in the remembered whitespace again. That
 * whitespace is per-instance state, so Restore relies on a preceding RemoveAndRemember.
 */
using System.Linq;

namespace AutoCorrect.Core.Formatting;

public class WhiteSpaceFormatter : IRemoveAndRestoreFormatting
{
    private readonly IRemoveAndRestoreFormatting nextFormmatter;
    private char[] leadingSpace;
    private char[] trailingSpace;

    /// <inheritdoc />
    public WhiteSpaceFormatter(IRemoveAndRestoreFormatting nextFormmatter)
    {
        this.nextFormmatter = nextFormmatter;
    }

    /// <inheritdoc />
    public string RemoveAndRemember(string input)
    {
        leadingSpace = input.TakeWhile(char.IsWhiteSpace).ToArray();
        trailingSpace = input.Reverse().TakeWhile(char.IsWhiteSpace).ToArray();
        var newWord = string.Empty;
        // For "  hi " the counts are 2 and 1, so the substring starts at 2 with length 5-2-1=2,
        // giving "hi". For an all-whitespace input both counts equal the length, and an empty word
        // is passed on.
        if (leadingSpace.Length < input.Length && trailingSpace.Length < input.Length &&
            leadingSpace.Length + trailingSpace.Length <=
            input.Length)
        {
            newWord = input.Substring(leadingSpace.Length,
                input.Length - leadingSpace.Length - trailingSpace.Length);
        }

        return nextFormmatter.RemoveAndRemember(newWord);
    }

    /// <inheritdoc />
    public string Restore(string newWord)
    {
        //properly restore the trailing and leading whitespace
        return new string(leadingSpace) + nextFormmatter.Restore(newWord) +
               new string(trailingSpace);
    }
}
