/*
 * Reports the file version of the running assembly, read from its version resource.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace AutoCorrect.Core.SystemInformation
{
    class AssemblyInformation : IAssemblyInformation
    {
        public string VersionNumber()
        {
            try
            {
                var locationOfExecutingAssembly = Assembly.GetExecutingAssembly().Location;
                var fileVersion = FileVersionInfo.GetVersionInfo(locationOfExecutingAssembly).FileVersion;
                return fileVersion;
            }
            catch (Exception)
            {
                // Any failure yields this placeholder instead of an exception.
                return "?.?.?.?";
            }
        }
    }
}
