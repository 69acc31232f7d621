/*
 * Reply of an activation or renewal call; it starts as Invalid with status 0 until a server reply
 * replaces it.
 */
namespace AutoCorrect.Core.Activation
{
    public class GacActivationResponse
    {
        public ActivationState State { get; set; }

        public string Message { get; set; }

        public int StatusCode { get; set; }

        public GacActivationResponse()
        {
            this.State = ActivationState.Invalid;
            this.StatusCode = 0;
        }
    }
}
