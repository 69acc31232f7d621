/*
 * Supplies local time, not UTC, wherever activation code reads IClock.
 */
using System;

namespace AutoCorrect.Core.Activation
{
    public class SystemClock : IClock
    {
        public DateTime Now => DateTime.Now;
    }
}
