/*
 * Handler signature for buildProgress events; the multicaster passes the owning AxPredengine as
 * the sender.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;

namespace AxPREDENGINELib
{
    public delegate void _DPredengineEvents_buildProgressEventHandler(object sender, _DPredengineEvents_buildProgressEvent e);
}
