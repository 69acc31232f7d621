/*
 * Receives the `HTTSLib._TextToSpeechEvents` callbacks and forwards each one to the owning
 * `AxTextToSpeech` control. Every method packs its arguments into the matching event object, or
 * into a plain `EventArgs` when there are none. It then calls the parent's matching Raise method
 * with the parent itself as sender, so handlers see the control rather than this forwarder. The
 * only state is the parent reference set at construction.
 */
namespace AxHTTSLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Permissions;
    using System.Windows.Forms;

    /// <summary>
    /// `ClassInterfaceType.None` stops COM from generating a class interface, so only the
    /// implemented event interface is exposed.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxTextToSpeechEventMulticaster : HTTSLib._TextToSpeechEvents
    {
        #region Fields
        /// <summary>
        /// Every callback dereferences this, so it must be non-null before any event arrives.
        /// </summary>
        private AxTextToSpeech parent;
        #endregion

        #region Constructors
        public AxTextToSpeechEventMulticaster(AxTextToSpeech parent)
        {
            this.parent = parent;
        }
        #endregion

        #region Methods
        public virtual void ClickIn(int x, int y)
        {
            _TextToSpeechEvents_ClickInEvent e = new _TextToSpeechEvents_ClickInEvent(x, y);
            
            parent.RaiseOnClickIn(parent, e);
        }

        public virtual void ClickOut(int x, int y)
        {
            _TextToSpeechEvents_ClickOutEvent e = new _TextToSpeechEvents_ClickOutEvent(x, y);
            
            parent.RaiseOnClickOut(parent, e);
        }

        public virtual void AttribChanged(int attrib)
        {
            _TextToSpeechEvents_AttribChangedEvent e = new _TextToSpeechEvents_AttribChangedEvent(attrib);
            
            parent.RaiseOnAttribChanged(parent, e);
        }

        /// <summary>
        /// Speaking start and finish carry no data, so each call passes a new empty `EventArgs`.
        /// </summary>
        public virtual void SpeakingStarted()
        {
            EventArgs e = new EventArgs();
            
            parent.RaiseOnSpeakingStarted(parent, e);
        }

        public virtual void SpeakingDone()
        {
            EventArgs e = new EventArgs();
            
            parent.RaiseOnSpeakingDone(parent, e);
        }

        public virtual void Speak(String text, String app, int thetype)
        {
            _TextToSpeechEvents_SpeakEvent e = new _TextToSpeechEvents_SpeakEvent(text, app, thetype);
            
            parent.RaiseOnSpeakEvent(parent, e);
        }

        /// <summary>
        /// All eleven values go into the event object in the order received.
        /// </summary>
        public virtual void Visual(short phoneme, short enginePhoneme, int hints, short mouthHeight, short bMouthWidth, short bMouthUpturn, short bJawOpen, short teethUpperVisible, short teethLowerVisible, short tonguePosn, short lipTension)
        {
            _TextToSpeechEvents_VisualEvent e = new _TextToSpeechEvents_VisualEvent(phoneme, enginePhoneme, hints, mouthHeight, bMouthWidth, bMouthUpturn, bJawOpen, teethUpperVisible, teethLowerVisible, tonguePosn, lipTension);
            
            parent.RaiseOnVisual(parent, e);
        }
        #endregion
    }
}
