namespace AutoCorrect.Core.Dto
{
    /// <summary>
    /// The five position-group totals a valid serial number must add up to.
    /// </summary>
    public interface ISerialCheckers
    {
        int FirstTotal { get; }
        int SecondTotal { get; }
        int ThridTotal { get; }
        int FourthTotal { get; }
        int FifthTotal { get; }
    }
}
