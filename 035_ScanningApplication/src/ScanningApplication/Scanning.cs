/*
 * Drives the engine's scan manager for device scanning. GetScanners lists the scan source names,
 * and the Perform methods open a new engine, find sources again, match one by name and start a
 * scan. The scan writes to the TEMP folder and reports through an IScanCallbackWithCancel, which
 * first receives a new CancellationTokenSource. When the interface is hidden, GetDeviceSettings
 * copies ApplicationSettings values onto the source; otherwise the source's own UI is shown.
 * ScanningCallbackProxy passes each engine callback on to an IScanningCallback.
 */
using System;
using System.Collections.Generic;

using System.Diagnostics;
using System.Drawing;
using System.Threading;

using FREngine;
using ABBYYEngineManager;
using System.IO;

namespace ScanningApplication
{
    class Scanning
    {
        /// <summary>
        /// Replaced each time a method creates a scan manager, and PumpMessages uses the most
        /// recent one.
        /// </summary>
        private ScanManager scanManager;

        /// <summary>
        /// Replaced on every scan start; the same instance is given to the callback and checked by
        /// PumpMessages.
        /// </summary>
        CancellationTokenSource cancellationToken;

        public Scanning()
        {
        }

        public IntPtr WindowHandle { get; set; }

        /// <summary>
        /// The wia flag only widens the search to all source APIs and all UI types, and false keeps
        /// it to TWAIN scanners. Any exception is swallowed, so the caller gets whatever names were
        /// collected before the failure, which may be an empty list.
        /// </summary>
        public List<string> GetScanners(bool wia)
        {
            //Find a selected scan device
            List<string> scannerList = new List<string>();
            ScanSourceApiTypeEnum scanAPI = ScanSourceApiTypeEnum.SSAT_Twain;
            ScanSourceUITypeEnum scanSourceUIType = ScanSourceUITypeEnum.SSUIT_Scanner;
            bool add = true;

            try
            {
                if (wia)
                {
                    scanAPI = ScanSourceApiTypeEnum.SSAT_All;
                    scanSourceUIType = ScanSourceUITypeEnum.SSUIT_All;
                }


                using (EngineManager engineManager = new EngineManager())
                {
                    IEngine engine = engineManager.Engine;

                    //Create a scan manager.
                    this.scanManager = engine.CreateScanManager(false);

                    //Look for access to the available scan sources.
                    this.scanManager.FindScanSources(scanSourceUIType, scanAPI);


                    // run through the list of capture devices
                    foreach (ScanSource tmpSource in this.scanManager.ScanSources)
                    {

                        // Skips names already collected, so a device listed twice (for example
                        // under two APIs) appears once; the add flag is reset after each source.
                        foreach (string scanner in scannerList)
                        {
                            if (scanner == tmpSource.Name)
                            {
                                add = false;
                                break;
                            }
                        }
                        if (add)
                        {
                            scannerList.Add(tmpSource.Name);
                        }

                        add = true;

                    }


                }
            }
            catch (Exception ex)
            {
            }
            return scannerList;
        }

        /// <summary>
        /// Returns true whenever it returns, even when no source is named scannerName; in that case
        /// nothing is scanned.
        /// </summary>
        public bool PerformABBYYAcquireNonScanner(string scannerName, IScanCallbackWithCancel scanCallback)
        {
            bool success = true;
            ScanSourceApiTypeEnum scanAPI = ScanSourceApiTypeEnum.SSAT_Twain;
            ScanSourceUITypeEnum scanSourceUIType = ScanSourceUITypeEnum.SSUIT_Scanner;

            if (ApplicationSettings.Instance.Scanning.ShowCameras)
            {
                scanAPI = ScanSourceApiTypeEnum.SSAT_All;

            }
            // This is set outside the if, so discovery always covers every UI type, and
            // ShowCameras only decides whether all source APIs are searched.
            scanSourceUIType = ScanSourceUITypeEnum.SSUIT_All;


            using (EngineManager engineManager = new EngineManager())
            {
                IEngine engine = engineManager.Engine;

                //Create a scan manager.
                this.scanManager = engine.CreateScanManager(false);

                // Attach Form to Scan manager
                scanManager.Application.ParentWindow = WindowHandle.ToInt64();
                scanManager.Application.ApplicationTitle = "Scanning";



                //Look for access to the available scan sources.
                this.scanManager.FindScanSources(scanSourceUIType, scanAPI);


                // run through the list of capture devices
                foreach (ScanSource scanSource in this.scanManager.ScanSources)
                {
                    // Exact name match, and the first matching source wins.
                    if (scanSource.Name == scannerName)
                    {
                        BeginScanNonScanner(scanSource, scanCallback);
                        break;
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Returns false only when a source named like the device is found and BeginAsyncScan
        /// fails; ScanningModel then tries PerformABBYYAcquireNonScanner.
        /// </summary>
        public bool PerformABBYYAcquire(ScanParameters _scanParameters, IScanCallbackWithCancel scanCallback)
        {
            bool success = true;
            ScanSourceApiTypeEnum scanAPI = ScanSourceApiTypeEnum.SSAT_Twain;
            ScanSourceUITypeEnum scanSourceUIType = ScanSourceUITypeEnum.SSUIT_Scanner;

            if (ApplicationSettings.Instance.Scanning.ShowCameras)
            {
                scanAPI = ScanSourceApiTypeEnum.SSAT_All;

            }
            scanSourceUIType = ScanSourceUITypeEnum.SSUIT_All;


            using (EngineManager engineManager = new EngineManager())
            {
                IEngine engine = engineManager.Engine;

                //Create a scan manager.
                this.scanManager = engine.CreateScanManager(false);

                // Attach Form to Scan manager
                scanManager.Application.ParentWindow = WindowHandle.ToInt64();
                scanManager.Application.ApplicationTitle = "Scanning";



                //Look for access to the available scan sources.
                this.scanManager.FindScanSources(scanSourceUIType, scanAPI);


                // run through the list of capture devices
                foreach (ScanSource scanSource in this.scanManager.ScanSources)
                {
                    // If no source has this name, nothing is scanned and success stays true.
                    if (scanSource.Name ==     _scanParameters.Device.Name)
                    {
                        if (BeginAsyncScan(scanSource, scanCallback, _scanParameters.Mode))
                        {
                        }
                        else
                        {
                            success = false;
                        }
                        break;
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Always asks for the scanner's own UI and ignores HideInterface; exceptions are written
        /// to Trace and not passed on.
        /// </summary>
        private void BeginScanNonScanner(ScanSource device, IScanCallbackWithCancel scanCallback)
        {
            try
            {
                ScanSourceUITypeEnum scanSourceUIType = ScanSourceUITypeEnum.SSUIT_Scanner;

                cancellationToken = new CancellationTokenSource();

                scanCallback.CancellationToken = cancellationToken;

                // Images go to the folder named by the TEMP environment variable.
                device.Scan(scanSourceUIType, Environment.GetEnvironmentVariable("TEMP"), scanCallback);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ERROR: " + ex.ToString());
            }
        }

        /// <summary>
        /// Reports true only if Scan returns without throwing.
        /// </summary>
        private bool BeginAsyncScan(ScanSource device, IScanCallbackWithCancel scanCallback, Mode _mode)
        {
            bool success = false;
            try
            {
                ScanSourceUITypeEnum scanSourceUIType = ScanSourceUITypeEnum.SSUIT_Scanner;
                ScanSource UpdatedDevice = device;
                // When the interface is hidden, no dialog lets the user pick settings, so they are
                // applied from ApplicationSettings instead.
                if (ApplicationSettings.Instance.Scanning.HideInterface)
                {
                    scanSourceUIType = ScanSourceUITypeEnum.SSUIT_None;

                    UpdatedDevice = GetDeviceSettings(UpdatedDevice, _mode);
                }

                // The token must exist before Scan, because the callback may read it as soon as
                // images start arriving.
                cancellationToken = new CancellationTokenSource();

                scanCallback.CancellationToken = cancellationToken;

                UpdatedDevice.Scan(scanSourceUIType, Environment.GetEnvironmentVariable("TEMP"), scanCallback);
                success = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ERROR: " + ex.ToString());
            }
            return success;
        }

        /// <summary>
        /// Loops until cancellation is requested, so a Begin method must have set cancellationToken
        /// before this runs.
        /// </summary>
        private void PumpMessages()
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                scanManager.PumpMessages();
            }
        }

        /// <summary>
        /// Changes the given source's ScanSettings in place and returns that same object.
        /// </summary>
        private ScanSource GetDeviceSettings(ScanSource device, Mode _mode)
        {
            // Setup the source, e.g. via the source's settings dialog or programmatically
            ScanSourceCapabilities capabilities = device.Capabilities;

            // The comparison is exact and case-sensitive; any other string leaves the device's
            // current color mode unchanged.
            if (ApplicationSettings.Instance.Scanning.colormode == "GrayScale")
            {
                device.ScanSettings.ColorMode = ScanColorModeEnum.SCM_Grayscale;
            }
            else if (ApplicationSettings.Instance.Scanning.colormode == "BlackAndWhite")
            {
                device.ScanSettings.ColorMode = ScanColorModeEnum.SCM_BlackAndWhite;
            }
            else if (ApplicationSettings.Instance.Scanning.colormode == "Color")
            {
                device.ScanSettings.ColorMode = ScanColorModeEnum.SCM_Color;
            }

           


            // The countdown applies only in Multiple mode; for example, with CountdownInterval 5,
            // the engine waits the preset delay of 5 between pages.
            if (ApplicationSettings.Instance.Scanning.Countdown && _mode == Mode.Multiple)
            {
                device.ScanSettings.MultipleImagesEnabled = true;
                device.ScanSettings.PauseBetweenPagesMode = ScanPauseModeEnum.SPM_PresetDelay;
                device.ScanSettings.Delay = ApplicationSettings.Instance.Scanning.CountdownInterval;
            }


            if (ApplicationSettings.Instance.Scanning.ADF)
            {
                device.ScanSettings.PaperFeedMode = ScanPaperFeedModeEnum.SPFM_AutoFeeder;
            }
            else
            {
                device.ScanSettings.PaperFeedMode = ScanPaperFeedModeEnum.SPFM_Flatbed;

            }

            if (ApplicationSettings.Instance.Scanning.Duplex)
            {
                // Duplex is turned on only if the device reports it, and it also turns on multiple
                // images; otherwise duplex is turned off even when the setting asks for it.
                if (capabilities.HasDuplexMode)
                {
                    device.ScanSettings.DuplexMode = true;
                    device.ScanSettings.MultipleImagesEnabled = true;
                }
                else
                {
                    device.ScanSettings.DuplexMode = false;
                }
            }
            else
            {
                device.ScanSettings.DuplexMode = false;
            }


            // Set last and unconditionally from the DPI setting.
            device.ScanSettings.Resolution = ApplicationSettings.Instance.Scanning.DPI;

            return device;
        }
    }

    // create a derived class specific to the page that want to use the callback object in
    public class ScanningCallback : IScanCallback
    {
        private CancellationTokenSource CancellationToken { get; set; }

        public ScanningCallback()
        {
        }

        public void OnError(string SourceName, string Message)
        {
        }

        public void OnImageScanned(string SourceName, string Path, ref bool Cancel)
        {
        }

        

        public void OnScanComplete()
        {
        }
    }

    // create a derived class specific to the page that want to use the callback object in
    class ScanningCallbackProxy : IScanCallbackWithCancel, IScanCallback
    {
        IScanningCallback scanningCallback;

        public ScanningCallbackProxy(IScanningCallback scanningCallback)
        {
            this.scanningCallback = scanningCallback;
        }

        /// <summary>
        /// Set by Scanning before each scan starts, giving the callback side access to that scan's
        /// token.
        /// </summary>
        public CancellationTokenSource CancellationToken { get; set; }

        public void OnError(string SourceName, string Message)
        {
            scanningCallback.OnError(SourceName, Message);
        }
        public void OnImageScanned(string SourceName, string Path, ref bool Cancel)
        {
            scanningCallback.OnImageScanned(SourceName, Path, ref Cancel);
        }
        

        public void OnScanComplete()
        {
            scanningCallback.OnScanComplete();
        }
    }
}
