/*
 * Holds a flat set of event fields as settable properties, and every one is a string, so numbers,
 * times and flags such as counts, durations and on/off settings have to be turned into text by
 * whoever fills the object in.
 */
namespace AutoCorrect.Core.Logging
{
    public class EventParameters : IEventParameters
    {
        public string category { get; set; }
        public string feature { get; set; }
        public string engagement_time_msec { get; set; }
        public string custom_dictionary { get; set; }
        public string excluded_programme { get; set; }
        public string launch_on_startup { get; set; }
        public string show_window { get; set; }
        public string correction_count { get; set; }
        public string share_data { get; set; }
        public string timestamp { get; set; }
        public string screen_type { get; set; }
        public string active_app_paused { get; set; }
        public string ga_session_id { get; set; }
        public string session_time { get; set; }
    }
}
