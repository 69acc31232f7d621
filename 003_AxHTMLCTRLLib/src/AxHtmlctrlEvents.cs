namespace AxHTMLCTRLLib
{

    /// <summary>
    /// _DHtmlctrlEvents_navStartEvent delegate.
    /// </summary>
    /// <param name="sender">The event source.</param>
    /// <param name="e">A <see cref="AxHTMLCTRLLib._DHtmlctrlEvents_navStartEvent"/> that contains the event data.</param>
    public delegate void _DHtmlctrlEvents_navStartEventHandler(object sender, _DHtmlctrlEvents_navStartEvent e);

    /// <summary>
    ///_DHtmlctrlEvents_navCompleteEvent delegate.
    /// </summary>
    /// <param name="sender">The event source.</param>
    /// <param name="e">A <see cref="AxHTMLCTRLLib._DHtmlctrlEvents_navCompleteEvent"/> that contains the event data.</param>
    public delegate void _DHtmlctrlEvents_navCompleteEventHandler(object sender, _DHtmlctrlEvents_navCompleteEvent e);

    /// <summary>
    ///_DHtmlctrlEvents_haltSpeechEvent delegate.
    /// </summary>
    /// <param name="sender">The event source.</param>
    /// <param name="e">A <see cref="AxHTMLCTRLLib._DHtmlctrlEvents_haltSpeechEvent"/> that contains the event data.</param>
    public delegate void _DHtmlctrlEvents_haltSpeechEventHandler(object sender, _DHtmlctrlEvents_haltSpeechEvent e);

    /// <summary>
    ///_DHtmlctrlEvents_generalMessageEvent delegate.
    /// </summary>
    /// <param name="sender">The event source.</param>
    /// <param name="e">A <see cref="AxHTMLCTRLLib._DHtmlctrlEvents_generalMessageEvent"/> that contains the event data.</param>
    public delegate void _DHtmlctrlEvents_generalMessageEventHandler(object sender, _DHtmlctrlEvents_generalMessageEvent e);

    /// <summary>
    ///_DHtmlctrlEvents_statusChangeEvent delegate.
    /// </summary>
    /// <param name="sender">The event source.</param>
    /// <param name="e">A <see cref="AxHTMLCTRLLib._DHtmlctrlEvents_statusChangeEvent"/> that contains the event data.</param>
    public delegate void _DHtmlctrlEvents_statusChangeEventHandler(object sender, _DHtmlctrlEvents_statusChangeEvent e);

    /// <summary>
    /// Provides data for the navStart event.
    /// </summary>
    public class _DHtmlctrlEvents_navStartEvent
    {
        /// <summary>
        /// Public fields rather than properties, assigned once by the constructor but still
        /// writable by any handler that receives the object.
        /// </summary>
        public string url;
        /// <summary>
        /// The window is carried as a plain int, not a handle type, so a handler that needs a
        /// handle must convert it itself.
        /// </summary>
        public int wnd;

        /// <param name="url">The <see cref="string"/>.</param>
        /// <param name="wnd">The <see cref="int"/>.</param>
        public _DHtmlctrlEvents_navStartEvent(string url, int wnd)
        {
            // Stored unchanged, so a null or relative address reaches handlers as given.
            this.url = url;
            this.wnd = wnd;
        }
    }

    /// <summary>
    /// Provides data for the navComplete event.
    /// </summary>
    public class _DHtmlctrlEvents_navCompleteEvent
    {
        /// <summary>
        /// Same shape as the navStart data, so one handler can read url and wnd from either event
        /// alike.
        /// </summary>
        public string url;
        public int wnd;

        /// <param name="url">The <see cref="string"/>.</param>
        /// <param name="wnd">The <see cref="int"/>.</param>
        public _DHtmlctrlEvents_navCompleteEvent(string url, int wnd)
        {
            // Nothing is compared with the matching navStart address, so handlers must pair start
            // and finish themselves.
            this.url = url;
            this.wnd = wnd;
        }
    }

    /// <summary>
    /// Provides data for the haltSpeech event.
    /// </summary>
    public class _DHtmlctrlEvents_haltSpeechEvent
    {
        /// <summary>
        /// Kept as a string exactly as the control passed it; no parsing or null check is done
        /// here, so a handler must handle null or empty itself.
        /// </summary>
        public string param;

        /// <param name="param">The <see cref="string"/>.</param>
        public _DHtmlctrlEvents_haltSpeechEvent(string param)
        {
            this.param = param;
        }
    }

}
