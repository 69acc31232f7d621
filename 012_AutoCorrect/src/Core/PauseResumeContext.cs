/*
 * Holds one display string, built once in the constructor from the resource title, a space and the
 * command's text form. The public setter can replace it.
 */
using System;
using MVVM;

namespace AutoCorrect.Core
{
    public class PauseResumeContext
    {
        public PauseResumeContext(FormatStringCommand pauseResumeState)
        {
            PauseResumeState = AutoCorrect.Resources.ResourceFormatStringCommands.Title() + " " + pauseResumeState;
        }

        public String PauseResumeState
        {
            get;
            set;
        }
    }
}
