namespace AutoCorrect.Core.Activation
{
    public interface IActivationCustomerData
    {
        ActivationCustomerData BuildActivationData();
    }
}
