/*
 * Binds scanner page-feed options (countdown, duplex, ADF and the countdown interval) straight to
 * IScanningSettings while keeping the modes consistent. Turning countdown on switches ADF and
 * duplex off; turning duplex on switches ADF on and countdown off; turning ADF on switches
 * countdown off. Each setter raises a notification for every property it touches.
 */
using Jalnetro.ReadAndWrite.RW8;
using Jalnetro.ReadAndWrite.UI;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class PageCountSettingsViewModel : ObservableObject
    {
        private IScanningSettings _scanningSettings;

        public PageCountSettingsViewModel(IScanningSettings scanningSettings)
        {
            _scanningSettings = scanningSettings;
        }

        public bool Countdown
        {
            get { return _scanningSettings.Countdown; }
            set
            {
                if(_scanningSettings.Countdown != value)
                {
                    _scanningSettings.Countdown = value;

                    RaisePropertyChangedEvent("Countdown");

                    // Only switching countdown on affects the other modes; switching it off leaves
                    // ADF and duplex as they are.
                    if (value == true)
                    {
                        _scanningSettings.ADF = !value;
                        RaisePropertyChangedEvent("ADF");

                        _scanningSettings.Duplex = !value;
                        RaisePropertyChangedEvent("Duplex");
                    }
                }
            }
        }

        public bool Duplex
        {
            get { return _scanningSettings.Duplex; }
            set
            {
                if (_scanningSettings.Duplex != value)
                {
                    _scanningSettings.Duplex = value;

                    RaisePropertyChangedEvent("Duplex");
                }

                // Runs even when Duplex was already true, so setting true again still forces ADF
                // on and countdown off.
                if (value == true)
                {
                    _scanningSettings.ADF = value;
                    _scanningSettings.Countdown = !value;

                    RaisePropertyChangedEvent("ADF");
                    RaisePropertyChangedEvent("Countdown");
                }
            }
        }
        public bool ADF
        {
            get { return _scanningSettings.ADF; }
            set
            {
                if (_scanningSettings.ADF != value)
                {
                    _scanningSettings.ADF = value;

                    RaisePropertyChangedEvent("ADF");

                    // Only switching ADF on clears countdown; switching it off leaves duplex
                    // unchanged.
                    if (value == true)
                    {
                        _scanningSettings.Countdown = !value;
                        RaisePropertyChangedEvent("Countdown");
                    }
                }
            }
        }

        public int CountdownInterval
        {
            get { return _scanningSettings.CountdownInterval; }
            set
            {
                if (_scanningSettings.CountdownInterval != value)
                {
                    _scanningSettings.CountdownInterval = value;
                    RaisePropertyChangedEvent("CountdownInterval");
                }
            }
        }
    }
}
