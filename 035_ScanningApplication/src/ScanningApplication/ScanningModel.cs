/*
 * Gives the UI one entry point for finding devices, scanning and OCR. Device names come from
 * Scanning and are cached until UpdateDeviceList runs again. Device scans use a new Scanning
 * object each time, retrying without the hidden-interface path if the first attempt fails. OCR
 * work goes through a single OCR instance that is created lazily and initialised before each
 * operation; ScanFromFile shuts the engine down afterwards.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using Jalnetro_Presentation_Services.Common_Dialogs;

namespace ScanningApplication
{
    public class ScanningModel
    {
        List<ScanningDevice> scanningDevices = null;

        OCR _OCR = null;
        private CommonControls.IResources resources;
        private CommonControls.IPDFReaderController pdfReaderController;

        public ScanningModel(CommonControls.IResources resources, CommonControls.IPDFReaderController pdfReaderController)
        {
            this.resources = resources;
            this.pdfReaderController = pdfReaderController;
        }

        public IntPtr WindowHandle { get; set; }

        /// <summary>
        /// Lists devices on first read only; later reads return the cached list until
        /// UpdateDeviceList is called.
        /// </summary>
        public List<ScanningDevice> ScanningDevices
        {
            get
            {
                if (scanningDevices == null)
                {
                    UpdateDeviceList();
                }
                return scanningDevices;
            }
        }

        public void UpdateDeviceList()
        {
            Scanning scanner = new Scanning();
            // ShowCameras is passed as the wia flag, which widens discovery to all source APIs and
            // UI types.
            List<String> scannerList = scanner.GetScanners(ApplicationSettings.Instance.Scanning.ShowCameras);

            scanningDevices = new List<ScanningDevice>();

            foreach (string item in scannerList)
            {
                scanningDevices.Add(new ScanningDevice { Name = item });
            }
        }

        public void ScanPageFromDevice(ScanParameters scanParameters, IScanningCallback scanningCallback)
        {
            ScanningCallbackProxy callbackProxy = new ScanningCallbackProxy(scanningCallback);
            
            Scanning scanner = new Scanning();
            scanner.WindowHandle = this.WindowHandle;
            if (!scanner.PerformABBYYAcquire(scanParameters, callbackProxy))
            {
                // Forces a collection and waits for finalizers, so unreferenced COM wrappers from
                // the failed attempt are released before a second engine is created.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                scanner.PerformABBYYAcquireNonScanner(scanParameters.Device.Name, callbackProxy);
            }

        }

        public void PerformOCR(ScanParameters scanParameters, String _path)
        {
            if (_OCR == null)
            {
                _OCR = new OCR(this.pdfReaderController);
            }

            // Initialisation runs on every call; if it fails, no OCR happens and nothing is
            // reported.
            if (_OCR.InitialiseEngine())
            {
                _OCR.OCRImageFromDevice(scanParameters.OutputType.ToString(), scanParameters.Destination, _path);
            }
        }

        /// <summary>
        /// Only each file's path is used here, not its page range; returns false if the engine
        /// cannot be initialised.
        /// </summary>
        public bool PerformOCROnPages(ScanParameters scanParameters)
        {
            bool success = false;
            if (_OCR == null)
            {
                _OCR = new OCR(this.pdfReaderController);
            }

            if (_OCR.InitialiseEngine())
            {
                List<string> pageNames = new List<string>();

                foreach (InputFile file in scanParameters.Files)
                {
                    pageNames.Add(file.FilePath);
                }

                success = _OCR.PerformOCROnImages(pageNames, scanParameters.Destination, scanParameters.OutputType);
            }
            return success;
        }

        public void ScanFromFile(ScanParameters scanParameters)
        {
            bool largeDocument = false;
            if (_OCR == null)
            {
                _OCR = new OCR(this.pdfReaderController);
            }
            if (_OCR.InitialiseEngine())
            {
                List<string> fileNames = new List<string>();
                List<double> fileFromPageRanges = new List<double>();
                List<double> fileToPageRanges = new List<double>();
                foreach (InputFile file in scanParameters.Files)
                {
                    fileNames.Add(file.FilePath);
                    fileFromPageRanges.Add(file.FileFromPageRange);
                    fileToPageRanges.Add(file.FileToPageRange);
                    // Any file whose last page is 50 or more triggers the prompt; for example, a
                    // range ending at 49 does not.
                    if (file.FileToPageRange >= 50)
                    {
                        largeDocument = true;
                    }
                }

                if (largeDocument)
                {
                    MessageBoxYesNo messageBox = new MessageBoxYesNo();
                    messageBox.MessageText = resources.GetLocalizedValue("ScanLargeDocWarning");
                    messageBox.WindowTitle = ApplicationSettings.Instance.ApplicationTitle;
                    // Answering No shuts the engine down and returns before any OCR starts.
                    if (messageBox.ShowDialog() == System.Windows.Forms.DialogResult.No)
                    {
                        _OCR.ShutDownEngine();
                        return;
                    }
                }

                _OCR.OCRImageFromFile(fileNames, scanParameters.OutputType.ToString(), scanParameters.Destination, fileFromPageRanges, fileToPageRanges);
                _OCR.ShutDownEngine();
            }
        }

        /// <summary>
        /// On the first call this only creates the OCR object; later calls initialise the engine
        /// again before counting.
        /// </summary>
        public int GetFilePageCount(String _filePath)
        {
            if (_OCR == null)
            {
                _OCR = new OCR(this.pdfReaderController);
            }
            else
            {
                _OCR.InitialiseEngine();
            }

            return _OCR.GetPageCountFromFile(_filePath);
        }

        /// <summary>
        /// Only sets a flag on the OCR object, and does nothing if no OCR operation has run yet.
        /// </summary>
        public void CancelScan()
        {
            if (_OCR != null)
            {
                _OCR.CancelScanning = true;
            }
        }
    }
}
