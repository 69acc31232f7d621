using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxDNSTools
{
    /// <summary>
    /// Hosts the DNSTools microphone button and raises its MicState and VUMeter notices as .NET
    /// events. The event for MicState is named MicStateEvent, as the control also has a MicState
    /// property. The control's class id is not in this repository: the empty one below must be
    /// replaced by the one the installed DNSTools type library gives before the control can be
    /// created.
    /// </summary>
    [AxHost.Clsid("{00000000-0000-0000-0000-000000000000}")]
    [DesignTimeVisible(true)]
    [DefaultEvent("MicStateEvent")]
    public class AxDgnMicBtn : AxHost
    {
        private object ocx;
        private AxDgnMicBtnEventMulticaster eventMulticaster;
        private AxHost.ConnectionPointCookie cookie;

        public event _DDgnMicBtnEvents_MicStateEventHandler MicStateEvent;
        public event _DDgnMicBtnEvents_VUMeterEventHandler VUMeter;

        public AxDgnMicBtn() : base("00000000-0000-0000-0000-000000000000")
        {
        }

        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxDgnMicBtnEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(DNSTools._DDgnMicBtnEvents));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            this.ocx = this.GetOcx();
        }

        internal void RaiseOnMicStateEvent(object sender, _DDgnMicBtnEvents_MicStateEvent e)
        {
            if (this.MicStateEvent != null)
            {
                this.MicStateEvent(sender, e);
            }
        }

        internal void RaiseOnVUMeter(object sender, _DDgnMicBtnEvents_VUMeterEvent e)
        {
            if (this.VUMeter != null)
            {
                this.VUMeter(sender, e);
            }
        }
    }

    public delegate void _DDgnMicBtnEvents_MicStateEventHandler(object sender, _DDgnMicBtnEvents_MicStateEvent e);

    public delegate void _DDgnMicBtnEvents_VUMeterEventHandler(object sender, _DDgnMicBtnEvents_VUMeterEvent e);

    /// <summary>
    /// A handler may change newState; the multicaster copies it back to the control.
    /// </summary>
    public class _DDgnMicBtnEvents_MicStateEvent
    {
        public short newState;

        public _DDgnMicBtnEvents_MicStateEvent(short newState)
        {
            this.newState = newState;
        }
    }

    /// <summary>
    /// A handler may change level and vUState; the multicaster copies both back to the control.
    /// </summary>
    public class _DDgnMicBtnEvents_VUMeterEvent
    {
        public int level;
        public DNSTools.DgnMicVUConstants vUState;

        public _DDgnMicBtnEvents_VUMeterEvent(int level, DNSTools.DgnMicVUConstants vUState)
        {
            this.level = level;
            this.vUState = vUState;
        }
    }

    /// <summary>
    /// Arguments of the voice-command control's events. What they carry is not in this repository.
    /// </summary>
    public class _DDgnVCmdEvents_CommandRecognizeEvent
    {
    }

    public class _DDgnVCmdEvents_ActionCompleteEvent
    {
    }

    public class _DDgnVCmdEvents_CommandOtherEvent
    {
    }
}
