/*
 * Carries the code, message and int percentage of one buildProgress callback as public fields that
 * the constructor fills.
 */
namespace AxPREDENGINELib
{
    public class _DPredengineEvents_buildProgressEvent
    {
        public _DPredengineEvents_buildProgressEvent(int code, string message, int percentage)
        {
            this.code = code;
            this.message = message;
            this.percentage = percentage;
        }
        public int code;
        public string message;
        public int percentage;
    }
}
