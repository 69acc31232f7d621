using System;

namespace AutoCorrect.Core.Activation
{
    public interface ITrial
    {
        /// <summary>
        /// True while the trial that began on the install date is still running; daysLeft is the
        /// number of days it has left, 0 once it has run out.
        /// </summary>
        bool CheckInTrial(DateTime installDate, out int daysLeft);
    }
}
