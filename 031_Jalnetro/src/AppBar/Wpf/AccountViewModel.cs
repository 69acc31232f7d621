/*
 * Holds the account state behind the app bar's account UI: the e-mail shown, the sign-in flag,
 * localized sign-in/out captions, the provider text style and whether a product-code entry is
 * offered. The constructor subscribes to the account details and to culture changes, and each of
 * those events funnels into SetSignInDetails, which rebuilds every displayed value. Setting
 * IsSignedIn updates IsSignedOut, the command caption and ShowEmailAddress. Sign-out, login and
 * licence checks are handed to the activation service. Product-code entry is offered unless the
 * stored licence is a school trial, and is hidden again once a code is accepted.
 */
#region

using CommonControls;
using Prism.Commands;
using Prism.Mvvm;
using ReadAndWriteWpf;
using System;
using System.ComponentModel;
using System.Net.Mail;
using System.Windows;
using System.Windows.Input;
using Jalnetro.AppBar.Wpf.Helpers;
using Jalnetro.ReadAndWrite.Licensing;

#endregion

namespace Jalnetro.AppBar.Wpf
{
    public class AccountViewModel : BindableBase
    {
        private bool isOpen;
        private string emailAddress = "";
        private bool isSignedIn;
        private bool showEmailAddress;
        private bool showProductCode;
        private string productCode = string.Empty;
        private DelegateCommand signInOutCommand;
        private DelegateCommand showSignInOutDetailsCommand;
        private DelegateCommand productCodeCommand;

        private string commandText = "";
        private string signInOutCommandText = "";
        /// <summary>
        /// Starts as the signed-out icon name; nothing in this class assigns it after this
        /// initializer.
        /// </summary>
        private string iconResourceName = "PersonSignedOut";

        /// <summary>
        /// Source of the e-mail address, the SignedInIndicator flag and the Provider name that
        /// SetSignInDetails reads.
        /// </summary>
        private IAccountDetails emailIndicator;
        private IApplicationActivation applicationActivation;
        private IResources resources;

        private Style providerStyle;

        public AccountViewModel(IAccountDetails emailIndicator, IApplicationActivation applicationActivation, IResources resources)
        {
            this.resources = resources;
            this.applicationActivation = applicationActivation;
            this.emailIndicator = emailIndicator;
            this.emailIndicator.PropertyChanged += SignInIndicator_PropertyChanged;
            resources.CultureChanged += Resources_CultureChanged;
            // Fills every displayed value once here; later refreshes come only from the two
            // handlers subscribed above.
            SetSignInDetails();

            signInOutCommand = new DelegateCommand(OnSignInOut);
            showSignInOutDetailsCommand = new DelegateCommand(OnShowSignInOutDetails);
            productCodeCommand = new DelegateCommand(OnValidateProductCode);

            RWLicence lic = new RWLicence();
            lic.Load();
            // Every licence type except SchoolTrial starts with the product-code entry shown.
            if(lic.LicenceType != LicenceType.SchoolTrial)
            {
                ShowProductCode = true;
            }
            else
            {
                ShowProductCode = false;
            }

        }

        public bool IsOpen
        {
            get { return isOpen; }
            set { SetProperty(ref isOpen, value); }
        }

        public string EmailAddress
        {
            get { return emailAddress; }
            set { SetProperty(ref emailAddress, value); }
        }

        public String ProductCode
        {
            get { return productCode; }
            set { SetProperty(ref productCode, value); }
        }

        public string SignInOutCommandText
        {
            get { return signInOutCommandText; }
            set { SetProperty(ref signInOutCommandText, value); }
        }

        public bool IsSignedIn
        {
            get { return isSignedIn; }
            // The statements after SetProperty run on every set, even when the value is unchanged,
            // so setting the same flag again still refreshes IsSignedOut, CommandText and
            // ShowEmailAddress.
            set { SetProperty(ref isSignedIn, value);
                OnPropertyChanged("IsSignedOut");
                SetCommandText();
                // Reads EmailAddress, which is why SetSignInDetails assigns the address before it
                // assigns the sign-in flag.
                ShowEmailAddress = IsSignedIn && !String.IsNullOrEmpty(EmailAddress);
            }
        }

        private void SetCommandText()
        {
            CommandText = isSignedIn ? resources.GetLocalizedValue("ToolbarSignOut") : resources.GetLocalizedValue("ToolbarSignIn");
        }

        /// <summary>
        /// Has no backing field and is announced only from the IsSignedIn setter, so a change to
        /// lockdown mode shows in bindings only after IsSignedIn is next set.
        /// </summary>
        public bool IsSignedOut
        {
            get {
                // Hide sign in option when in lockdown
                if (ApplicationSettings.Instance.AppBar.LockDownMode)
                {
                    return false;
                }
                return !isSignedIn;
            }
        }

        public ICommand ValidateProductCode
        {
            get { return productCodeCommand; }
        }

        private void OnValidateProductCode()
        {
            // A null code, or any length other than 8 such as the 7-character "ABC1234", returns
            // silently and leaves the entry visible.
            if(ProductCode == null)
            {
                return;
            }

            if(ProductCode.Length != 8)
            {
                return;
            }

            // The licence is loaded fresh on each attempt and supplies the e-mail, provider type
            // and username sent with the code.
            RWLicence lic = new RWLicence();
            lic.Load();
            ProviderType pType = lic.ProviderType;

            // As on the About page, a reply holding "thanks" means the code was accepted.
            if (Activation.ValidateProductCode(lic.UnEncryptedEmail, pType, ProductCode, lic.Username).ToLower().Contains("thanks"))
            {
                // Any reply without "thanks" in any casing leaves the entry shown so the user can
                // try again.
                ShowProductCode = false;
            }
        }

        public bool ShowEmailAddress
        {
            get { return showEmailAddress; }
            set { SetProperty(ref showEmailAddress, value); }
        }


        public bool ShowProductCode
        {
            get { return showProductCode; }
            set { SetProperty(ref showProductCode, value); }
        }

        public string CommandText
        {
            get { return commandText; }
            set { SetProperty(ref commandText, value); }
        }

        public string IconResourceName
        {
            get { return iconResourceName; }
            set { SetProperty(ref iconResourceName, value); }
        }

        public Style ProviderStyle
        {
            get { return providerStyle; }
            set { SetProperty(ref providerStyle, value); }
        }

        public ICommand SignInOut
        {
            get { return signInOutCommand; }
        }

        public ICommand ShowSignInOutDetails
        {
            get { return showSignInOutDetailsCommand; }
        }

        private void OnSignInOut()
        {
            // Only a signed-in user is acted on; while signed out this command does nothing.
            if(IsSignedIn)
            { 
                applicationActivation.SignOut();
                // Closing the details flyout after sign-out; the sign-in flag itself is refreshed
                // later through the account-details PropertyChanged event.
                IsOpen = false;
            }
        }

        public void ShowLoginPage()
        {
            applicationActivation.SignOut();
            //sign out informs applicationActivation. So this triggers the login scenario.
            applicationActivation.LaunchEmailAuthentication();
        }

        private void OnShowSignInOutDetails()
        {
            if(IsSignedIn)
            {
                IsOpen = true;
            }
            else
            {
                //check license if the account is not signed in - e.g. when the AppBar is starting.
                applicationActivation.CheckLicensing();

            }

            // Runs after the branch above, so a reseller licence launches e-mail authentication
            // whether or not the user is signed in.
            RWLicence lic = new RWLicence();
            lic.Load();
            if(lic.Reseller)
            {
                applicationActivation.LaunchEmailAuthentication();
            }
        }

        private void Resources_CultureChanged(object sender, EventArgs e)
        {
            SetSignInDetails();
        }

        private void SignInIndicator_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SignedInIndicator" || e.PropertyName == "Provider")
            {
                SetSignInDetails();
            }
        }

        private void SetSignInDetails()
        {
            if (String.IsNullOrEmpty(emailIndicator.EmailAddress))
            {
                // Show license details if email details not available
                var currentLicence = RWLicence.GetCurrentLicence();
                if (currentLicence != null && !string.IsNullOrEmpty(currentLicence.Email))
                {
                    MailAddress adr = new MailAddress(currentLicence.Email);
                    string host = adr.Host;
                    EmailAddress = "anonymous@" + host;
                }
            }
            else
            {
                EmailAddress = emailIndicator.EmailAddress;
            }
            // Assigned after EmailAddress because this setter derives ShowEmailAddress from the
            // address.
            IsSignedIn = emailIndicator.SignedInIndicator;
            SetSignOutCommandText();
            ProviderStyle = GetProviderStyle();
        }

        private void SetSignOutCommandText()
        {
            // Holds the same two localized strings as CommandText; this one is refreshed only from
            // SetSignInDetails, so a culture change reaches both.
            SignInOutCommandText = IsSignedIn ? resources.GetLocalizedValue("ToolbarSignOut") : resources.GetLocalizedValue("ToolbarSignIn");
        }

        private Style GetProviderStyle()
        {
            // A provider of "Google" looks up "googleProviderTextBlockStyle"; when no such
            // resource exists the style becomes null.
            var styleResourceName = emailIndicator.Provider.ToLower() + "ProviderTextBlockStyle";
            var resource = Application.Current.TryFindResource(styleResourceName);
            if (resource != null)
            {
                return (Style)resource;
            }
            return null;
        }
    }
}
