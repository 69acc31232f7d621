using System;
using System.Diagnostics;
using Newtonsoft.Json;

namespace AutoCorrect.Core.Logging
{
    /// <summary>
    /// Writes log lines to the trace listeners. Analytics events are written to the log as their
    /// parameters in JSON; no analytics service is called.
    /// </summary>
    public static class LogProvider
    {
        /// <summary>
        /// Name of the window the user is in, sent as the screen type of an event.
        /// </summary>
        public static string ActiveWindow { get; set; } = string.Empty;

        public static void Log(LogLevel level, string message, params string[] tags)
        {
            Trace.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{level}] {message} {string.Join(" ", tags ?? new string[0])}".TrimEnd());
        }

        /// <summary>
        /// The parameters come in name and value pairs, e.g. "share_data", "True"; a name that is
        /// not an event parameter is left out.
        /// </summary>
        public static void LogGa4Event(string eventName, string category, string feature, params string[] parameters)
        {
            var eventParameters = new EventParameters
            {
                category = category,
                feature = feature,
                timestamp = DateTime.UtcNow.ToString("o"),
            };

            for (var i = 0; parameters != null && i + 1 < parameters.Length; i += 2)
            {
                typeof(EventParameters).GetProperty(parameters[i])?.SetValue(eventParameters, parameters[i + 1]);
            }

            Log(LogLevel.Verbose, eventName + " " + JsonConvert.SerializeObject(eventParameters, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }), "Analytics");
        }
    }
}
