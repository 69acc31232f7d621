// Stand-in for the client of the activation and upload server, which cannot be had here. It is
// compiled into AutoCorrect.exe (the code creates it by name with its own types) and refuses every
// call: activation and renewal get 409, the reply the program treats as a refused serial, and
// table uploads get 403.
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoCorrect.Core.Activation;
using AutoCorrect.Database;

namespace AutoCorrect.Core.Client
{
    public class GactivationClient : IGactivationClient
    {
        public Task<GacActivationResponse> ActivateSerialNumber(string url, string serialNumber, ActivationCustomerData customerData)
        {
            return Refuse(409, "This serial number cannot be activated.");
        }

        public Task<GacActivationResponse> RenewSerialNumber(string url, string serialNumber, ActivationCustomerData customerData)
        {
            return Refuse(409, "This serial number cannot be renewed.");
        }

        public Task<GacActivationResponse> StreamTable(string baseUrl, string guid, UserTableName tableName, List<string> csvLines)
        {
            return Refuse(403, "Uploads are not accepted.");
        }

        private static Task<GacActivationResponse> Refuse(int statusCode, string message)
        {
            return Task.FromResult(new GacActivationResponse { State = ActivationState.Invalid, StatusCode = statusCode, Message = message });
        }
    }
}
