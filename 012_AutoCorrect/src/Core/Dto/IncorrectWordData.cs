namespace AutoCorrect.Core.Dto
{
    /// <summary>
    /// An incorrect word and how many times it was corrected.
    /// </summary>
    public class IncorrectWordData
    {
        public IncorrectWordData(string name, int count)
        {
            Name = name;
            Count = count;
        }

        public string Name { get; }
        public int Count { get; }
    }
}
