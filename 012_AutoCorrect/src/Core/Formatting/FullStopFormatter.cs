using System.Linq;

namespace AutoCorrect.Core.Formatting;

/// <summary>
/// Strips one trailing full stop and puts it back on Restore. Everything else goes to the wrapped
/// formatter.
/// </summary>
internal class FullStopFormatter : IRemoveAndRestoreFormatting
{
    private readonly IRemoveAndRestoreFormatting formatting;
    private bool containsFullStop;

    /// <summary>
    ///     Initializes a new instance of the <see cref="FullStopFormatter" /> class.
    /// </summary>
    public FullStopFormatter() : this(new NullFormatter())
    {
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="FullStopFormatter" /> class.
    /// </summary>
    /// <param name="formatting">Used to ensure null-checking is not required.</param>
    public FullStopFormatter(IRemoveAndRestoreFormatting formatting)
    {
        this.formatting = formatting;
    }

    /// <inheritdoc />
    public string RemoveAndRemember(string input)
    {
        // Only one stop is removed, so "etc.." reaches the next formatter as "etc.". Empty input
        // sets false.
        containsFullStop = input.LastOrDefault() == '.';
        if (containsFullStop)
        {
            var newWord = input.Substring(0, input.Length - 1);
            return formatting.RemoveAndRemember(newWord);
        }

        return formatting.RemoveAndRemember(input);
    }

    /// <inheritdoc />
    public string Restore(string newWord)
    {
        // A null or empty correction returns null without consulting the wrapped formatter.
        if (string.IsNullOrEmpty(newWord))
        {
            return null;
        }

        if (containsFullStop)
        {
            return formatting.Restore(newWord) + ".";
        }

        return formatting.Restore(newWord);
    }
}
