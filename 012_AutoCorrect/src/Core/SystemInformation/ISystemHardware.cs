using System;
using System.Collections.Generic;

namespace AutoCorrect.Core.SystemInformation
{
    /// <summary>
    /// Identifiers of this machine, sent with an activation request.
    /// </summary>
    public interface ISystemHardware
    {
        /// <summary>
        /// Runs the read and returns its result, or the default when the read fails.
        /// </summary>
        T TryGetHardwareIdentifier<T>(Func<T> readIdentifier);
        string GetMacAddress();
        IEnumerable<string> GetHardriveSerialNumber();
        string GetComputerName();
    }
}
