/*
 * Slides a tab panel a short distance into or out of view on a Canvas when the pointer enters or
 * leaves it, and picks the axis and direction from the dock edge. One DoubleAnimation inside one
 * Storyboard is reused for every move. Start chooses the enter or leave path. Each path first
 * clears any running move through Stop, then PerformAnimation sets the start and end values and
 * the target property and begins the storyboard. Pause and Resume act on that same storyboard, so
 * they affect only a move that Start has begun.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Jalnetro.AppBar.Wpf;

namespace Jalnetro.ReadAndWrite.UI
{
    /// <summary>
    /// Provides mouse over in and out animations for the Discoverability Tab
    /// </summary>
    class DiscoverabilityTabAnimation
    {
        /// <summary>
        /// The animation length
        /// </summary>
        public const double Length = 5;

        /// <summary>
        /// Length of each move in milliseconds, turned into a TimeSpan in PerformAnimation.
        /// </summary>
        private const double Duration = 250;

        private FrameworkElement discoverabilityTabInnerPanel;
        /// <summary>
        /// Used only for the Right dock, where the panel's shown Left position is the negative of
        /// this value.
        /// </summary>
        private double tabHeight;
        /// <summary>
        /// Shared by every move, so each new move overwrites the From, To and target property of
        /// the previous one.
        /// </summary>
        private DoubleAnimation animation;
        private Storyboard storyboard;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Jalnetro.ReadAndWrite.UI.DiscoverabilityTabAnimation" /> class.
        /// </summary>
        /// <param name="discoverabilityTabInnerPanel">The panel to animate.</param>
        /// <param name="tabHeight">The animations tab height.</param>
        public DiscoverabilityTabAnimation(FrameworkElement discoverabilityTabInnerPanel, double tabHeight)
        {
            this.discoverabilityTabInnerPanel = discoverabilityTabInnerPanel;
            this.tabHeight = tabHeight;

            animation = new DoubleAnimation();
            storyboard = new Storyboard();
            storyboard.Children.Add(animation);
        }

        /// <summary>
        /// Starts the DiscoverabilityTabAnimation object.
        /// </summary>
        /// <param name="mouseAction">The Mouse Action.</param>
        /// <param name="dockPosition">The Dock Position.</param>
        public void Start(MouseAction mouseAction, DockPosition dockPosition)
        {
            // Any value other than Enter, Leave included, takes the leave path.
            if (mouseAction == MouseAction.Enter)
            {
                AnimateOnMouseEnter(dockPosition);
            }
            else
            {
                AnimateOnMouseLeave(dockPosition);
            }
        }

        /// <summary>
        /// Stops the DiscoverabilityTabAnimation object.
        /// </summary>
        public void Stop()
        {
            // Passing null clears the animations on both properties, so a move on one axis can't
            // keep running while a move on the other begins; both properties fall back to their
            // non-animated values.
            discoverabilityTabInnerPanel.BeginAnimation(Canvas.TopProperty, null);
            discoverabilityTabInnerPanel.BeginAnimation(Canvas.LeftProperty, null);
        }

        /// <summary>
        /// Pauses the DiscoverabilityTabAnimation object.
        /// </summary>
        public void Pause()
        {
            storyboard.Pause();
        }

        /// <summary>
        /// Resumes the DiscoverabilityTabAnimation object.
        /// </summary>
        public void Resume()
        {
            storyboard.Resume();
        }

        private void AnimateOnMouseEnter(DockPosition dockPosition)
        {
            // Clearing first stops an interrupted leave move from running on while the enter move
            // starts.
            Stop();

            // Each case starts Length away from the shown position and ends at it: Top runs
            // Canvas.Top from -5 to 0 and Bottom from 5 to 0; a dock value not listed leaves the
            // panel still.
            switch (dockPosition)
            {
                case DockPosition.Top:
                    PerformAnimation(-Length, 0, new PropertyPath(Canvas.TopProperty));
                    break;
                case DockPosition.Bottom:
                    PerformAnimation(Length, 0, new PropertyPath(Canvas.TopProperty));
                    break;
                case DockPosition.Left:
                    PerformAnimation(-Length, 0, new PropertyPath(Canvas.LeftProperty));
                    break;
                case DockPosition.Right:
                    // The shown position here is the negative tab height; with tabHeight 30,
                    // Canvas.Left runs from -25 to -30.
                    PerformAnimation(tabHeight * -1 + Length, tabHeight * -1, new PropertyPath(Canvas.LeftProperty));
                    break;

            }
        }

        private void AnimateOnMouseLeave(DockPosition dockPosition)
        {
            Stop();

            switch (dockPosition)
            {
                case DockPosition.Top:
                    // Each leave move reverses the matching enter move, e.g. Top runs 0 to -5 and
                    // moves the panel Length units out of view.
                    PerformAnimation(0, -Length, new PropertyPath(Canvas.TopProperty));
                    break;
                case DockPosition.Bottom:
                    PerformAnimation(0, Length, new PropertyPath(Canvas.TopProperty));
                    break;
                case DockPosition.Left:
                    PerformAnimation(0, -Length, new PropertyPath(Canvas.LeftProperty));
                    break;
                case DockPosition.Right:
                    // With tabHeight 30, Canvas.Left runs from -30 back to -25.
                    PerformAnimation(tabHeight * -1, tabHeight * -1 + Length, new PropertyPath(Canvas.LeftProperty));
                    break;
            }
        }

        private void PerformAnimation(double from, double to, PropertyPath propertyPath)
        {
            animation.From = from;
            animation.To = to;
            // Begin restarts the storyboard, so the values set here take effect from the start of
            // the new move.
            animation.Duration = new Duration(TimeSpan.FromMilliseconds(Duration));

            storyboard.Children.Add(animation);

            Storyboard.SetTarget(animation, discoverabilityTabInnerPanel);
            Storyboard.SetTargetProperty(animation, propertyPath);

            storyboard.Begin();
        }

        /// <summary>
        /// Mouse Actions
        /// </summary>
        public enum MouseAction
        {
            /// <summary>
            /// Mouse Enter.
            /// </summary>
            Enter,
            /// <summary>
            /// Mouse leave.
            /// </summary>
            Leave
        }
    }
}
