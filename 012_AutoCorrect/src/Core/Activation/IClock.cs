using System;

namespace AutoCorrect.Core.Activation
{
    public interface IClock
    {
        DateTime Now { get; }
    }
}
