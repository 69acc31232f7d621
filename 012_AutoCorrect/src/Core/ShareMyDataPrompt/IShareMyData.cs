namespace AutoCorrect.Core.ShareMyDataPrompt
{
    public interface IShareMyData
    {
        void ShowInitialShareDataPrompt();
    }
}
