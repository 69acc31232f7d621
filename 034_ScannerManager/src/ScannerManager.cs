/*
 * Captures scanned pages for the application and saves every page as a bitmap named TestScan plus
 * a page index in the TEMP folder. Scan reads the scanning settings and picks WIA or TWAIN. It
 * then runs one of three modes: a single page, a dialog that raises one scan request per page, or
 * an automatic document feeder run. WIA work goes through the older WIALib interface on systems
 * before major version 6 and through the WIA automation interface from 6 on. TWAIN work opens the
 * configured device through the Atalasoft acquisition component and pumps the message loop until
 * its event handlers set a finished flag. PageCounter is the shared state: it names the next file,
 * counts saved pages and becomes Scan's result, where -1 means failure or cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;

using WIA;
using Atalasoft.Twain;

using WIALib;


namespace ScannerManager
{
    /// <summary>
    /// The form hosts the TWAIN acquisition component, whose Parent is set to this form. The
    /// protected constructor makes Instance the way for other code to get an object.
    /// </summary>
    public class ScannerManager : System.Windows.Forms.Form
    {
        //common vars
        private static ScannerManager instance = null;
        /// <summary>
        /// Lock taken only around the creation step in Instance.
        /// </summary>
        private static object syncLock = new object();
        /// <summary>
        /// TWAIN acquisition component, created and wired to this form's handlers in
        /// InitializeComponent. PerformAcquire and PerformAcquireADF search its Devices list.
        /// </summary>
        private Atalasoft.Twain.Acquisition aquisition;
        private SourceImageFormat _fileFormat = SourceImageFormat.Bitmap;
        private String _filename = "";
        /// <summary>
        /// TWAIN device chosen by product name in PerformAcquire or PerformAcquireADF, then opened,
        /// configured, acquired from and closed there. The catch blocks close it as well.
        /// </summary>
        private Atalasoft.Twain.Device device;
        private Atalasoft.Twain.Device ScannerDev;
        //twain vars
        private Atalasoft.Twain.TwainController twain;
        private Atalasoft.Twain.TwainUserInterface _userInterface;
        /// <summary>
        /// Index of the next TestScan file and the number of pages saved so far in the current run.
        /// Scan resets it to 0 and capture code increments it after each saved page. The TWAIN path
        /// sets it to -1 on failure, so Scan returns -1.
        /// </summary>
        public int PageCounter;
        /// <summary>
        /// Set only while Scan shows a multipage dialog. Scan methods check it for null before
        /// pausing the countdown or changing the scan button, so single and feeder runs skip those
        /// calls.
        /// </summary>
        private MultiscanDialog multiscanDialog = null;
        /// <summary>
        /// Name of the WIA device to use, cleared at the start of each Scan. On major version 6 and
        /// later it holds the placeholder returned by GetWIADeviceName instead of a device name.
        /// </summary>
        private string WIADeviceName = null;
        /// <summary>
        /// True when the named WIA device reports the DigitalCamera type. IsWIADeviceACamera
        /// returns false on major version 6 and later, so there it stays false.
        /// </summary>
        private bool WIAIsACamera = false;
        /// <summary>
        /// Float computed by GetBrightnessMultiplier. The truncated integer that method returns is
        /// what gets applied to the device.
        /// </summary>
        private float BrightnessMultiplier;
        private float ContrastMultiplier;

        /// <summary>
        /// Set while PerformAcquire or PerformAcquireADF runs. MultiscanDialog_ScanFileEvent checks
        /// it, so a dialog event handled during an acquire's message pumping does not start a
        /// second acquire.
        /// </summary>
        public bool AquireInProgress = false;
        /// <summary>
        /// Completion flag polled by the DoEvents wait loops. It is set by the image-acquired,
        /// acquire-finished and acquire-canceled handlers, and by PerformAcquire when Acquire
        /// throws.
        /// </summary>
        private bool AquireFinished = false;

        // WIA constants
        private struct WIA_ERRORS
        {
            /// <summary>
            /// WIA error base. Adding 3 gives 0x80210003, the same paper-empty code that ScanWIAADF
            /// matches at the end of exception messages.
            /// </summary>
            public const uint BASE_VAL_WIA_ERROR = 0x80210000;
            public const uint WIA_ERROR_PAPER_EMPTY = (BASE_VAL_WIA_ERROR + 3);
        }
        private struct WIA_DPS_DOCUMENT_HANDLING_SELECT
        {
            /// <summary>
            /// Values of the document handling select property. ScanWIAADF compares the property to
            /// FEEDER (1) to choose the multi-page feeder loop.
            /// </summary>
            public const uint FEEDER = 0x00000001;
            public const uint FLATBED = 0x00000002;
        }

        private struct WIA_DPS_DOCUMENT_HANDLING_STATUS
        {
            /// <summary>
            /// Feed-ready bit of the document handling status property.
            /// </summary>
            public const uint FEED_READY = 0x00000001;

        }
        private struct WIA_PROPERTIES
        {
            /// <summary>
            /// Property ids are laid out in blocks of 1024 starting at 2: DIP at 2, DPA at 1026,
            /// DPC at 2050 and DPS at 3074. That makes handling status 3087 and handling select
            /// 3088.
            /// </summary>
            public const uint WIA_RESERVED_FOR_NEW_PROPS = 1024;
            public const uint WIA_DIP_FIRST = 2;
            public const uint WIA_DPA_FIRST = WIA_DIP_FIRST + WIA_RESERVED_FOR_NEW_PROPS;
            public const uint WIA_DPC_FIRST = WIA_DPA_FIRST + WIA_RESERVED_FOR_NEW_PROPS;
            public const uint WIA_DPS_FIRST = WIA_DPC_FIRST + WIA_RESERVED_FOR_NEW_PROPS;
            public const uint WIA_DPS_DOCUMENT_HANDLING_STATUS = (WIA_DPS_FIRST + 13);
            public const uint WIA_DPS_DOCUMENT_HANDLING_SELECT = (WIA_DPS_FIRST + 14);
        }
        //WiaDevType
        public enum WiaDevType
        {
            /// <summary>
            /// Mask 0xf0000 covers the digit that separates Scanner, DigiCam and Video. Masking a
            /// type value with it leaves one of those three or Default.
            /// </summary>
            Default = 0,
            Scanner = 0x10000,
            DigiCam = 0x20000,
            Video = 0x30000,
            Mask = 0xf0000
        }




        #region CTOR
        /// <summary>
        /// InitializeComponent creates the acquisition component and wires its events here, so the
        /// handlers exist before any scan runs.
        /// </summary>
        protected ScannerManager()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Double-checked creation. The unlocked null test skips the lock once the object exists.
        /// The second test under the lock stops two threads that both saw null from each creating
        /// an object.
        /// </summary>
        public static ScannerManager Instance()
        {
            if (instance == null)
            {
                lock (syncLock)
                {
                    if (instance == null)
                    {
                        instance = new ScannerManager();
                    }
                }
            }
            return instance;
        }
        #endregion




        /// <summary>
        /// Returns -1 on failure or cancel, otherwise a page result. That is PageCounter for most
        /// modes, or ScanWIA's own result for a single WIA page, which is 1 for a scanner page. An
        /// unrecognized multipage setting matches no case and returns 0. Exceptions from the
        /// capture paths are caught below and the saved files are deleted.
        /// </summary>
        public int Scan()
        {
            int ret = 0;

            // Reset on every call, so a device name or camera flag from an earlier scan never
            // carries into this one.
            WIADeviceName = null;
            WIAIsACamera = false;
            Trace.WriteLine("Entering Scan");
            // WIA Scanning?
            if (ApplicationSettings.Instance.Scanning.wia == true)
            {
                Trace.WriteLine("Using WIA Scanning");
                int h = 0;
                // The count only decides which trace message is written and whether an error is
                // shown. One device and several devices both go on to GetWIADeviceName.
                h = CheckWIADevices();
                switch (h)
                {
                    case 0:
                        Trace.WriteLine("No WIA Devs detected");
                        MessageBox.Show("Read&Write cannot detect any connectable WIA devices, please check your device is connected and the correct drivers are installed.",
                            "No WIA Devices detected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // The result is set here, but the return happens at the null-name check
                        // below, because WIADeviceName is still null.
                        ret = -1;
                        break;
                    case 1:
                        Trace.WriteLine("one WIA Dev detected");
                        WIADeviceName = GetWIADeviceName();
                        break;
                    default:
                        Trace.WriteLine("Multiple WIA Dev detected");
                        // good will dialog here to select the device (as we are not using twain you dont get to call the dialog yourself)                        
                        WIADeviceName = GetWIADeviceName();
                        break;
                }


                // Without a device name there is nothing to scan with, so the scan stops here.
                if (WIADeviceName == null)
                {
                    ret = -1;
                    return ret;
                }

                // CAMERA or SCANNER??
                if (this.IsWIADeviceACamera() == true)
                {
                    // The camera flag steers later choices: ScanWIA and the feeder mode call
                    // ScanWIACamera instead of the scanner paths.
                    Trace.WriteLine("Device is a camera");
                    WIAIsACamera = true;
                }
                else
                {
                    Trace.WriteLine("Device is a scanner");
                    WIAIsACamera = false;
                }


            }


            try
            {
                // Every mode starts counting from page 0, so files are written as TestScan0.bmp,
                // TestScan1.bmp and so on.
                PageCounter = 0;
                // The mode string is lowercased first, so any casing of single, multipageprompt,
                // multipagecountdown or multipageadf in the settings matches.
                switch (ApplicationSettings.Instance.Scanning.multipage.ToLower())
                {
                    case "single":
                        Trace.WriteLine("Scan Single");
                        if (ApplicationSettings.Instance.Scanning.wia == true)
                        {
                            // For a scanner, ScanWIA saves one file and does not advance
                            // PageCounter, so its own return value is used here.
                            ret = ScanWIA();
                        }
                        else
                        {
                            // TWAIN		
                            PerformAcquire(TwainTransferMethod.TWSX_FILE);
                            // PerformAcquire blocks until the acquire ends. By then the image
                            // handler has advanced PageCounter for each saved page, or a failure
                            // path has set it to -1.
                            ret = PageCounter;
                        }
                        break;
                    case "multipageprompt":
                        Trace.WriteLine("Scan Multi prompt");
                        // Pages are scanned from the dialog's ScanFile event, one per event. The
                        // using block disposes the dialog, and the field lets it go after the
                        // block, so a later single-page scan does not pause its countdown.
                        using (multiscanDialog = new MultiscanDialog())
                        {
                            // The handler is attached before ShowDialog, which blocks until the
                            // dialog closes. Each ScanFile event raised while the dialog is open
                            // therefore runs one capture.
                            multiscanDialog.ScanFileEvent += new MultiscanDialog.
                            ScanFile(MultiscanDialog_ScanFileEvent);
                            // OK keeps the pages saved by the ScanFile handler, and PageCounter
                            // reports how many there are.
                            if (multiscanDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                ret = PageCounter;
                            }
                            else
                            {
                                // Any other dialog result discards the pages saved so far and
                                // reports -1.
                                DeleteFilesOnCancel();
                                ret = -1;
                            }

                        }
                        multiscanDialog = null;
                        break;
                    case "multipagecountdown":
                        Trace.WriteLine("Scan Multi Countdown");
                        using (multiscanDialog = new MultiscanDialog())
                        {
                            // Uses the same handler and the same result rules as the prompt mode.
                            PageCounter = 0;
                            multiscanDialog.ScanFileEvent += new MultiscanDialog.ScanFile(MultiscanDialog_ScanFileEvent);
                            if (multiscanDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                ret = PageCounter;
                            }
                            else
                            {
                                DeleteFilesOnCancel();
                                ret = -1;
                            }

                        }
                        multiscanDialog = null;
                        break;
                    case "multipageadf":
                        Trace.WriteLine("Scan ADF");
                        if (ApplicationSettings.Instance.Scanning.wia == true)
                        {
                            // Scan ADF WIA
                            if (WIAIsACamera == true)
                            {
                                // Camera just triggers the capture event (its not really using the ADF)
                                if (this.ScanWIACamera() > 0)
                                {
                                    // ScanWIACamera returns only 1 on success and leaves the
                                    // number of transferred items in PageCounter.
                                    ret = PageCounter;
                                }
                                else
                                {
                                    ret = -1;
                                }

                            }
                            else
                            {
                                // The message comes before ScanWIAADF opens the WIA item dialog,
                                // where the feeder must be chosen for the multi-page loop to run.
                                MessageBox.Show("To use Automatic Document Feeders and WIA drivers you must select the Document Feeder option from the selection dialog that follows.",
                                    "User selection required", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // ScanWIAADF resets PageCounter itself and returns either the page
                                // count or -1.
                                ret = ScanWIAADF();
                            }
                        }
                        else
                        {
                            // The TWAIN feeder mode uses the same PerformAcquire call as a single
                            // page. Feeder and duplex behaviour come from the adf and duplex
                            // settings applied there.
                            PerformAcquire(TwainTransferMethod.TWSX_FILE);
                            ret = PageCounter;
                        }
                        break;


                }
            }
            catch (Exception exc)
            {
                // The message and stack are traced before cleanup, so a failed scan leaves a
                // diagnostic record.
                Trace.WriteLine("Error in Scan, error reported as : " + exc.Message + " -- " + exc.StackTrace);
                // Removes every TestScan file up to the current PageCounter, so no partial output
                // from this run remains.
                DeleteFilesOnCancel();
                ret = -1;
            }
            return ret;
        }



        /// <summary>
        /// Counts attached WIA devices through the interface that matches the OS version. Scan uses
        /// the count only to tell none, one and several apart.
        /// </summary>
        public int CheckWIADevices()
        {

            // for vista you have to use the Interop.WIA interface instead of the 
            // Interop.WIALib interface as the two interfaces are very different in the
            // way they implement WIA functions.

            int devcount = 0;
            // true for windows vista
            if (Environment.OSVersion.Version.Major >= 6)
            {
                Trace.WriteLine("WIA Interface");
                WIA.DeviceManager devmanager = new WIA.DeviceManagerClass();
                // Only the count of DeviceInfos is read, so no device is connected here.
                devcount = devmanager.DeviceInfos.Count;
                // The manager is no longer used. Forcing a collection and waiting for finalizers
                // lets its COM wrapper be released now instead of at a later collection.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            // otherwise we are using pre vista WIA
            else
            {
                WIALib.Wia wia = new WIALib.Wia();
                // Before major version 6, devices are counted through the WIALib Devices
                // collection.
                devcount = wia.Devices.Count;
                GC.Collect();
            }
            return devcount;

        }



        /// <summary>
        /// Returns the name that Scan stores in WIADeviceName, or null when no item is created,
        /// which Scan turns into -1.
        /// </summary>
        private string GetWIADeviceName()
        {
            // true for windows vista
            if (Environment.OSVersion.Version.Major >= 6)
            {
                // A placeholder, not a device name. On major version 6 and later, the single and
                // dialog modes pick the device through the WIA select dialog in ScanWIAVista, so
                // this only needs to be non-null to pass Scan's check.
                return "VISTA";
            }


            WIALib.ItemClass wiaItem = null;
            WIALib.Wia wiauiControl = new WIALib.Wia();

            object missing = System.Reflection.Missing.Value;
            // Create is called with Missing in place of a device id, so this code names no
            // specific device.
            wiaItem = (WIALib.ItemClass)wiauiControl.Create(ref missing);
            if (wiaItem == null)
            {
                // error

                return null;
            }
            else
            {
                // The device name property is read from the created item and returned as the
                // selection.
                String name = (String)wiaItem.GetPropById(WiaItemPropertyId.WIA_DIP_DEV_NAME);
                // Set item to null to let gc collect

                wiaItem = null;
                // The item reference is dropped before collecting, so its COM wrapper can be
                // finalized.
                GC.Collect();
                return name;
            }
        }


        /// <summary>
        /// Looks up WIADeviceName in the WIALib device list and reports whether that device's Type
        /// is exactly DigitalCamera. It returns false on major version 6 and later, and when no
        /// name matches.
        /// </summary>
        private bool IsWIADeviceACamera()
        {
            // oddly enough the console WIALib and the GUI WIA libs are different, rather than
            // spend the extra effort to write this using WIALib like everything else it was quicker
            // to put it in a seperate function. Logically this should be the WIALib but.... 
            // to do this first of all you have to enumerate the devices - the same as things like the 
            // console write line.
            // if to no avail look at http://support.microsoft.com/kb/918534

            // it seems if past some value (WIA_PROPERTIES.WIA_RESERVED_FOR_NEW_PROPS) - executing a read of the property
            // will cause an exception 'stream not valid' to be raised.


            // true for windows vista
            if (Environment.OSVersion.Version.Major >= 6)
            {
                return false;
            }



            WIALib.Wia manager = null;
            WIALib.CollectionClass coll = null;
            WIALib.DeviceInfoClass dev = null;
            WIALib.ItemClass device = null;

            WIALib.CollectionClass devItems = null;
            WIALib.ItemClass item = null;

            manager = new WIALib.Wia();
            coll = manager.Devices as WIALib.CollectionClass;

            // Enumerated elements are raw COM objects, so each one is wrapped as DeviceInfoClass
            // before its Name and Type are read.
            foreach (object o in coll)
            {
                dev = (WIALib.DeviceInfoClass)Marshal.CreateWrapperOfType(o, typeof(WIALib.DeviceInfoClass));
                // The name comparison is exact and case-sensitive, and the first matching device
                // decides the result.
                if (dev.Name == WIADeviceName)
                {
                    // Camera : Type = 'DigitalCamera', Name = 'GeniusFF 8800 WebCam'
                    // Scanner : Type = 'Scanner', Name = 'KODAK i1200 Series Scanner'
                    return (String.CompareOrdinal(dev.Type, "DigitalCamera") == 0);
                }
            }

            // Reached only when no device name matched. Each wrapper still held is released before
            // false is returned.
            if (item != null)
            {
                Marshal.ReleaseComObject(item);
            }

            if (devItems != null)
            {
                Marshal.ReleaseComObject(devItems);
            }

            if (device != null)
            {
                Marshal.ReleaseComObject(device);
            }

            if (dev != null)
            {
                Marshal.ReleaseComObject(dev);
            }

            if (coll != null)
            {
                Marshal.ReleaseComObject(coll);
            }

            if (manager != null)
            {
                Marshal.ReleaseComObject(manager);
            }

            return false;

        }





        /// <summary>
        /// Captures pictures from the WIA camera named in WIADeviceName through the WIALib
        /// item-selection UI and saves each chosen item as the next TestScan file. Returns -1 when
        /// the UI returns nothing and 1 otherwise, leaving the page count in PageCounter.
        /// </summary>
        public int ScanWIACamera()
        {
            WIALib.Wia manager = null;
            WIALib.CollectionClass coll = null;
            WIALib.DeviceInfoClass dev = null;
            WIALib.ItemClass device = null;
            WIALib.ItemClass item = null;
            WIALib.CollectionClass devItems = null;
            manager = new WIALib.Wia();


            // The search stops at the first device whose name matches. If none matches, dev is
            // left on the last device enumerated.
            foreach (object o in manager.Devices)
            {
                dev = (WIALib.DeviceInfoClass)Marshal.CreateWrapperOfType(o, typeof(WIALib.DeviceInfoClass));

                if (dev.Name == WIADeviceName)
                {
                    Trace.WriteLine("Found camera " + WIADeviceName);
                    break;
                }
            }

            Trace.WriteLine("Using camera " + dev.Name);

            // Create an item with UI
            object obj = ((WIALib.DeviceInfoClass)dev).Id;
            // The item is created from the found device's id, so the selection UI below is shown
            // for that device.
            device = (WIALib.ItemClass)manager.Create(ref obj);
            // The selection UI is asked for a single image with color intent.
            devItems = device.GetItemsFromUI(WIALib.WiaFlag.SingleImage, WIALib.WiaIntent.ImageTypeColor) as WIALib.CollectionClass;
            if (devItems == null)
            {
                // user has selected cancel 
                DeleteFilesOnCancel();
                return -1;
            }


            // Selected items are transferred in order. With PageCounter at 2 and two items, the
            // files are TestScan2.bmp and TestScan3.bmp and PageCounter ends at 4.
            foreach (object o in devItems)
            {
                item = (WIALib.ItemClass)Marshal.CreateWrapperOfType(o, typeof(WIALib.ItemClass));
                
                    String dest = System.Environment.GetEnvironmentVariable("TEMP") + @"\TestScan" + PageCounter.ToString() + ".bmp";
                    item.Transfer(dest, false);
                
                PageCounter++;

            }

            // release.
            manager = null;
            coll = null;
            // References are dropped and a collection is forced so the COM wrappers can be
            // finalized.
            GC.Collect();
            return 1;
        }


        /// <summary>
        /// Runs a WIALib feeder or flatbed capture. It resets PageCounter, lets the user pick items
        /// in the WIA UI, then reads the item's document handling select property. FEEDER runs a
        /// repeating loop; any other value makes one pass over the selected items. Returns the
        /// saved page count, or -1 after deleting the saved files.
        /// </summary>
        public int ScanWIAADF()
        {
            WIALib.ItemClass item = null;
            WIALib.CollectionClass collimages = null;

            WIALib.Wia manager = new WIALib.Wia();

            int devcount = manager.Devices.Count;

            PageCounter = 0;
            object missing = System.Reflection.Missing.Value;
            // As in GetWIADeviceName, Create with Missing returns the item whose UI and properties
            // are used below.
            item = (WIALib.ItemClass)manager.Create(ref missing);

            collimages = item.GetItemsFromUI(WIALib.WiaFlag.SingleImage, WIALib.WiaIntent.ImageTypeColor) as WIALib.CollectionClass;
            if (collimages == null)
            {
                // user has selected cancel 
                DeleteFilesOnCancel();
                return -1;
            }

            // wiacodes: $80210001 - General error was reported by the device.
            // wiacodes: $80210002 - Paper jam was encountered by the device.
            // wiacodes: $80210003 - Paper empty was encountered by the device.

            if (Convert.ToInt32(item.GetPropById(WiaItemPropertyId.WIA_DPS_DOCUMENT_HANDLING_SELECT)) ==
             (Int32)WIA_DPS_DOCUMENT_HANDLING_SELECT.FEEDER)
            {
                //
                // The user has selected a feeder - perform multi-page no modal scan
                //
                bool feederCondition = false;
                // Pages keep being pulled until a transfer throws. The loop has no other exit, so
                // the paper-empty code at the end of the stack is the normal finish and returns
                // the count.
                while (feederCondition == false)
                {
                    foreach (object o in collimages)
                    {
                        // Each collection element is wrapped as an ItemClass before its transfer.
                        WIALib.ItemClass tmp = (WIALib.ItemClass)Marshal.CreateWrapperOfType(o, typeof(WIALib.ItemClass));

                        // The file index follows PageCounter, which only advances after a
                        // successful transfer, so a failed page leaves no gap in the numbering.
                        String dest = Environment.GetEnvironmentVariable("TEMP") + @"\TestScan" + PageCounter.ToString() + ".bmp";

                        try
                        {
                            tmp.Transfer(dest, false);
                        }
                        catch (System.Exception exc)
                        {
                            // The WIA error is recognised by the hex code at the end of the
                            // exception message text.
                            string errorCode = exc.Message;

                            // General device error: the user is told to restart, the saved pages
                            // are deleted and -1 is returned.
                            if (errorCode.EndsWith("0x80210001"))
                            {
                                errorCode = " General error.";
                                MessageBox.Show("A general fault has been reported by the scanning hardware, restart the scanning process from the beginning.",
                                    "General Error Reported",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                DeleteFilesOnCancel();
                                return -1;
                            }
                            else if (errorCode.EndsWith("0x80210002"))
                            {
                                errorCode = " Paper Jam.";
                                MessageBox.Show("A paper jam has been detected, please remove the paper jam and restart the scanning process from the beginning.",
                                    "Paper Jam detected",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                DeleteFilesOnCancel();
                                return -1;
                            }
                            else if (errorCode.EndsWith("0x80210003"))
                            {
                                // this one stops the scan without error - ok'ish
                                errorCode = " Paper Empty.";
                                // Paper empty keeps the pages saved so far. With three saved
                                // pages, PageCounter is 3 and that is returned without deleting
                                // anything.
                                return PageCounter;
                            }

                            // Any other transfer failure discards the whole run.
                            DeleteFilesOnCancel();
                            return -1;

                        }

                        PageCounter++;
                    }
                }
                return PageCounter;
            }
            else
            {
                // Any select value other than FEEDER takes this single pass, saving each selected
                // item as the next TestScan file.
                Int32 documentHandlingStatusTst = Convert.ToInt32(item.GetPropById(WiaItemPropertyId.WIA_DPS_DOCUMENT_HANDLING_STATUS));

                //
                // The user has selected auto feeder - perform multi-page
                //
                foreach (object o in collimages)
                {
                    WIALib.ItemClass tmp = (WIALib.ItemClass)Marshal.CreateWrapperOfType(o, typeof(WIALib.ItemClass));

                    String dest = System.Environment.GetEnvironmentVariable("TEMP") + @"\TestScan" + PageCounter.ToString() + ".bmp";

                    // Unlike the feeder loop, a transfer failure here is not caught locally. It
                    // propagates to Scan's catch, which deletes files and returns -1.
                    tmp.Transfer(dest, false);

                    Int32 documentHandlingStatus = Convert.ToInt32(item.GetPropById(WiaItemPropertyId.WIA_DPS_DOCUMENT_HANDLING_STATUS));
                    PageCounter++;

                }

                // release.
                collimages = null;
                item = null;

                // The COM wrappers are released through a forced collection, as elsewhere in the
                // class.
                GC.Collect();
                return PageCounter;

            }


        }

        /// <summary>
        /// Captures one page through the WIA automation interface on major version 6 and later,
        /// always into the TestScan file for the current PageCounter. Returns 1 on success or -1 on
        /// any failure. The device is chosen through the WIA select dialog on every call. Cameras
        /// go through the acquire dialog, and scanners through a direct transfer of their first
        /// item.
        /// </summary>
        private int ScanWIAVista()
        {
            Trace.WriteLine("In WIA Vista Scanning");
            // The countdown stays paused for the whole capture and is unpaused on each of the
            // three exits below.
            if (this.multiscanDialog != null)
            {
                Trace.WriteLine("Pausing countdown from ScanWIA");
                this.multiscanDialog.PauseCountdown(true);
            }


            try
            {
                String dest = System.Environment.GetEnvironmentVariable("TEMP") + @"\TestScan" + PageCounter.ToString() + ".bmp";

                Trace.WriteLine("WIA Vista filename is : " + dest);
                // delete outstanding files
                if (System.IO.File.Exists(dest))
                {
                    Trace.WriteLine("WIA Filename exists already, removing.....");
                    try
                    {
                        System.IO.File.Delete(dest);
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine("Error removing file :" + e.Message);

                    }
                }

                WIA.DeviceManager devManager = new WIA.DeviceManager();
                WIA.CommonDialog commonDialog = new WIA.CommonDialog();
                // AlwaysSelectDevice and CancelError are both false, so with a single device no
                // dialog appears, and a cancel returns no device instead of raising an error.
                WIA.Device scannerDevice = commonDialog.ShowSelectDevice(WIA.WiaDeviceType.UnspecifiedDeviceType, false, false);



                if (scannerDevice.Type == WIA.WiaDeviceType.CameraDeviceType)
                {
                    // Cameras use the acquire-image dialog with color intent, maximum quality and
                    // the common UI. The returned image file is saved to dest.
                    Trace.WriteLine("WIA Vista Camera detected");
                    // camera uses its own event to capture the image to file
                    WIA.ImageFile iimg = (WIA.ImageFile)commonDialog.ShowAcquireImage(WIA.WiaDeviceType.CameraDeviceType,
                    WIA.WiaImageIntent.ColorIntent, WIA.WiaImageBias.MaximizeQuality, "{B96B3CAB-0728-11D3-9D7B-0000F81EF32E}",
                    false, true, false);

                    iimg.SaveFile(dest);
                    if (this.multiscanDialog != null)
                    {
                        Trace.WriteLine("UnPausing countdown from ScanWIA");
                        this.multiscanDialog.PauseCountdown(false);
                    }

                    return 1;
                }
                else
                {
                    // WIA automation collections are 1-based, so Items[1] is the device's first
                    // item. It is transferred with the same format string as the camera path.
                    object o = (WIA.Item)scannerDevice.Items[1];
                    object imageFormat = "{B96B3CAB-0728-11D3-9D7B-0000F81EF32E}";

                    WIA.ImageFile img = (WIA.ImageFile)((WIA.Item)o).Transfer(imageFormat);

                    img.SaveFile(dest);


                    if (this.multiscanDialog != null)
                    {
                        Trace.WriteLine("UnPausing countdown from ScanWIA");
                        this.multiscanDialog.PauseCountdown(false);
                    }


                    return 1;

                }


            }
            catch (System.Exception exc)
            {

                // $8021000C - see http://support.microsoft.com/kb/842342

                Trace.WriteLine("Error during WIA scanning in Vista : " + exc.Message);
                // $80210009 - transfer was canceled by user usually
                DeleteFilesOnCancel();
                // The catch also unpauses, so the countdown resumes after a failed or canceled
                // capture as well.
                if (this.multiscanDialog != null)
                {
                    Trace.WriteLine("UnPausing countdown from ScanWIA");
                    this.multiscanDialog.PauseCountdown(false);
                }
                return -1;
            }

            
        }

       

        /// <summary>
        /// Captures one page through WIA. Major version 6 and later go to ScanWIAVista before any
        /// pausing, and cameras go to ScanWIACamera. Scanners use the WIALib device named in
        /// WIADeviceName: its first child whose ItemType contains "device" is transferred to the
        /// current TestScan file. Returns 1 for a scanner page, PageCounter for a camera run, or -1
        /// on failure.
        /// </summary>
        private int ScanWIA()
        {




            // true for windows vista
            if (Environment.OSVersion.Version.Major >= 6)
            {
                Trace.WriteLine("WIA Vista detected - using Vista WIA Interface");
                return ScanWIAVista();
            }

            WIALib.Wia manager = null;
            WIALib.CollectionClass coll = null;
            WIALib.DeviceInfoClass dev = null;
            WIALib.ItemClass device = null;

            WIALib.CollectionClass devItems = null;
            WIALib.ItemClass item = null;




            // Paused before the camera check, so both the camera and scanner paths run with the
            // countdown stopped.
            if (this.multiscanDialog != null)
            {
                Trace.WriteLine("Pausing countdown from ScanWIA");
                this.multiscanDialog.PauseCountdown(true);
            }

            // camera - no GUI (well .. all but the initial part that we are having to use due to WIA Scanner and WIA Camera having different interfaces!? -argh!) - uses too much effort for the result, we call it manually now.

            if (WIAIsACamera == true)
            {
                // The camera call is outside the try below, so its unpause is done here instead of
                // in the finally block.
                int camResult = this.ScanWIACamera();
                if (this.multiscanDialog != null)
                {
                    Trace.WriteLine("Unpausing countdown from ScanWIA");
                    this.multiscanDialog.PauseCountdown(false);
                }
                if (camResult > 0)
                {
                    return PageCounter;
                }
                else
                {
                    return -1;
                }
            }

            try
            {
                manager = new WIALib.Wia();
                coll = manager.Devices as WIALib.CollectionClass;

                // Ends when WIALib lists no devices. The finally block still unpauses and releases
                // the manager.
                if (coll == null || coll.Count == 0)
                {
                    Trace.WriteLine("No WIA devices found!");
                    return -1;
                }

                foreach (object o in coll)
                {
                    dev = (WIALib.DeviceInfoClass)Marshal.CreateWrapperOfType(o, typeof(WIALib.DeviceInfoClass));
                    // The first exact name match wins. With no match, dev stays on the last device
                    // listed.
                    if (dev.Name == WIADeviceName)
                    {
                        Trace.WriteLine("Found scanner " + WIADeviceName);
                        break;
                    }
                }

                if (dev == null)
                {
                    Trace.WriteLine("No scanner found!");
                    return -1;
                }

                Trace.WriteLine("Using scanner " + dev.Name);
                object obj = ((WIALib.DeviceInfoClass)dev).Id;
                device = (WIALib.ItemClass)manager.Create(ref obj);

                // The children of the created device item are searched for the one whose ItemType
                // text contains the lowercase word device.
                devItems = device.Children as WIALib.CollectionClass;
                foreach (object o in devItems)
                {
                    item = (WIALib.ItemClass)Marshal.CreateWrapperOfType(o, typeof(WIALib.ItemClass));

                    // IndexOf with a string argument is case-sensitive, so only the lowercase word
                    // matches.
                    if (item.ItemType.IndexOf("device") >= 0)
                        break;

                    // Each child that does not match is released at once and item is cleared, so
                    // item is null after the loop when no child matched.
                    Marshal.ReleaseComObject(item);
                    item = null;
                }

                if (item == null)
                {
                    Trace.WriteLine("No scanner item found!");
                    return -1;
                }
                // dev is released and nulled here, so the finally block does not release it a
                // second time.
                Marshal.ReleaseComObject(dev);
                dev = null;


                // With PageCounter at 0 this is TestScan0.bmp in TEMP. PageCounter is not changed
                // by this method.
                String dest = System.Environment.GetEnvironmentVariable("TEMP") + @"\TestScan" + PageCounter.ToString() + ".bmp";

                Trace.WriteLine("transfering..." + dest);
                item.Transfer(dest, false);
                Trace.WriteLine("done. " + dest);

                if (this.multiscanDialog != null)
                {
                    Trace.WriteLine("Unpausing countdown from ScanWIA");
                    this.multiscanDialog.PauseCountdown(false);
                }

                return 1;

            }
            catch (Exception e)
            {
                Trace.WriteLine("Exception caught : " + e.Message + "    " + e.StackTrace);
                DeleteFilesOnCancel();
                return -1;
            }
            finally
            {
                // Runs on every exit of the try, including the early -1 returns, so the countdown
                // resumes after any scanner attempt. On success it repeats the unpause above.
                if (this.multiscanDialog != null)
                {
                    this.multiscanDialog.PauseCountdown(false);
                }

                // Each COM wrapper still held is released, in the reverse of the order the objects
                // were obtained.
                if (item != null)
                {
                    Marshal.ReleaseComObject(item);
                }

                if (devItems != null)
                {
                    Marshal.ReleaseComObject(devItems);
                }

                if (device != null)
                {
                    Marshal.ReleaseComObject(device);
                }

                if (dev != null)
                {
                    Marshal.ReleaseComObject(dev);
                }

                if (coll != null)
                {
                    Marshal.ReleaseComObject(coll);
                }

                if (manager != null)
                {
                    Marshal.ReleaseComObject(manager);
                }
            }

        }


        /// <summary>
        /// Raised by MultiscanDialog for each requested page. The WIA branch advances PageCounter
        /// after a saved scanner page because ScanWIA does not; the camera path advances it itself.
        /// </summary>
        private void MultiscanDialog_ScanFileEvent()
        {
            Trace.WriteLine("In Multiscan File Event");

            if (ApplicationSettings.Instance.Scanning.wia == true)
            {
                Trace.WriteLine("Using WIA Scanning");
                if (this.multiscanDialog != null)
                {
					// The scan button is set with false before the capture and with true after it,
					// the same pairing PerformAcquire uses around a TWAIN acquire.
					this.multiscanDialog.DisableScanButton(false);
                }

                int scanResult = this.ScanWIA();
                if (this.multiscanDialog != null)
                {
					this.multiscanDialog.DisableScanButton(true);
                }
                // For example, a scanner page saved as TestScan0.bmp moves PageCounter to 1, so
                // the next event writes TestScan1.bmp.
                if (scanResult > 0 && WIAIsACamera == false)
                {
                    PageCounter++;
                }
            }
            else
            {

                // An event that arrives while an acquire is pumping messages is ignored, so no
                // nested acquire starts on the same device.
                if (AquireInProgress == false)
                {
                    this.PerformAcquire(TwainTransferMethod.TWSX_FILE);
                }
            }
        }


        /// <summary>
        /// Derives a scale from the first value in the device's supported brightness list: its
        /// absolute value divided by 10, truncated to an int on return. For example, a first value
        /// of -1000 gives 100, so a brightness setting of 3 becomes 300 in PerformAcquire. If
        /// listing the values throws, -1 is returned and the field keeps its old value.
        /// </summary>
        private int GetBrightnessMultiplier(Atalasoft.Twain.Device ScannerDev)
        {
            Trace.WriteLine("Getting Brightness Multiplier");

            float[] brightvals = null;
            try
            {
                brightvals = ScannerDev.GetSupportedBrightnessValues();
            }
            catch (Exception)
            {
                return -1;
            }
            float val = brightvals[0];
            val = Math.Abs(val);
            BrightnessMultiplier = val / 10.0f;
            Trace.WriteLine("Getting Brightness Multiplier : Multiplier = " + BrightnessMultiplier);
            return (int)BrightnessMultiplier;
        }

        /// <summary>
        /// Same derivation as GetBrightnessMultiplier, applied to the supported contrast values. It
        /// stores the float in ContrastMultiplier and returns its truncated integer, or -1 when the
        /// list cannot be read.
        /// </summary>
        private int GetContrastMultiplier(Atalasoft.Twain.Device ScannerDev)
        {
            float[] contrastvals = null;

            try
            {
                contrastvals = ScannerDev.GetSupportedContrastValues();
            }
            catch (Exception)
            {
                return -1;
            }
            float val = contrastvals[0];
            val = Math.Abs(val);
            ContrastMultiplier = val / 10.0f;
            Trace.WriteLine("Getting Contrast Multiplier : Multiplier = " + ContrastMultiplier);
            return (int)ContrastMultiplier;
        }

        /// <summary>
        /// Runs one TWAIN acquire on the device whose product name equals the scanner setting and
        /// blocks until it ends. It opens the device and applies color mode, feeder, duplex,
        /// brightness, interface, contrast, resolution and bitmap format from the settings. It then
        /// calls Acquire, pumps messages until a handler sets AquireFinished, and closes the
        /// device. Pages are counted by acquisition_ImageAcquired; failures set PageCounter to -1.
        /// </summary>
        void PerformAcquire(Atalasoft.Twain.TwainTransferMethod mech)
        {
            if (this.multiscanDialog != null)
            {
                this.multiscanDialog.DisableScanButton(false);
            }
            Trace.WriteLine("In PerformAquire ");
            if (this.multiscanDialog != null)
            {
                this.multiscanDialog.PauseCountdown(true);
            }

            // DoEvents processes pending window messages, including the dialog changes just made,
            // before the device search begins.
            Application.DoEvents();
            AquireFinished = false;

            AquireInProgress = true;
            try
            {
                // Every device is checked, and the last one whose product name matches is kept.
                foreach (Atalasoft.Twain.Device dev in aquisition.Devices)
                {
                    Application.DoEvents();

                    if (dev.Identity.ProductName == ApplicationSettings.Instance.Scanning.scanner)
                    {
                        device = dev;
                    }

                }

                if (device != null)
                {
                    Trace.WriteLine("Scanner device is : " + device.ToString());
                }
                else
                {
                    Trace.WriteLine("Scanner device is : NULL, not found");
                }

                //make sure the selected scanner is present before trying anything, jump out if not.
                if (device == null)
                {
                    System.Windows.Forms.MessageBox.Show("There has been a problem connecting to the scanner. Please check that the scanner is connected and scanner options are set correctly.",
                        "Error connecting to scanner", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    // Setting -1 makes Scan's TWAIN modes return -1.
                    PageCounter = -1;
                    AquireInProgress = false;
                    Trace.WriteLine("No Scanner found or Scanner specified in settings not connected, exiting Aquire");
                    return;
                }

                // The device is opened before any capability is set. The normal path and both
                // catch blocks close it again.
                device.Open();

                // Color mode is matched case-sensitively against three names. Any other value
                // leaves the device's current pixel type in place.
                if (ApplicationSettings.Instance.Scanning.colormode == "GrayScale")
                {
                    Trace.WriteLine("Pixel Type GrayScale");
                    device.PixelType = ImagePixelType.GrayScale;
                }
                else if (ApplicationSettings.Instance.Scanning.colormode == "BlackAndWhite")
                {
                    Trace.WriteLine("Pixel Type BlackAndWhite");
                    device.PixelType = ImagePixelType.BlackAndWhite;
                }
                else if (ApplicationSettings.Instance.Scanning.colormode == "Color")
                {
                    Trace.WriteLine("Pixel Type Color");
                    device.PixelType = ImagePixelType.Color;
                }



                // AutoFeed is turned on only together with the feeder. With the feeder off, only
                // Enabled is changed.
                if (ApplicationSettings.Instance.Scanning.adf == true)
                {
                    Trace.WriteLine("ADF enabled");
                    device.DocumentFeeder.Enabled = true;
                    device.DocumentFeeder.AutoFeed = true;

                }
                else
                {

                    device.DocumentFeeder.Enabled = false;

                }

                if (ApplicationSettings.Instance.Scanning.duplex == true)
                {
                    Trace.WriteLine("Duplex Enabled");
                    device.DuplexEnabled = true;
                }
                else
                {
                    device.DuplexEnabled = false;
                }


                if (ApplicationSettings.Instance.Scanning.AutoBright == true)
                {
                    Trace.WriteLine("AutoBright On");
                    device.AutoBrightness = true;
                }
                else
                {
                    device.AutoBrightness = false;
                    // The multiplier is computed once for the setting and a second time inside the
                    // trace message.
                    int brightvals = GetBrightnessMultiplier(device);
                    Trace.WriteLine("Brightness Set : " +
                    (ApplicationSettings.Instance.Scanning.brightness * GetBrightnessMultiplier(device)));
                    // -1 means the supported values could not be read, so the device brightness is
                    // left unchanged. For example, a setting of 2 with multiplier 100 sets 200.
                    if (brightvals != -1)
                    {
                        device.Brightness = (float)(ApplicationSettings.Instance.Scanning.brightness * brightvals);
                    }

                }
                if (ApplicationSettings.Instance.Scanning.hideif == true)
                {
                    Trace.WriteLine("Hide interface");
                    device.HideInterface = true;
                }
                else
                {
                    Trace.WriteLine("Show interface");
                    device.HideInterface = false;
                }


                Trace.WriteLine("Contrast Set : " + ApplicationSettings.Instance.Scanning.contrast.ToString());
                // Contrast has no automatic option here. It is applied whenever the multiplier can
                // be read, with the same -1 rule as brightness.
                int cont = GetContrastMultiplier(device);
                if (cont != -1)
                {
                    device.Contrast = (float)(ApplicationSettings.Instance.Scanning.contrast * cont);
                }


                Trace.WriteLine("Pixel units set to inches (DPI)");

                // The dpi setting is used for both axes in inches, so a setting of 300 gives 300
                // by 300 dots per inch.
                device.Resolution = new TwainResolution(ApplicationSettings.Instance.Scanning.dpi, ApplicationSettings.Instance.Scanning.dpi,
                    UnitType.Inches);

                Trace.WriteLine("Output set to bmp");
                device.FileFormat = SourceImageFormat.Bitmap;

                try
                {
                    // Pages are delivered through the acquisition events, which the wait loop
                    // below waits for.
                    device.Acquire();                    
                }
                catch (System.Exception exc)
                {
                    device.Close();
                    Trace.WriteLine("Error in aquire :" + exc.Message);
                    // Setting the flag here lets the wait loop below end at once after a failed
                    // start.
                    AquireFinished = true;
                    System.Windows.Forms.MessageBox.Show("Problem starting the scan. Please check that the scanner is connected.", "Read&Write", 
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }

                // A busy wait that pumps the message queue so the acquisition events can run on
                // this thread and set AquireFinished. Nothing else ends the loop.
                while (AquireFinished == false)
                {
                    Application.DoEvents();                    
                }


                if (this.multiscanDialog != null)
                {
                    this.multiscanDialog.DisableScanButton(true);
                }

                // Cleared so the flag is false again before the next acquire.
                AquireFinished = false;
                Trace.WriteLine("Closing device");
                device.Close();
                if (this.multiscanDialog != null)
                {
                    this.multiscanDialog.PauseCountdown(false);
                }
            }
            catch (System.Exception exc)
            {

                System.Windows.Forms.MessageBox.Show("Error while scanning - " + exc.Message, "Read&Write",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Trace.WriteLine("Error while scanning - " + exc.Message);
                AquireInProgress = false;
                // Any exception marks the whole run as failed for Scan, even if some pages were
                // already saved.
                PageCounter = -1;
                if (device != null)
                {
                    // Closing can throw again after a failure. That error is only traced, so the
                    // catch block itself completes.
                    try
                    {
                        device.Close();
                    }
                    catch (System.Exception closeExc)
                    {
                        Trace.WriteLine("Error closing device - " + closeExc.Message);
                    }
                }
                if (this.multiscanDialog != null)
                {
                    this.multiscanDialog.DisableScanButton(true);
                    this.multiscanDialog.PauseCountdown(false);
                }
            }

            // Reached after both the normal path and the outer catch. The early return for a
            // missing device clears the flag itself.
            AquireInProgress = false;

        }

        /// <summary>
        /// Handles each image the TWAIN component delivers. The file index is the current
        /// PageCounter, so with PageCounter 1 the page goes to TestScan1.bmp, and PageCounter
        /// becomes 2 only if the save or copy succeeds. AquireFinished is set in every case, which
        /// ends PerformAcquire's wait loop.
        /// </summary>
        private void acquisition_ImageAcquired(object sender, AcquireEventArgs e)
        {
            Trace.WriteLine("Image Aquired");

            string dest = System.Environment.GetEnvironmentVariable("TEMP") + @"\TestScan" + PageCounter.ToString() + ".bmp";
            if (e.Image != null)
            {

                try
                {
                    Trace.WriteLine("Image from e.image, twain transfer : " + e.FileName);
                    // An in-memory image is written straight to dest.
                    e.Image.Save(dest);
                    PageCounter++;
                }
                catch (System.Exception exc)
                {
                    Trace.WriteLine("Image aquire failed, from filename TWAIN transfer: " + dest + " -- " + exc.Message + " -- " + exc.StackTrace);
                }

            }
            else if (e.FileName != null)
            {


                Trace.WriteLine("Image from e.Filename WIA transfer : " + e.FileName);
                try
                {
                    // File.Copy without overwrite throws when dest already exists. The error is
                    // traced and the page is not counted.
                    System.IO.File.Copy(e.FileName, dest);
                    PageCounter++;
                }
                catch (System.Exception exc)
                {
                    Trace.WriteLine("Image aquire failed, from filename WIA transfer: " + e.FileName + " -- " + exc.Message + " -- " + exc.StackTrace);
                }
            }

            // Traced whether or not the save or copy succeeded.
            Trace.WriteLine("Image aquired successfully : " + e.FileName);


            this.AquireFinished = true;
        }

        /// <summary>
        /// Wired in InitializeComponent. The end of the whole acquire also ends the wait loop.
        /// </summary>
        private void acquisition_AcquireFinished(object sender, EventArgs e)
        {
            Trace.WriteLine("Aquire Finished");

            this.AquireFinished = true;
        }





        /// <summary>
        /// Feeder variant of PerformAcquire: the same device search and settings, plus file
        /// transfer, auto scan and an unlimited transfer count, then the same wait on
        /// AquireFinished. Its error handling differs. A missing device only shows a message, and
        /// any exception is shown with its stack without changing PageCounter.
        /// </summary>
        void PerformAcquireADF(Atalasoft.Twain.TwainTransferMethod mech)
        {
            if (this.multiscanDialog != null)
            {
                this.multiscanDialog.PauseCountdown(true);
            }

            Application.DoEvents();
            AquireFinished = false;

            AquireInProgress = true;
            try
            {
                foreach (Atalasoft.Twain.Device dev in aquisition.Devices)
                {
                    Application.DoEvents();

                    if (dev.Identity.ProductName == ApplicationSettings.Instance.Scanning.scanner)
                    {
                        device = dev;
                    }

                }


                //make sure the selected scanner is present before trying anything, jump out if not.
                if (device == null)
                {
                    System.Windows.Forms.MessageBox.Show("There has been a problem connecting with the specified scanner, please check that an operational scanner is connected to the system and that your scanner options are set correctly.",
                        "Error connecting to scanner", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                device.Open();

                if (ApplicationSettings.Instance.Scanning.colormode == "GrayScale")
                {
                    device.PixelType = ImagePixelType.GrayScale;
                }
                else if (ApplicationSettings.Instance.Scanning.colormode == "BlackAndWhite")
                {
                    device.PixelType = ImagePixelType.BlackAndWhite;
                }
                else if (ApplicationSettings.Instance.Scanning.colormode == "Color")
                {
                    device.PixelType = ImagePixelType.Color;
                }

                // File transfer is set explicitly here. PerformAcquire leaves the transfer method
                // as the device has it.
                device.TransferMethod = TwainTransferMethod.TWSX_FILE;
                device.HideInterface = true;

                // The interface is set hidden first. If the device then reports it as hidden, the
                // hideif setting decides the final value.
                if (device.HideInterface == true)
                {

                    if (ApplicationSettings.Instance.Scanning.hideif == true)
                    {
                        device.HideInterface = true;
                    }
                    else
                    {
                        device.HideInterface = false;
                    }

                }

                if (ApplicationSettings.Instance.Scanning.adf == true)
                {
                    device.DocumentFeeder.Enabled = true;
                    device.DocumentFeeder.AutoFeed = true;
                }
                else
                {
                    device.DocumentFeeder.Enabled = false;
                }

                if (ApplicationSettings.Instance.Scanning.duplex == true)
                {
                    device.DuplexEnabled = true;
                }
                else
                {
                    device.DuplexEnabled = false;
                }

                if (ApplicationSettings.Instance.Scanning.AutoBright == true)
                {
                    device.AutoBrightness = true;
                }
                else
                {
                    device.AutoBrightness = false;
                    // Brightness is the setting times the truncated multiplier; for example, 3
                    // times 100 gives 300.
                    device.Brightness = (float)(ApplicationSettings.Instance.Scanning.brightness * GetBrightnessMultiplier(device));
                }


                device.Contrast = (float)(ApplicationSettings.Instance.Scanning.contrast * GetContrastMultiplier(device));


                device.FileFormat = SourceImageFormat.Bitmap;

                device.Resolution = new TwainResolution(ApplicationSettings.Instance.Scanning.dpi, ApplicationSettings.Instance.Scanning.dpi,
                    UnitType.Inches);
                // This runs after the duplex setting above, so duplex ends enabled whatever that
                // setting was.
                device.DuplexEnabled = true;
                device.AutoScan = true;
                // In TWAIN, a transfer count of -1 asks for as many pages as the source can
                // deliver. AutoScan lets the source keep feeding pages without a separate request
                // for each one.
                device.TransferCount = -1;

                device.Acquire();
                // The same message-pumping wait as in PerformAcquire.
                while (AquireFinished == false)
                {
                    Application.DoEvents();
                }

                AquireFinished = false;
                device.Close();
                if (this.multiscanDialog != null)
                {
                    this.multiscanDialog.PauseCountdown(false);
                }

            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show("Exception in Aquire - " + exc.Message + "---" + exc.StackTrace);
            }

            AquireInProgress = false;

        }

        /// <summary>
        /// Clears both flags, so an acquire waiting on AquireFinished ends and AquireInProgress no
        /// longer blocks a new one.
        /// </summary>
        private void twain_AcquireCanceled(object sender, EventArgs e)
        {
            Trace.WriteLine("Aquire Cancelled");
            AquireInProgress = false;
            AquireFinished = true;

        }

        /// <summary>
        /// Builds a CSS string for HTML output from the scanning settings. The BODY rule has size,
        /// background, text color, font family and the optional italic, bold and underline
        /// declarations. The TABLE rule has the same base values but none of the style flags, and a
        /// hover rule colors links red. Example: size 12, background white, text black, Arial and
        /// bold give "BODY {FONT-SIZE: 12pt; BACKGROUND: white; COLOR: black;  FONT-FAMILY:
        /// Arial;FONT-WEIGHT: bold; }", followed by the TABLE and hover rules.
        /// </summary>
        public string GetStyleSheet()
        {
            Trace.WriteLine("in GetStyleSheet");

            // Setting values are inserted into the CSS as given, without quoting.
            string stylesheet =
            "BODY {FONT-SIZE: " + ApplicationSettings.Instance.Scanning.HTMLFontSize.ToString() + "pt" +
            "; BACKGROUND: " + ApplicationSettings.Instance.Scanning.HTMLBackColor +
            "; COLOR: " + ApplicationSettings.Instance.Scanning.HTMLTextColor + ";" +
            "  FONT-FAMILY: " + ApplicationSettings.Instance.Scanning.HTMLFont + ";";

            if (ApplicationSettings.Instance.Scanning.HTMLItalic == true)
            {
                stylesheet += "FONT-STYLE: italic; ";
            }

            if (ApplicationSettings.Instance.Scanning.HTMLBold == true)
            {
                stylesheet += "FONT-WEIGHT: bold; ";
            }
            if (ApplicationSettings.Instance.Scanning.HTMLUnderline == true)
            {
                stylesheet += "TEXT-DECORATION: underline; ";
            }

            // The closing brace ends BODY after any style flags. TABLE then repeats only size,
            // colors and font.
            stylesheet += "}" +
            " TABLE {FONT-SIZE: " + ApplicationSettings.Instance.Scanning.HTMLFontSize.ToString() + "pt" +
            "; BACKGROUND: " + ApplicationSettings.Instance.Scanning.HTMLBackColor +
            "; COLOR: " + ApplicationSettings.Instance.Scanning.HTMLTextColor +
            ";" + "  FONT-FAMILY: " + ApplicationSettings.Instance.Scanning.HTMLFont +
            "} A:hover { color:#FF0000; }";

            Trace.WriteLine("StyleSheet is : " + stylesheet);

            return (stylesheet);
        }

        /// <summary>
        /// Builds the same path the capture methods write to: the TEMP folder, TestScan, the index
        /// and .bmp. For example, 0 gives TestScan0.bmp. DeleteFilesOnCancel uses it to find the
        /// files to remove.
        /// </summary>
        public string GetFileName(int i)
        {

            Trace.WriteLine("In GetFileName");
            return System.Environment.GetEnvironmentVariable("TEMP") + @"\TestScan" + i.ToString() + ".bmp";

        }

        /// <summary>
        /// Creates the TWAIN acquisition component and wires its finished, image and canceled
        /// events to this form's handlers. It fills in the application identity the component
        /// reports and makes this form its parent. The constructor calls it, so the handlers are
        /// attached before any acquire.
        /// </summary>
        private void InitializeComponent()
        {
            this.aquisition = new Atalasoft.Twain.Acquisition();
            this.aquisition.AcquireFinished += new System.EventHandler(this.acquisition_AcquireFinished);
            this.aquisition.ImageAcquired += new Atalasoft.Twain.ImageAcquiredEventHandler(this.acquisition_ImageAcquired);
            this.aquisition.AcquireCanceled += new System.EventHandler(this.aquisition_AcquireCanceled);
            this.SuspendLayout();
            this.aquisition.ApplicationIdentity.Country = Atalasoft.Twain.CountryCode.USA;
            this.aquisition.ApplicationIdentity.Info = "";
            this.aquisition.ApplicationIdentity.Language = Atalasoft.Twain.LanguageType.English_USA;
            this.aquisition.ApplicationIdentity.Manufacturer = "Atalasoft";
            this.aquisition.ApplicationIdentity.ProductFamily = "Imaging";
            this.aquisition.ApplicationIdentity.ProductName = "DotTwain";
            this.aquisition.ApplicationIdentity.ProtocolMajor = 1;
            this.aquisition.ApplicationIdentity.ProtocolMinor = 9;
            this.aquisition.ApplicationIdentity.SupportedGroups = Atalasoft.Twain.TwainDataGroupFlags.ControlGroup | Atalasoft.Twain.TwainDataGroupFlags.ImageGroup | Atalasoft.Twain.TwainDataGroupFlags.AudioGroup;
            this.aquisition.ApplicationIdentity.VersionMajor = 2;
            this.aquisition.ApplicationIdentity.VersionMinor = 0;
            this.aquisition.Parent = this;
            this.ClientSize = new System.Drawing.Size(292, 266);

            this.Name = "ScannerManager";
            this.ResumeLayout(false);

        }//InitializeComponent()      

        /// <summary>
        /// Wired as the canceled handler. It only ends the wait loop; PerformAcquire clears
        /// AquireInProgress when it returns.
        /// </summary>
        private void aquisition_AcquireCanceled(object sender, EventArgs e)
        {
            AquireFinished = true;
        }


        /// <summary>
        /// Deletes TestScan files from index 0 through PageCounter inclusive; with PageCounter 3
        /// that is TestScan0.bmp through TestScan3.bmp. Nothing is deleted when PageCounter is 0,
        /// and at -1 the loop body never runs.
        /// </summary>
        private void DeleteFilesOnCancel()
        {
            if (PageCounter != 0)
            {
                for (int i = 0; i <= PageCounter; i++)
                {
                    try
                    {
                        // File.Delete does not throw for a missing file, so indexes without a file
                        // pass quietly. Other errors are traced and the loop continues with the
                        // next index.
                        System.IO.File.Delete(GetFileName(i));
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine("Error in deletefilesoncancel :" + e.Message);
                    }
                }

            }

        }
    }
}
