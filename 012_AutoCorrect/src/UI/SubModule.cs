using MVVM;

namespace AutoCorrect.UI
{
    /// <summary>
    /// A page under a main window section, such as one page of the settings.
    /// </summary>
    public abstract class SubModule
    {
        protected SubModule(FormatStringCommand title)
        {
            Title = title;
        }

        public FormatStringCommand Title { get; }

        public abstract ViewModel ViewModel { get; }
    }
}
