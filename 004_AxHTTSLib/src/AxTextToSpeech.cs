namespace AxHTTSLib
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Hosts the TextToSpeech ActiveX control and raises its events as .NET events. The event for
    /// Speak is named SpeakEvent, as the control also has a Speak method.
    /// </summary>
    [AxHost.Clsid("{2398e32f-5c6e-11d1-8c65-0060081841de}")]
    [DesignTimeVisible(true)]
    [DefaultEvent("ClickIn")]
    public class AxTextToSpeech : AxHost
    {
        private object ocx;
        private AxTextToSpeechEventMulticaster eventMulticaster;
        private AxHost.ConnectionPointCookie cookie;

        public event _TextToSpeechEvents_ClickInEventHandler ClickIn;
        public event _TextToSpeechEvents_ClickOutEventHandler ClickOut;
        public event _TextToSpeechEvents_AttribChangedEventHandler AttribChanged;
        public event EventHandler SpeakingStarted;
        public event EventHandler SpeakingDone;
        public event _TextToSpeechEvents_SpeakEventHandler SpeakEvent;
        public event _TextToSpeechEvents_VisualEventHandler Visual;

        public AxTextToSpeech() : base("2398e32f-5c6e-11d1-8c65-0060081841de")
        {
        }

        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxTextToSpeechEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(HTTSLib._TextToSpeechEvents));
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

        internal void RaiseOnClickIn(object sender, _TextToSpeechEvents_ClickInEvent e)
        {
            if (this.ClickIn != null)
            {
                this.ClickIn(sender, e);
            }
        }

        internal void RaiseOnClickOut(object sender, _TextToSpeechEvents_ClickOutEvent e)
        {
            if (this.ClickOut != null)
            {
                this.ClickOut(sender, e);
            }
        }

        internal void RaiseOnAttribChanged(object sender, _TextToSpeechEvents_AttribChangedEvent e)
        {
            if (this.AttribChanged != null)
            {
                this.AttribChanged(sender, e);
            }
        }

        internal void RaiseOnSpeakingStarted(object sender, EventArgs e)
        {
            if (this.SpeakingStarted != null)
            {
                this.SpeakingStarted(sender, e);
            }
        }

        internal void RaiseOnSpeakingDone(object sender, EventArgs e)
        {
            if (this.SpeakingDone != null)
            {
                this.SpeakingDone(sender, e);
            }
        }

        internal void RaiseOnSpeakEvent(object sender, _TextToSpeechEvents_SpeakEvent e)
        {
            if (this.SpeakEvent != null)
            {
                this.SpeakEvent(sender, e);
            }
        }

        internal void RaiseOnVisual(object sender, _TextToSpeechEvents_VisualEvent e)
        {
            if (this.Visual != null)
            {
                this.Visual(sender, e);
            }
        }
    }

    public class _TextToSpeechEvents_AttribChangedEvent
    {
        public int attrib;

        public _TextToSpeechEvents_AttribChangedEvent(int attrib)
        {
            this.attrib = attrib;
        }
    }

    public class _TextToSpeechEvents_SpeakEvent
    {
        public string text;
        public string app;
        public int thetype;

        public _TextToSpeechEvents_SpeakEvent(string text, string app, int thetype)
        {
            this.text = text;
            this.app = app;
            this.thetype = thetype;
        }
    }

    /// <summary>
    /// One phoneme's mouth shape, in the order the control passes the values.
    /// </summary>
    public class _TextToSpeechEvents_VisualEvent
    {
        public short phoneme;
        public short enginePhoneme;
        public int hints;
        public short mouthHeight;
        public short bMouthWidth;
        public short bMouthUpturn;
        public short bJawOpen;
        public short teethUpperVisible;
        public short teethLowerVisible;
        public short tonguePosn;
        public short lipTension;

        public _TextToSpeechEvents_VisualEvent(short phoneme, short enginePhoneme, int hints, short mouthHeight, short bMouthWidth, short bMouthUpturn, short bJawOpen, short teethUpperVisible, short teethLowerVisible, short tonguePosn, short lipTension)
        {
            this.phoneme = phoneme;
            this.enginePhoneme = enginePhoneme;
            this.hints = hints;
            this.mouthHeight = mouthHeight;
            this.bMouthWidth = bMouthWidth;
            this.bMouthUpturn = bMouthUpturn;
            this.bJawOpen = bJawOpen;
            this.teethUpperVisible = teethUpperVisible;
            this.teethLowerVisible = teethLowerVisible;
            this.tonguePosn = tonguePosn;
            this.lipTension = lipTension;
        }
    }
}
