using System.Windows;

namespace Jalnetro.AppBar.Wpf
{
    /// <summary>
    /// Defines Edge of screen.
    /// </summary>
    public enum AppBarEdges
    {
        /// <summary>
        /// Left Edge
        /// </summary>
        Left,
        /// <summary>
        /// Top Edge
        /// </summary>
        Top,
        /// <summary>
        /// Right Edge
        /// </summary>
        Right,
        /// <summary>
        /// Bottom Edge
        /// </summary>
        Bottom,
        /// <summary>
        /// Unknown Edge
        /// </summary>
        Unknown,
        /// <summary>
        /// Floating
        /// </summary>
        Float
    }

    /// <summary>
    /// Docking position of the window.
    /// </summary>
    public enum DockPosition
    {
        ///<summary>
        /// Attached to Left of window
        /// </summary>
        Left,

        ///<summary>
        /// Attached to Right of Window
        /// </summary>
        Right,

        /// <summary>
        /// Attached to Top of window
        /// </summary>
        Top,

        /// <summary>
        /// Attached to Bottom of Window
        /// </summary>
        Bottom
    }


}
