/*
 * Base for correctors: subclasses implement TryCorrect and call OnAttemptedCorrection, which
 * raises AttemptedCorrection with the instance as sender. The empty default handler means raising
 * needs no null check.
 */
using System;
using AutoCorrect.Core.Notifications;

namespace AutoCorrect.Core
{
    public abstract class AutoCorrection : INotifyCorrectionAttempts
    {
		public abstract bool TryCorrect( string inputWord, out string correctedWord );

        protected virtual void OnAttemptedCorrection(AttemptedCorrectionsEventArgs args)
        {
            AttemptedCorrection(this, args);
        }

        public event EventHandler<AttemptedCorrectionsEventArgs> AttemptedCorrection = delegate { };
    }
}
