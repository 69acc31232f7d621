/*
 * Handler signature for progress events; the multicaster passes the owning AxPredengine as the
 * sender, not itself.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using PREDENGINELib;

namespace AxPREDENGINELib
{
    public delegate void _DPredengineEvents_progressEventHandler(object sender, _DPredengineEvents_progressEvent e);
}
