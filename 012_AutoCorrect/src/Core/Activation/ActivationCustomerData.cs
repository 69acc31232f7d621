/*
 * Collects the machine details sent with activation and renewal requests. An instance built with
 * hardware, registry and assembly services reads the MAC address, drive serials, computer name,
 * install date and version in BuildActivationData, and fills gaps with fixed placeholders. It
 * returns a new instance of the same class, used purely as a data carrier through its four
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using AutoCorrect.Core.SystemInformation;

namespace AutoCorrect.Core.Activation
{
    public class ActivationCustomerData : IActivationCustomerData
    {
        private readonly ISystemHardware systemHardware;
        private readonly IRegistryValues registry;
        private readonly IAssemblyInformation assemblyInformation;

        /// <summary>
        /// Leaves all three services null; such instances only carry data and cannot run
        /// BuildActivationData.
        /// </summary>
        public ActivationCustomerData()
        {
        }

        /// <summary>
        /// Creates its own hardware and assembly services and takes only the registry, which is not
        /// null-checked here.
        /// </summary>
        public ActivationCustomerData(IRegistryValues registry)
        {
            this.systemHardware = new SystemHardware();
            this.assemblyInformation = new AssemblyInformation();
            this.registry = registry;
        }

        public ActivationCustomerData(ISystemHardware systemHardware, IRegistryValues registry, IAssemblyInformation assemblyInformation)
        {
            if (systemHardware == null)
            {
                throw new ArgumentNullException("systemHardware");
            }

            if (registry == null)
            {
                throw new ArgumentNullException("registry");
            }

            if (assemblyInformation == null)
            {
                throw new ArgumentNullException("assemblyInformation");
            }

            this.systemHardware = systemHardware;
            this.registry = registry;
            this.assemblyInformation = assemblyInformation;
        }

        public string MachineName { get; set; }

        public string[] Hardware { get; set; }

        public DateTime InstallDate { get; set; }

        public string Version { get; set; }

        public ActivationCustomerData BuildActivationData()
        {
            List<string> hardwareList = new List<string>();

            var macAddress = systemHardware.TryGetHardwareIdentifier(() => systemHardware.GetMacAddress());

            var hardrive = systemHardware.TryGetHardwareIdentifier(() => systemHardware.GetHardriveSerialNumber().ToArray());

            // If neither identifier is found the list holds the placeholder entry; only drives
            // gives the drive serials, and only a MAC gives the MAC. If the drive result is null,
            // the list stays empty whatever the MAC.
            if (string.IsNullOrWhiteSpace(macAddress) && (hardrive != null && hardrive.Length == 0))
            {
                hardwareList = new List<string> { "(no hardware IDs)" };
            }

            else if (string.IsNullOrWhiteSpace(macAddress) && (hardrive != null && hardrive.Length > 0))
            {
                hardwareList = new List<string>(hardrive);
            }

            else if (hardrive != null && hardrive.Length == 0)
            {
                hardwareList = new List<string> { macAddress };
            }

            // When both are present the drive serials come first, then the MAC, e.g. drives A and
            // B with MAC M give A, B, M.
            if (!string.IsNullOrWhiteSpace(macAddress) && (hardrive != null && hardrive.Length > 0))
            {
                hardwareList = hardrive.ToList();
                hardwareList.Add(macAddress);
            }

            var installDate = registry.GetValue(RegistryValue.InstallDate);
            if (string.IsNullOrWhiteSpace(installDate))
            {
                // A blank InstallDate fails the whole build; the exception names dateTime, not the
                // registry value.
                throw new ArgumentNullException("dateTime");
            }

            var dt = DateTime.ParseExact(installDate, "yyyyMMdd", CultureInfo.CurrentCulture);

            var versionNumber = assemblyInformation.VersionNumber();

            // A missing version or computer name does not fail the build; fixed placeholder text
            // is sent instead.
            if (string.IsNullOrWhiteSpace(versionNumber))
            {
                versionNumber = "0.0.0.0";
            }

            var ComputerName = systemHardware.TryGetHardwareIdentifier(() => systemHardware.GetComputerName());

            if (string.IsNullOrWhiteSpace(ComputerName))
            {
                ComputerName = "(unknown)";
            }

            return new ActivationCustomerData { MachineName = ComputerName, Hardware = hardwareList.ToArray(), InstallDate = dt, Version = versionNumber };
        }
    }
}
