namespace AutoCorrect.Core.Providers
{
    public interface ICorrectionProvider
    {
        bool TryCorrect(string possibleIncorrectWord, out string correctedWord);
        /// <summary>
        /// The source recorded with each correction it makes.
        /// </summary>
        string Name { get; }
    }
}
