/*
 * Picks the product locale by checking an install directory for one of a fixed set of .dat files,
 * such as US.dat, and returns the matching Locale, or UK when no file is found or an exception
 * occurs.
 */
using System;
using System.IO;
using System.Collections.Generic;

using System.Diagnostics;
using Microsoft.Win32;
using Jalnetro.ReadAndWrite;

namespace RW8
{
    internal class ApplicationConfiguration
    {
        internal static Locale GetLocaleFromInstallPath(string baseDirectory = "")
        {
            try
            {
                Dictionary<string, Locale> availableLocales = new Dictionary<string, Locale>();
                availableLocales.Add("UK.dat", Locale.UK);
                availableLocales.Add("US.dat", Locale.US);
                availableLocales.Add("CA.dat", Locale.Canada);
                availableLocales.Add("AU.dat", Locale.Australia);
                availableLocales.Add("AR.dat", Locale.Arabic);
                availableLocales.Add("ES.dat", Locale.Spanish);



                // An omitted or empty argument means the application's base directory; a relative
                // path is resolved against the current working directory.
                if (string.IsNullOrEmpty(baseDirectory))
                {
                    baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                }
                else
                {
                    baseDirectory = Path.GetFullPath(baseDirectory);
                }


                // If several .dat files exist, the first entry the loop reaches wins.
                foreach (KeyValuePair<string, Locale> availableLocale in availableLocales)
                {
                    if (File.Exists(Path.Combine(baseDirectory, availableLocale.Key)))
                    {
                        return availableLocale.Value;
                    }
                }


            }
            catch (Exception e)
            {
                Trace.WriteLine("Error in method: " + e);
            }

            // Reached when no listed file exists or after the error has been traced.
            return Locale.UK;
        }
    }
}
