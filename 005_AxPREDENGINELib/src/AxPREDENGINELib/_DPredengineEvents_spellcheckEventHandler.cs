/*
 * Handler signature for spellcheck events; the sender is the owning AxPredengine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;

namespace AxPREDENGINELib
{
    public delegate void _DPredengineEvents_spellcheckEventHandler(object sender, _DPredengineEvents_spellcheckEvent e);
}
