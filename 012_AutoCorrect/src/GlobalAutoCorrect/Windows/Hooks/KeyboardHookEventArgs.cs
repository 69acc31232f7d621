using System;

namespace GlobalAutoCorrect.Windows.Hooks
{
    /// <summary>
    /// One key going down or up, as the low-level keyboard hook reports it.
    /// </summary>
    public class KeyboardHookEventArgs : EventArgs
    {
        public KeyboardHookEventArgs(int virtualKeyCode, char character, bool isKeyDown)
        {
            VirtualKeyCode = virtualKeyCode;
            Character = character;
            IsKeyDown = isKeyDown;
        }

        public int VirtualKeyCode { get; }

        /// <summary>
        /// The character the key types with the current layout and modifiers, or '\0' when it
        /// types none.
        /// </summary>
        public char Character { get; }

        public bool IsKeyDown { get; }

        /// <summary>
        /// Set to keep the key from reaching the program that has focus.
        /// </summary>
        public bool Handled { get; set; }
    }
}
