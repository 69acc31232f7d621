using System;
using AutoCorrect.Core.Notifications;

namespace AutoCorrect.Core
{
    /// <summary>
    /// Raised once for every word that was tried, whether or not a correction was made.
    /// </summary>
    public interface INotifyCorrectionAttempts
    {
        event EventHandler<AttemptedCorrectionsEventArgs> AttemptedCorrection;
    }
}
