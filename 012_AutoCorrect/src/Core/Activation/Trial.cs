using System;

namespace AutoCorrect.Core.Activation
{
    /// <summary>
    /// A trial of a fixed length counted from the install date. A date later than today does not
    /// lengthen it: the trial only runs between the install date and its end.
    /// </summary>
    public class Trial : ITrial
    {
        private readonly IClock clock;
        private readonly TimeSpan trialLength;

        public Trial(IClock clock, TimeSpan trialLength)
        {
            this.clock = clock ?? throw new ArgumentNullException(nameof(clock));
            this.trialLength = trialLength;
        }

        public bool CheckInTrial(DateTime installDate, out int daysLeft)
        {
            var today = clock.Now.Date;
            var trialEnd = installDate.Date.Add(trialLength);
            daysLeft = 0;

            if (today < installDate.Date || today >= trialEnd)
            {
                return false;
            }

            daysLeft = (int)(trialEnd - today).TotalDays;
            return true;
        }
    }
}
