using System;
using System.Threading.Tasks;

namespace AutoCorrect.Core.Activation
{
    public interface ISerialActivation
    {
        /// <summary>
        /// Raised by the hourly retry timer.
        /// </summary>
        event EventHandler<bool> ShortTryAuthenticateEvent;
        /// <summary>
        /// Raised by the weekly renewal timer.
        /// </summary>
        event EventHandler<bool> LongAuthenticateEvent;
        Task<GacActivationResponse> TryActivate();
        Task<GacActivationResponse> TryRenew();
        void SetRenewDateTime();
    }
}
