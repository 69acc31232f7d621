namespace AutoCorrect.Core.Activation
{
    public enum ActivationState
    {
        Invalid,
        Valid,
    }
}
