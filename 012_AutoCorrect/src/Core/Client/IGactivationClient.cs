using System.Collections.Generic;
using System.Threading.Tasks;
using AutoCorrect.Core.Activation;
using AutoCorrect.Database;

namespace AutoCorrect.Core.Client
{
    /// <summary>
    /// Calls to the activation and upload server.
    /// </summary>
    public interface IGactivationClient
    {
        Task<GacActivationResponse> ActivateSerialNumber(string url, string serialNumber, ActivationCustomerData customerData);
        Task<GacActivationResponse> RenewSerialNumber(string url, string serialNumber, ActivationCustomerData customerData);
        /// <summary>
        /// Sends one table as CSV lines, the header line first.
        /// </summary>
        Task<GacActivationResponse> StreamTable(string baseUrl, string guid, UserTableName tableName, List<string> csvLines);
    }
}
