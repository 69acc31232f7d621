/*
 * Holds the bindable state of one toolbar button. Only Visible raises PropertyChanged; the other
 * values are plain auto-properties, so bindings will not see later changes to them.
 * FeatureSetEnabled drives Visible whenever it changes.
 */
using System;
using System.ComponentModel;
using THControls;

namespace Jalnetro.AppBar.Wpf
{
    public class ToolBarButtonDataContext : IToolBarButtonDataContext, INotifyPropertyChanged
    {
        private bool featureSetEnabled;
        private bool visible;

        public ToolBarButtonDataContext() {
            // Both fields start false, so this also flips Visible to true; no handler can be
            // attached yet, so that notification goes unheard.
            this.FeatureSetEnabled = true;
        }

        public bool FeatureSetEnabled
        {
            get { return featureSetEnabled; }
            set
            {
                if (value != featureSetEnabled)
                {
                    featureSetEnabled = value;
                    // Runs only on a real change: with FeatureSetEnabled already true and Visible
                    // set false directly, setting FeatureSetEnabled true again leaves the button
                    // hidden.
                    this.Visible = featureSetEnabled;
                }
            }
        }
    
        public string AccessKey
        {
            get;
            set;
        }

        public string ButtonTag
        {
            get;
            set;
        }

        public bool Viewable
        {
            get;
            set;
        }

        public string TextDescription
        {
            get;
            set;
        }

        public bool ToggleButton
        {
            get;
            set;
        }

        public bool Toggled
        {
            get;
            set;
        }

        public int Left
        {
            get;
            set;
        }

        public int Top
        {
            get;
            set;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #region IToolBarButtonDataContext Members

        public bool Visible
        {
            get
            {
                return visible;
            }
            set
            {
                if (value != visible)
                {
                    visible = value;
                    // The string must match the property name exactly or bound views will ignore
                    // the notification.
                    NotifyPropertyChanged("Visible");
                }
            }
        }

        #endregion
    }
}
