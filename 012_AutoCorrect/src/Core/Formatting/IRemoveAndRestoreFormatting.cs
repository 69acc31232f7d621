namespace AutoCorrect.Core.Formatting
{
    /// <summary>
    /// RemoveAndRemember strips formatting from a word and remembers it; Restore puts the
    /// remembered formatting on another word.
    /// </summary>
    public interface IRemoveAndRestoreFormatting
    {
        string RemoveAndRemember(string input);
        string Restore(string newWord);
    }
}
