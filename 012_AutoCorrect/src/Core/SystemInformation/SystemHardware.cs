using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;

namespace AutoCorrect.Core.SystemInformation
{
    /// <summary>
    /// Reads the network address, the serial numbers of the fixed drives' volumes and the machine
    /// name.
    /// </summary>
    public class SystemHardware : ISystemHardware
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool GetVolumeInformation(string rootPathName, StringBuilder volumeNameBuffer, int volumeNameSize,
            out uint volumeSerialNumber, out uint maximumComponentLength, out uint fileSystemFlags,
            StringBuilder fileSystemNameBuffer, int fileSystemNameSize);

        public T TryGetHardwareIdentifier<T>(Func<T> readIdentifier)
        {
            try
            {
                return readIdentifier();
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        public string GetMacAddress()
        {
            // The first working adapter other than loopback gives the address, e.g. "00155D012A3B".
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .FirstOrDefault(a => !string.IsNullOrEmpty(a));
        }

        public IEnumerable<string> GetHardriveSerialNumber()
        {
            var serials = new List<string>();
            foreach (var drive in DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Fixed))
            {
                if (GetVolumeInformation(drive.RootDirectory.FullName, null, 0, out var serial, out _, out _, null, 0))
                {
                    serials.Add(serial.ToString("X8"));
                }
            }

            return serials;
        }

        public string GetComputerName()
        {
            return Environment.MachineName;
        }
    }
}
