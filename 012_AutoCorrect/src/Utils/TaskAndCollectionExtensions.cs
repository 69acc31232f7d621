using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace AutoCorrect.Utils
{
    public static class TaskAndCollectionExtensions
    {
        public static HashSet<string> ToLowerHashSet(this IEnumerable<string> items)
        {
            return new HashSet<string>(items.Select(item => item?.ToLowerInvariant()));
        }

        /// <summary>
        /// For a task nobody awaits: its failure is observed, so it is not raised again later.
        /// </summary>
        public static void IgnoreOutCome(this Task task)
        {
            task.ContinueWith(t => t.Exception, TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
