/*
 * Holds one dialog choice: a description and a delegate, both fixed at construction, plus settable
 * default and cancel flags.
 */
namespace MVVM
{
    public class DialogAction
    {
        public DialogAction(FormatStringCommand description, System.Action action)
        {
            Description = description;
            Action = action;
        }
        public FormatStringCommand Description { get; }
        public System.Action Action { get; }

        public bool IsDefault { get; set; }
        public bool IsCancel { get; set; }
    }
}
