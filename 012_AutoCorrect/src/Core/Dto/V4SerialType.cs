namespace AutoCorrect.Core.Dto
{
    public enum V4SerialType
    {
        None,
        Invalid,
        Normal,
        SiteLicence,
        Nfr,
    }
}
