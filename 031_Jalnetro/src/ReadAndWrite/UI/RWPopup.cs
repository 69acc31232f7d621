/*
 * A Popup that hides itself after a fixed time. Once opened, it counts one-second timer ticks,
 * starts a two-second fade of its opacity from 1 to 0 at the third tick, and closes at the sixth.
 * Closing, whether from the timer or by other means, stops the timer, zeroes the count and
 * restores full opacity, so each opening starts fresh.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace Jalnetro.ReadAndWrite.UI
{
    /// <summary>
    /// Provides fading for the Popup
    /// </summary>
    class RWPopup : Popup
    {
        private Storyboard fadePopupStoryBoard;
        private DispatcherTimer fadeTimer;
        private int fadeTimerTickCount;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Jalnetro.ReadAndWrite.UI.RWPopup" /> class.
        /// </summary>
        public RWPopup()
        {
            Opened += RWPopup_Opened;
            Closed += RWPopup_Closed;
            fadePopupStoryBoard = CreateFadeStoryBoard();
            fadeTimer = CreateFadeTimer();
        }

        private void RWPopup_Closed(object sender, EventArgs e)
        {
            StopFadeTimer();
        }

        private void RWPopup_Opened(object sender, EventArgs e)
        {
            StartFadeTimer();
        }

        private DispatcherTimer CreateFadeTimer()
        {
            DispatcherTimer timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(1);
            timer.Tick += FadeTimer_Tick;
            return timer;
        }

        private void StartFadeTimer()
        {
            fadeTimer.Start();
        }

        private void StopFadeTimer()
        {
            fadeTimer.Stop();
            // Zeroing the count makes the next opening wait the full three ticks before fading.
            fadeTimerTickCount = 0;
            IsOpen = false;
            ResetAnimation();
        }

        private void FadeTimer_Tick(object sender, EventArgs e)
        {
            fadeTimerTickCount++;

            // Tick 3 comes about three seconds after opening, so the fade ends near five seconds;
            // tick 6 closes the popup about a second later, while it is already transparent.
            if (fadeTimerTickCount == 3)
            {
                fadePopupStoryBoard.Begin(this);
            }

            if (fadeTimerTickCount == 6)
            {
                StopFadeTimer();
            }
        }

        private Storyboard CreateFadeStoryBoard()
        {
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.From = 1;
            doubleAnimation.To = 0;
            doubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(2));


            Storyboard storyboard = new Storyboard();
            storyboard.Children.Add(doubleAnimation);

            Storyboard.SetTarget(doubleAnimation, this);
            Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Window.OpacityProperty));

            return storyboard;
        }

        private void FadePopup()
        {
            fadePopupStoryBoard.Begin(this);
        }

        private void ResetAnimation()
        {
            // After it ends, the fade holds opacity at 0 and overrides local values, so it is
            // removed and other opacity animations are cleared before Opacity is set back to 1.
            fadePopupStoryBoard.Remove(this);
            this.BeginAnimation(Window.OpacityProperty, null);
            this.Opacity = 1;
        }
    }
}
