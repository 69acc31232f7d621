using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RW8
{
    public delegate void AppBarDockChangedDelegate(int proposedState);
    public delegate void ReAlignTimerTickDelegate();

    /// <summary>
    /// The docking toolbar window the shell shows (031's WPF app bar window implements it).
    /// </summary>
    public interface IMyAppBar
    {
        event AppBarDockChangedDelegate AppBarDockChanged;
        event ReAlignTimerTickDelegate ReAlignTimerTick;
        event EventHandler Resizing;
        event EventHandler Deactivate;
        event MouseEventHandler MouseMove;
        event CancelEventHandler Closing;

        Jalnetro.THControls.AppBarEdge Edge { get; set; }
        bool AutoHide { get; set; }
        bool TranslucentWhenUnused { get; set; }
        bool AllowTransparency { get; set; }
        int Width { get; set; }
        int Height { get; }
        int Left { get; }
        int Top { get; }
        int MinimumWidth { get; set; }
        int MinimumHeight { set; }
        int SetWidth { set; }
        int SetHeight { set; }
        int HorzDockSize { get; }
        int VertDockSize { get; }
        IntPtr Handle { get; }
        Form ThisAsWinForm { get; }

        Rectangle GetScreenBounds();
        void UpdateBar();
        void Refresh();
        bool Focus();
        void StartReAlignTimer();
        void LoadSettingsWindow();
        /// <summary>The settings window at its About section.</summary>
        void ShowAboutSettings();
        void CloseSettingsWindow();
        void Close();
    }

    public interface IApplicationClass : IDisposable
    {
        void ShowAppBar();
        void PassThroughInitialBarResize();
        void RunApplication();
        void ShutDownApp();
    }

    public interface IApplicationClassFactory
    {
        IApplicationClass CreateApplicationClass(string userPath, string adminPath, bool doAX, bool doScan);
    }

    public interface IAppBarListener
    {
    }
}

namespace RW8
{
    /// <summary>
    /// Speech recognition on virtual builds; no part of the product supplies one.
    /// </summary>
    internal interface ISpeechRecognitionVirtual
    {
        void SaveSettingsAndClose();
    }
}

namespace PredictionPresentation
{
    /// <summary>
    /// The prediction window the listener drives; no part of the product supplies one.
    /// </summary>
    public interface IPredictionWindow
    {
        bool Visible { get; }
        string winKnowledge { set; }
        string winGetFragment(string word);
        void SpeakNextPredWord();
    }

    public interface IPredictionViewModel
    {
        void ChangePrediction(bool clear, bool forceRefresh);
    }
}
