/*
 * Returns words unchanged in both directions, ending a formatter chain.
 */
namespace AutoCorrect.Core.Formatting;

internal class NullFormatter : IRemoveAndRestoreFormatting
{
    /// <inheritdoc />
    public string RemoveAndRemember(string input)
    {
        return input;
    }

    /// <inheritdoc />
    public string Restore(string newWord)
    {
        return newWord;
    }
}
