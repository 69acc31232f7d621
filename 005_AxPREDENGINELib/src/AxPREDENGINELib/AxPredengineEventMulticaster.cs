/*
 * Receives _DPredengineEvents callbacks and forwards each one to the owning AxPredengine. Every
 * method wraps its arguments in the matching event object and passes it to one of the parent's
 * Raise methods, with the parent as the sender. The only state kept is the parent reference, so
 * the callbacks can arrive in any order.
 */
using System.Runtime;
using System.Security;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PREDENGINELib;

namespace AxPREDENGINELib
{
    /// <summary>
    /// With ClassInterfaceType.None, no class interface is exposed to COM, so callers reach these
    /// methods only through _DPredengineEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxPredengineEventMulticaster : _DPredengineEvents
    {
        private AxPredengine parent;

        public AxPredengineEventMulticaster(AxPredengine parent)
        {
            this.parent = parent;
        }


        public virtual void progress(int code, string message, short percent)
        {
            _DPredengineEvents_progressEvent _DPredengineEvents_progressEvent = new _DPredengineEvents_progressEvent(code, message, percent);
            parent.RaiseOnprogress(parent, _DPredengineEvents_progressEvent);
        }

        public virtual void buildProgress(int code, string message, int percentage)
        {
            _DPredengineEvents_buildProgressEvent _DPredengineEvents_buildProgressEvent = new _DPredengineEvents_buildProgressEvent(code, message, percentage);
            parent.RaiseOnbuildProgress(parent, _DPredengineEvents_buildProgressEvent);
        }
        public virtual void spellcheck(string word)
        {
            _DPredengineEvents_spellcheckEvent _DPredengineEvents_spellcheckEvent = new _DPredengineEvents_spellcheckEvent(word);
            parent.RaiseOnspellcheck(parent, _DPredengineEvents_spellcheckEvent);
        }

    }
}
