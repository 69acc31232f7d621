namespace AutoCorrect.Core.Providers
{
    /// <summary>
    /// Names of the correction providers, which are recorded as the source of each correction.
    /// </summary>
    public static class CorrectionProviders
    {
        public const string SolnoLio = "SolnoLio";
        public const string Users = "Users";
        public const string Intelligent = "Intelligent";
    }
}
