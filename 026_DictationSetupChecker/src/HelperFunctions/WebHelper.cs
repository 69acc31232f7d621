using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace HelperFunctions
{
    public static class WebHelper
    {
        /// <summary>
        /// Whether the host name resolves through DNS.
        /// </summary>
        public static bool DoGetHostEntry(string hostName)
        {
            try
            {
                Dns.GetHostEntry(hostName);
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Whether the host answers a ping.
        /// </summary>
        public static bool PingHost(string hostName)
        {
            try
            {
                using (var ping = new Ping())
                    return ping.Send(hostName).Status == IPStatus.Success;
            }
            catch (PingException)
            {
                return false;
            }
        }
    }
}
