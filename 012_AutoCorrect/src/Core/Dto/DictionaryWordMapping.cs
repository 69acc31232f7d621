namespace AutoCorrect.Core.Dto
{
    /// <summary>
    /// A topic dictionary: the category the user sees and stores, and the topic it is built from.
    /// </summary>
    public class DictionaryWordMapping
    {
        public DictionaryWordMapping(string category, string topic)
        {
            Category = category;
            Topic = topic;
        }

        public string Category { get; }
        public string Topic { get; }
    }
}
