using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GlobalAutoCorrect.Core.UserSettings
{
    /// <summary>
    /// The programs in which no corrections are made, by process name. Stored as XML under
    /// UserApplicationExcludeList.
    /// </summary>
    [DataContract(Name = "ExcludedApplications")]
    public class ExcludedApplications
    {
        [DataMember(Name = "ProcessNames", Order = 1)]
        public List<string> ProcessNames;

        public ExcludedApplications()
        {
            ProcessNames = new List<string>();
        }
    }
}
