using System;

namespace AutoCorrect.Core
{
    public interface ITotalCorrectionsCounter
    {
        event Action<int> TotalCorrectionsChanged;
        int TotalCorrections { get; }
        int DailyCorrections { get; }
    }
}
