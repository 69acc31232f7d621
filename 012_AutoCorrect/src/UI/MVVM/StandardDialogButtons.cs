using AutoCorrect.Resources;
using MVVM;

namespace AutoCorrect.UI.MVVM
{
    /// <summary>
    /// Dialog choices that do nothing beyond closing the dialog.
    /// </summary>
    public static class StandardDialogButtons
    {
        public static DialogAction No => new DialogAction(ResourceFormatStringCommands.DialogNo(), () => { }) { IsDefault = true, IsCancel = true };
    }
}
