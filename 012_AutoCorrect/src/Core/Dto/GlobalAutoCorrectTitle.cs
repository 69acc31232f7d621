namespace AutoCorrect.Core.Dto
{
    /// <summary>
    /// The product title, with the licence type shown beside it for site and NFR licences.
    /// </summary>
    public class GlobalAutoCorrectTitle
    {
        public GlobalAutoCorrectTitle(string title)
            : this(title, string.Empty)
        {
        }

        public GlobalAutoCorrectTitle(string title, string licenceType)
        {
            Title = title;
            LicenceType = licenceType;
        }

        public string Title { get; }
        public string LicenceType { get; }
    }
}
