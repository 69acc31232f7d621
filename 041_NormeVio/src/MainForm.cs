/*
 * Runs a single-instance update downloader window. The constructor parses the command-line
 * arguments into a settings object, and the Load handler then either runs the update chain hidden
 * and exits, or shows the window topmost and waits for the button. Each update pass asks an
 * UpdatesManager whether a patch exists, then downloads and installs it. Each pass adds a list row
 * and rewrites that same row as the steps progress. After a successful install the pass calls
 * itself again, so patches are applied one after another until none remain or a step fails.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NormeVio.BusinessLogic;
using NormeVio.Models;

namespace NormeVio
{
    public partial class MainForm : Form
    {
        // Windows requirements

        [DllImport("user32.dll")]
        static extern IntPtr GetDesktopWindow();
        [DllImport("user32.dll")]
        static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hParent);
        [DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int Offset, int newLong);
        [DllImport("user32.dll")]
        static extern int GetWindowLong(IntPtr hWnd, int Offset);
        [DllImport("user32.dll")]
        static extern int ShowWindow(IntPtr hWnd, int dwFlags);
        [DllImport("user32.dll")]
        static extern int SetWindowPos(IntPtr hWnd, IntPtr hWndAfter, int x, int y, int cx, int cy, uint uFlags);


        private const int GWL_STYLE = (-16);
        private const int WS_BORDER = 0x00800000;
        private const int WS_CAPTION = 0x00C00000;
        private const int WS_EX_APPWINDOW = 0x00040000;
        private const int GWL_EXSTYLE = -20;
        private const int SW_SHOWNOACTIVATE = 4;
        private const int SW_HIDE = 0;
        private const UInt32 SWP_NOSIZE = 0x0001;
        private const UInt32 SWP_NOMOVE = 0x0002;
        private const UInt32 SWP_NOZORDER = 0x0004;
        private const UInt32 SWP_NOREDRAW = 0x0008;
        private const UInt32 SWP_NOACTIVATE = 0x0010;
        private const UInt32 SWP_FRAMECHANGED = 0x0020;
        private const UInt32 SWP_SHOWWINDOW = 0x0040;
        private const UInt32 SWP_HIDEWINDOW = 0x0080;
        private const UInt32 SWP_NOCOPYBITS = 0x0100;
        private const UInt32 SWP_NOOWNERZORDER = 0x0200;
        private const UInt32 SWP_NOSENDCHANGING = 0x0400;
        /// <summary>
        /// Passed as the insert-after handle to SetWindowPos, -1 places the window above all
        /// non-topmost windows.
        /// </summary>
        private const int HWND_TOPMOST = -1;


        /// <summary>
        /// Static, so the named mutex stays referenced for the life of the process and the instance
        /// lock is not lost while the form runs.
        /// </summary>
        private static Mutex s_Mutex;
        private CommandLineArgsInfo commandLineArgsInfo;

        public MainForm(string[] args)
        {
            InitializeComponent();
            Console.WriteLine("Reading command line arguments.");
            // The controls are created first, then the arguments are parsed once; every later step
            // reads the resulting settings object.
            commandLineArgsInfo = GetAppSettingsFromCommandLineArgs(args);
        }

        private async void MainForm_Load(object sender, EventArgs e)
        {
            // The name is shared across processes, so a second launch finds the mutex already held
            // elsewhere.
            s_Mutex = new Mutex(true, "RW12DownloaderMutex");

            // A zero timeout only tests ownership without blocking; if another instance owns it,
            // the else branch closes this one at once.
            if (s_Mutex.WaitOne(0, false))
            {
                try
                {
                    this.notifyWindow.Icon = this.Icon;
                    this.lstVwUpdates.SmallImageList = this.imgLst;

                    if (this.commandLineArgsInfo.RunWithoutUI == true)
                    {
                        Console.WriteLine("Running without UI");
                        // Opacity 0 keeps the form loaded and able to run async work and show
                        // balloon tips while it stays invisible.
                        this.Opacity = 0;
                        this.ShowInTaskbar = false;
                        await this.CheckForAndDownloadUpdates(true);
                        // Exit happens only after the whole awaited update chain has finished,
                        // whatever its outcome.
                        System.Windows.Forms.Application.Exit();
                    }
                    else
                    {
                        Console.WriteLine("Running with UI");
                        this.TopLevel = true;
                        this.TopMost = true;
                        // SWP_NOSIZE keeps the current size, but SWP_NOMOVE is absent, so the
                        // window is also moved to screen position 0,0 and made topmost without
                        // taking focus.
                        var position = SetWindowPos(this.Handle, (System.IntPtr)HWND_TOPMOST, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOACTIVATE);
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(this.commandLineArgsInfo.CommandLineArgs?.ToString() + ex.ToString());
                }
            }
            else
            {
                System.Windows.Forms.Application.Exit();
                return;
            }
        }

        private void NotifyIcon1_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private async void btnCheck_Click(object sender, EventArgs e)
        {
            await CheckForAndDownloadUpdates(false);
        }

        // Checks if there is an update available. Downloads the patch and installs it.
        private async Task CheckForAndDownloadUpdates(bool silent = false)
        {
            try
            {
                Console.WriteLine("Updating Read&Write...");
                // The label doubles the ampersand because a label treats a single one as a
                // mnemonic marker; the console line above needs only one.
                lblStatus.Text = "Updating Read&&Write...";
                // Disabling the button blocks a second chain from starting while this one runs.
                btnCheck.Enabled = false;

                UpdatesManager updatesManager = new UpdatesManager(this.commandLineArgsInfo.UpdateIniPath);

                Console.WriteLine("Check if update is available.");
                // If this check throws, the outer catch reports the message and re-enables the
                // button.
                bool IsUpdateAvailable = await updatesManager.IsUpdateAvailable();

                if(IsUpdateAvailable)
                {
                    Console.WriteLine("Update is available.");

                    this.notifyWindow.BalloonTipTitle = "Read&Write for Windows";
                    if (string.IsNullOrEmpty(updatesManager.PatchInfoForInstalledVersion.Message))
                    {
                        this.notifyWindow.BalloonTipText = "Working on updates...";
                    }
                    else
                    {
                        this.notifyWindow.BalloonTipText = updatesManager.PatchInfoForInstalledVersion.Message;
                    }

                    this.notifyWindow.Icon = this.Icon;
                    this.notifyWindow.Visible = true;
                    this.notifyWindow.ShowBalloonTip(3000);

                    ListViewItem newLVItem = new ListViewItem();
                    // The first column stays empty, so the status text lives in subitem 1, and
                    // later steps overwrite exactly that subitem.
                    newLVItem.SubItems.Add("Downloading Update " + updatesManager.PatchInfoForInstalledVersion.Name);
                    newLVItem.ImageKey = "downloading";

                    this.lstVwUpdates.Items.Add(newLVItem);

                    Console.WriteLine("Download patch " + updatesManager.PatchInfoForInstalledVersion.Name + ".");

                    try
                    {
                        await updatesManager.DownloadPatch();
                    }
                    catch (Exception ex)
                    {
                        // Count - 1 works because the row added just above is the newest one; each
                        // recursive pass adds its own row and edits only that row.
                        this.lstVwUpdates.Items[this.lstVwUpdates.Items.Count - 1].SubItems[1].Text = "Failed to download update " + updatesManager.PatchInfoForInstalledVersion.Name;
                        this.lstVwUpdates.Items[this.lstVwUpdates.Items.Count - 1].ImageKey = "InstallFail";
                        this.lblStatus.Text = "";
                        btnCheck.Enabled = true;
                        return;
                    }

                    this.lstVwUpdates.Items[this.lstVwUpdates.Items.Count - 1].SubItems[1].Text = "Installing Update " + updatesManager.PatchInfoForInstalledVersion.Name;
                    this.lstVwUpdates.Items[this.lstVwUpdates.Items.Count - 1].ImageKey = "installing";

                    Console.WriteLine("Install downloaded patch.");
                    // Installation runs synchronously on the UI thread, so the window does not
                    // respond until it returns.
                    bool installed = updatesManager.InstallPatch();
                    Console.WriteLine($"Patch Installation result : {installed}.");
                    if (installed == false)
                    {
                        this.lstVwUpdates.Items[this.lstVwUpdates.Items.Count - 1].SubItems[1].Text = "Update did not install " + updatesManager.PatchInfoForInstalledVersion.Name;
                        this.lstVwUpdates.Items[this.lstVwUpdates.Items.Count - 1].ImageKey = "InstallFail";
                        this.lblStatus.Text = "";
                        btnCheck.Enabled = true;
                        return;
                    }

                    if (installed == true)
                    {
                        this.lstVwUpdates.Items[this.lstVwUpdates.Items.Count - 1].SubItems[1].Text = updatesManager.PatchInfoForInstalledVersion.Name + " installed";
                        this.lstVwUpdates.Items[this.lstVwUpdates.Items.Count - 1].ImageKey = "tick";
                    }

                    // Chaining continues from the new installed state; for example, two pending
                    // patches give two ticked rows and then the up-to-date message.
                    await this.CheckForAndDownloadUpdates(true);
                }
                else
                {
                    lblStatus.Text = "You are on the latest version of Read&&Write";
                    // The button is enabled again here and whenever the chain ends in a failure.
                    btnCheck.Enabled = true;
                }                
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                lblStatus.Text = "Update failed: " + ex.Message;
                btnCheck.Enabled = true;
            }
        }

        private CommandLineArgsInfo GetAppSettingsFromCommandLineArgs(string[] commandLineArgs)
        {
            CommandLineArgsInfo commandLineArgsInfo = new CommandLineArgsInfo();
            commandLineArgsInfo.CommandLineArgs = commandLineArgs;

            if (commandLineArgs.Length > 0)
            {
                String[] keyValuePair = null;
                for (int i = 0; i < commandLineArgs.Length; i++)
                {
                    if (commandLineArgs[i].Contains("="))
                    {
                        // Splitting on every equals sign means only the text between the first and
                        // second one is kept as the value.
                        keyValuePair = commandLineArgs[i].Split("=".ToCharArray());

                        if (keyValuePair[0].Trim().ToLower() == "updateinipath")
                        {
                            commandLineArgsInfo.UpdateIniPath = keyValuePair[1].Replace("\"", "").Replace("'", "").Trim();
                        }
                    }
                    else if (commandLineArgs[i].Trim().ToLower() == "silent")
                    {
                        commandLineArgsInfo.RunWithoutUI = true;
                    }
                }
            }
            return commandLineArgsInfo;
        }


        
        /// <summary>
        /// FindWindow with a null class matches a top-level window of any class whose title equals
        /// the text exactly. Any exception is swallowed, so the result is then false.
        /// </summary>
        private bool CheckIfRWIsOpen()
        {
            bool isOpen = false;
            try
            {
                IntPtr hWndNotepad = FindWindow(null, "Read&Write");

                if (hWndNotepad != IntPtr.Zero)
                {
                    isOpen = true;
                }
            }
            catch
            { }
            return isOpen;
        }


        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern uint SendMessage(uint hwnd, uint wMsg, uint wParam, uint lParam);

        static uint WM_CLOSE = 16;

        /// <summary>
        /// Only the first window that matches is asked to close. SendMessage waits until that
        /// window has handled WM_CLOSE, and the window itself may still refuse to close.
        /// </summary>
        private void CloseReadAndWrite()
        {
            try
            {
                // Find first Read&Write window
                IntPtr hWndNotepad = FindWindow(null, "Read&Write");

                if (hWndNotepad != IntPtr.Zero)
                {
                    SendMessage((uint)hWndNotepad, WM_CLOSE, 0, 0);
                }
            }
            catch
            { }
        }


        /// <summary>
        /// Uses the same hiding as silent mode, so clicking the tray icon switches the window
        /// between that hidden state and visible.
        /// </summary>
        private void notifyWindow_Click(object sender, EventArgs e)
        {
            if (this.Opacity == 0)
            {
                this.Opacity = 1;
                this.ShowInTaskbar = true;
            }
            else
            {
                this.Opacity = 0;
                this.ShowInTaskbar = false;
            }
        }
    }
}
