/*
 * Reports whether the network connection is metered; as written it answers false on every call.
 */
using System.Net.NetworkInformation;
using Microsoft.Win32;

namespace AutoCorrect.Core.Updater
{
    public class MeteredConnection : IMeteredConnection
    {
        public MeteredConnection()
        {

        }

        public bool IsConnectionMetered()
        {
            return false;
        }


    }
}
