namespace AutoCorrect.Core.Dto
{
    public class SerialCheckers : ISerialCheckers
    {
        public SerialCheckers(int firstTotal, int secondTotal, int thridTotal, int fourthTotal, int fifthTotal)
        {
            FirstTotal = firstTotal;
            SecondTotal = secondTotal;
            ThridTotal = thridTotal;
            FourthTotal = fourthTotal;
            FifthTotal = fifthTotal;
        }

        public int FirstTotal { get; }
        public int SecondTotal { get; }
        public int ThridTotal { get; }
        public int FourthTotal { get; }
        public int FifthTotal { get; }
    }
}
