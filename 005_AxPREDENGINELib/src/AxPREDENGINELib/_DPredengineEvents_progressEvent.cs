/*
 * Carries the code, message and percent of one progress callback; percent is a short, unlike build
 * progress's int percentage.
 */
namespace AxPREDENGINELib
{
    public class _DPredengineEvents_progressEvent
    {
        public _DPredengineEvents_progressEvent(int code, string message, short percent)
        {
            this.code = code;
            this.message = message;
            this.percent = percent;
        }
        public int code;
        public string message;
        public short percent;
    }
}
