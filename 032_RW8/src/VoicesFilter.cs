/*
 * Settings for which voices to include or exclude by vendor and description, plus an offline flag.
 * They are passed to the text-to-speech adapter, and this class applies no filtering itself.
 */
using System.Collections.Generic;

namespace RW8
{
    internal class VoicesFilter
    {

        /// <summary>
        /// The lists start empty rather than null, but the setters accept any replacement list,
        /// null included.
        /// </summary>
        private List<string> _includeVendors = new List<string>();
        private List<string> _includeDescriptions = new List<string>();
        private List<string> _excludeDescriptions = new List<string>();

        internal VoicesFilter()
        {

        }

        internal List<string> IncludeVendors { get { return _includeVendors; } set { _includeVendors = value; } } 
        internal List<string> IncludeDescriptions { get { return _includeDescriptions; } set { _includeDescriptions = value; } }
        internal List<string> ExcludeDescriptions { get { return _excludeDescriptions; } set { _excludeDescriptions = value; } }
        internal bool IncludeOffline { get; set; }
    }
}
