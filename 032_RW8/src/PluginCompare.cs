/*
 * Orders PlugIn objects by ascending Location for sorts that take a non-generic IComparer.
 */
using System;
using System.Runtime.CompilerServices;

namespace RW8
{
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'RW8.PluginCompare' is unsupported on: 'ios', 'maccatalyst', 'tvos'
    public class PluginCompare : System.Collections.IComparer
    {
        int System.Collections.IComparer.Compare(Object x, Object y)
        {
            // Any argument that is not a PlugIn fails at these casts with InvalidCastException.
            PlugIn plugInX = (PlugIn)x;
            PlugIn plugInY = (PlugIn)y;

            // For Locations 2 and 5 this returns -1, so the plugin at 2 sorts first; equal
            // Locations return 0.
            if (plugInX.Location < plugInY.Location)
            {
                return -1;
            }
            else if (plugInX.Location == plugInY.Location)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
    }
#pragma warning restore CA1416 // This call site is reachable on all platforms. 'RW8.PluginCompare' is unsupported on: 'ios', 'maccatalyst', 'tvos'
}
