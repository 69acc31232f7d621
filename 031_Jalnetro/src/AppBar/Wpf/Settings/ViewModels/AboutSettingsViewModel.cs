/*
 * Builds the state behind an About settings page: the version read from Update.ini, the licence
 * expiry date, product-code entry, user email, sign-in/out text and several Visibility flags that
 * the view binds to. The constructor fills everything in a fixed order, and each step loads its
 * own fresh RWLicence rather than sharing one. Product-code validation and sign-in/out run later
 * through two Prism commands and rewrite the message, support link, email and command text. Almost
 * every setter raises a change notification by property name, and a culture change re-raises all
 * of them so localized text is re-read.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using CommonControls;
using Prism.Commands;
using RW8;
using Jalnetro.ReadAndWrite.Licensing;
using Jalnetro.ReadAndWrite.UI;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class AboutSettingsViewModel : ObservableObject
    {
        private IApplicationSettings applicationSettings;

        private IResources resources;

        /// <summary>
        /// Appended to a localized failure message in OnValidateProductCodeClick; SupportURL then
        /// carries the matching link.
        /// </summary>
        private const string SupportMessage = ". For more details on this visit our support site at: ";

        /// <summary>
        /// Prefix for a per-error support link; the underscore form of the failure message is
        /// appended to it as the anchor.
        /// </summary>
        private const string SupportArticle = "https://support.example/help/activationfaqs#";

        /// <summary>
        /// This initial value survives only if SetVersionNumber throws, because a missing file or
        /// key still writes the empty default into RWVersion.
        /// </summary>
        private string _RWVersion = "12.0.1";

        /// <summary>
        /// ExpiryDate has no setter, so views see a new value here only after a later change
        /// notification.
        /// </summary>
        private DateTime _ExpiryDate = DateTime.Now;

        private string _ProductCode = string.Empty;

        private string _EmailAddress = string.Empty;

        private string _UnencryptedProductCode = string.Empty;

        private Visibility _ShowProductCodeMessage = Visibility.Collapsed;

        private string _ProductCodeMessage = string.Empty;

        private string _CommandText = string.Empty;

        private string _SupportURL = "https://support.example";

        private Visibility _ExpiryDateControl = Visibility.Collapsed;

        /// <summary>
        /// Unlike the fields around it, this one and _RespondusMode have no initializer, so they
        /// start at Visibility's default value, Visible.
        /// </summary>
        private Visibility _ProductCodeControl;

        private Visibility _EmailAddressControl = Visibility.Collapsed;

        private Visibility _UnencryptedProductCodeControl = Visibility.Collapsed;

        private Visibility _ArabicImageControl = Visibility.Collapsed;

        private Visibility _MSIUpdaterControl = Visibility.Collapsed;

        private Visibility _RespondusMode;

        Prism.Commands.DelegateCommand signInOutCommand;

        /// <summary>
        /// Win32 INI reader: copies the value of key in section into retVal, or def when the file
        /// or key is absent, truncating to size characters.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal,
            int size, string filePath);


        public AboutSettingsViewModel(IApplicationSettings applicationSettings, IResources resources)
        {
            this.applicationSettings = applicationSettings;
            this.resources = resources;

            // A culture change can alter every localized string the page shows, so the handler
            // refreshes all bindings at once.
            resources.CultureChanged += Resources_CultureChanged;

            ValidateProductCodeCommand = new DelegateCommand<object>(OnValidateProductCodeClick);
            signInOutCommand = new Prism.Commands.DelegateCommand(OnSignInOut);

            SetVersionNumber();

            // Order matters here: ShowExpiryDateIfNecessary may collapse ProductCodeControl, but
            // ShowProductCode and later ShowUserInformation re-decide it, so the last call wins.
            ShowExpiryDate();
            ShowProductCode();
            ShowMSIUpdater();
            ShowArabicImageMessage();

            // Must run after ShowMSIUpdater and ShowArabicImageMessage, because it overrides the
            // Visibility they just set.
            CheckIfRespondusLockDownBrowserMode();

            ShowUserInformation();
        }

        private void ShowArabicImageMessage()
        {
            // Looks for an AR folder beside the executable; when it is absent the flag keeps its
            // Collapsed default.
            if (Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\AR"))
            {
                ArabicImageControl = Visibility.Visible;
            }
        }

        private void CheckIfRespondusLockDownBrowserMode()
        {
            // Hides the updater, the Arabic image and RespondusMode together, whatever the earlier
            // steps decided.
            if (ApplicationSettings.Instance.AppBar.LockDownMode)
            {
                RespondusMode = Visibility.Collapsed;
                MSIUpdaterControl = Visibility.Collapsed;
                ArabicImageControl = Visibility.Collapsed;
            }
        }

        private void ShowMSIUpdater()
        {
            // The downloader is not shown on mobile or for Workplace users.
            if (!Licence.GetInstance().Mobile && !UpdateIniFile.IsWorkplaceProduct())
            {
                // Decision table: AutoUpdates non-zero hides the updater; AutoUpdates 0 on a
                // non-perpetual licence shows it; AutoUpdates 0 with Perpetual 1 shows it only
                // while the licence is not expired. On mobile or a Workplace product nothing is
                // set and the flag stays Collapsed.
                RWLicence current = new RWLicence();
                current.Load();

                if (current.AutoUpdates == 0)
                {
                    if (current.Perpetual == 1)
                    {
                        if (IsLicenceExpired(current))
                        {
                            MSIUpdaterControl = Visibility.Collapsed;
                        }
                        else
                        {
                            MSIUpdaterControl = Visibility.Visible;
                        }
                    }
                    else
                    {
                        MSIUpdaterControl = Visibility.Visible;
                    }
                }
                else
                {
                    MSIUpdaterControl = Visibility.Collapsed;
                }
            }
        }

        private bool IsLicenceExpired(RWLicence licence)
        {
            bool licenceExpired = false;

            try
            {
                // An expiry exactly equal to the last login counts as expired, because the
                // comparison includes equality. Any exception leaves the result false, so the
                // updater is shown.
                licenceExpired = DateTime.Compare(licence.LastLogin, licence.ExpiryDate) >= 0;
            }
            catch (Exception exc)
            {
                Trace.WriteLine("Error in method: " + exc.Message);
            }

            return licenceExpired;
        }

        private void Resources_CultureChanged(object sender, EventArgs e)
        {
            // A null property name is used here as a single notification for every bound property.
            RaisePropertyChangedEvent(null);
        }

        /// <summary>
        /// Runs only for a non-null code of exactly 8 characters, so "ABCD1234" proceeds while a 7-
        /// or 9-character entry is silently ignored.
        /// </summary>
        private void OnValidateProductCodeClick(object obj)
        {
            if (ProductCode == null)
            {
                return;
            }

            if (ProductCode.Length != 8)
            {
                return;
            }

            // These are reset before the licence checks, so even the early returns below leave the
            // previous message and link cleared.
            SupportURL = string.Empty;

            ShowProductCodeMessage = Visibility.Collapsed;

            RWLicence licence = new RWLicence();
            licence.Load();

            // Nothing happens without a stored email, and a licence that already holds a product
            // code also stops here.
            if (!string.IsNullOrEmpty(licence.UnEncryptedEmail))
            {
                ProviderType providerType = licence.ProviderType;

                if (!string.IsNullOrEmpty(licence.ProductCode))
                {
                    return;
                }

                // The result is stored through the setter, and every later read goes through the
                // getter, which may swap it for its localized text.
                ProductCodeMessage = Activation.ValidateProductCode(licence.UnEncryptedEmail, providerType, ProductCode,
                    licence.Username);

                // Success is recognised only by the word "thanks" in the message, compared
                // case-insensitively.
                if (ProductCodeMessage.ToLower().Contains("thanks"))
                {
                    //Add the user details to the workplace correspondence list
                    RWLicence rwLicence = new RWLicence();
                    // Loaded afresh after validation, unlike licence, which was loaded before it;
                    // the Market and Single_Licence_Type checks read this copy.
                    rwLicence.Load();

                    if (rwLicence.Market == MarketPlace.Workplace)
                    {
                        WorkPlaceUserDetailsSender wPUDetailsSender = new WorkPlaceUserDetailsSender();
                        wPUDetailsSender.PostWorkplaceUserDetailsToSugar(rwLicence.Username,
                            rwLicence.UnEncryptedEmail, ProductCode,
                            Licence.GetInstance().LocaleFromLocaleFolder);
                    }

                    // The LicenceType check uses the licence loaded before validation, while the
                    // free single-licence check uses the fresh copy.
                    if (licence.LicenceType == LicenceType.Single && rwLicence.Single_Licence_Type == SingleLicenceType.Free)
                    {
                        ApplicationSettings.Instance.Spelling.CheckItInDocument = false;
                    }

                    // Hides the entry box and may reveal the expiry date. The null-name refresh is
                    // what makes ExpiryDate re-read, since ShowExpiryDateIfNecessary writes its
                    // field directly.
                    ProductCodeControl = Visibility.Collapsed;
                    ShowExpiryDate();
                    RaisePropertyChangedEvent(null);
                    return;
                }

                // The failure text becomes a resource key and a link anchor. For example, "Invalid
                // product code" becomes Invalid_product_code, and the link becomes SupportArticle
                // followed by that key.
                string productCodeMessageSupport = ProductCodeMessage.Replace(" ", "_");

                ProductCodeMessage = resources.GetLocalizedValue(productCodeMessageSupport);

                // When no resource exists for that key, a generic message and a fixed support link
                // are used instead of the per-error article.
                if (string.IsNullOrEmpty(ProductCodeMessage))
                {
                    ProductCodeMessage = resources.GetLocalizedValue("SupportActivationMessageNoURL");
                    SupportURL = "https://support.example/help/urls-for-whitelisting-products";
                }
                else
                {
                    SupportURL = SupportArticle + productCodeMessageSupport;
                    ProductCodeMessage += SupportMessage;
                }
                
                // Shown only on failure; the success branch returns before reaching this line.
                ShowProductCodeMessage = Visibility.Visible;
            }
        }

        public ICommand ValidateProductCodeCommand { get; set; }

        public bool AutomaticUpdates
        {
            get
            {
                return applicationSettings.AutoCheckForUpdates;
            }
            set
            {
                // Writes straight to the injected settings and notifies only when the value
                // actually changes.
                if (applicationSettings.AutoCheckForUpdates != value)
                {
                    applicationSettings.AutoCheckForUpdates = value;
                    RaisePropertyChangedEvent(nameof(AutomaticUpdates));
                }
            }
        }

        public string RWVersion
        {
            get
            {
                return _RWVersion;
            }
            set
            {
                _RWVersion = value;
                RaisePropertyChangedEvent("RWVersion");
            }
        }

        public string ExpiryDate
        {
            get
            {
                // Formatted with the current culture's long date pattern on every read.
                return _ExpiryDate.ToLongDateString();
            }
        }

        public string ProductCode
        {
            get
            {
                return _ProductCode;
            }
            set
            {
                _ProductCode = value;
                RaisePropertyChangedEvent("ProductCode");
            }
        }

        public string EmailAddress
        {
            get
            {
                return _EmailAddress;
            }

            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    IRWLicenceInfo rwLicenceInfo = RWLicence.GetCurrentLicence();

                    if (rwLicenceInfo != null)
                    {
                        if (!string.IsNullOrEmpty(rwLicenceInfo.Email))
                        {
                            System.Net.Mail.MailAddress mailAddress =
                                new System.Net.Mail.MailAddress(rwLicenceInfo.Email);
                            string host = mailAddress.Host;

                            _EmailAddress = "anonymous@" + host;
                        }
                    }
                }
                else
                {
                    _EmailAddress = value;
                }

                RaisePropertyChangedEvent("EmailAddress");
            }
        }

        public string UnencryptedProductCode
        {
            get
            {
                return _UnencryptedProductCode;
            }
            set
            {
                _UnencryptedProductCode = value;
                RaisePropertyChangedEvent("UnencryptedProductCode");
            }
        }

        public string ProductCodeMessage
        {
            get
            {
                // The stored text is first treated as a resource key; if no localized value
                // exists, the raw text is returned, so free-form messages pass through unchanged.
                string localizedString = resources.GetLocalizedValue(_ProductCodeMessage);

                if (string.IsNullOrEmpty(localizedString))
                {
                    return _ProductCodeMessage;
                }

                return localizedString;
            }
            set
            {
                _ProductCodeMessage = value;
                RaisePropertyChangedEvent("ProductCodeMessage");
            }
        }

        public Visibility ShowProductCodeMessage
        {
            get
            {
                return _ShowProductCodeMessage;
            }
            set
            {
                _ShowProductCodeMessage = value;
                RaisePropertyChangedEvent("ShowProductCodeMessage");
            }
        }

        public string SupportURL
        {
            get
            {
                return _SupportURL;
            }
            set
            {
                _SupportURL = value;
                RaisePropertyChangedEvent("SupportURL");
            }
        }

        public string CommandText
        {
            get
            {
                return _CommandText;
            }
            set
            {
                _CommandText = value;
                RaisePropertyChangedEvent("CommandText");
            }
        }

        public Visibility ExpiryDateControl
        {
            get
            {
                return _ExpiryDateControl;
            }
            set
            {
                _ExpiryDateControl = value;
                RaisePropertyChangedEvent("ExpiryDateControl");
            }
        }

        public Visibility ProductCodeControl
        {
            get
            {
                return _ProductCodeControl;
            }
            set
            {
                _ProductCodeControl = value;
                RaisePropertyChangedEvent("ProductCodeControl");
            }
        }

        public Visibility EmailAddressControl
        {
            get
            {
                return _EmailAddressControl;
            }
            set
            {
                _EmailAddressControl = value;
                RaisePropertyChangedEvent("EmailAddressControl");
            }
        }

        public Visibility UnencryptedProductCodeControl
        {
            get
            {
                return _UnencryptedProductCodeControl;
            }
            set
            {
                _UnencryptedProductCodeControl = value;
                RaisePropertyChangedEvent("UnencryptedProductCodeControl");
            }
        }

        public Visibility ArabicImageControl
        {
            get
            {
                return _ArabicImageControl;
            }
            set
            {
                _ArabicImageControl = value;
                RaisePropertyChangedEvent("ArabicImageControl");
            }
        }

        public Visibility MSIUpdaterControl
        {
            get
            {
                return _MSIUpdaterControl;
            }
            set
            {
                _MSIUpdaterControl = value;
                RaisePropertyChangedEvent("MSIUpdaterControl");
            }
        }

        public Visibility RespondusMode
        {
            get
            {
                return _RespondusMode;
            }
            set
            {
                _RespondusMode = value;
                RaisePropertyChangedEvent("RespondusMode");
            }
        }

        private void SetVersionNumber()
        {
            try
            {
                StringBuilder version = new StringBuilder(255);
                // Reads the Version key of the PRODUCTINFO section from Update.ini beside the
                // executable, with a 255-character buffer.
                GetPrivateProfileString("PRODUCTINFO", "Version", "", version, 255,
                    System.Windows.Forms.Application.StartupPath + "\\Update.ini");

                RWVersion = version.ToString();
            }
            catch (Exception exc)
            {
                Trace.WriteLine("Error in method: " + exc.ToString());
            }
        }

        private void ShowExpiryDate()
        {
            try
            {
                // Both branches do the same thing. The expiry date is considered only when the
                // licence file check passes or an activation file exists.
                if (Activation.LicenceFileCheck())
                {
                    ShowExpiryDateIfNecessary();
                }
                else if (File.Exists(Licence.ActivationFilePath))
                {
                    ShowExpiryDateIfNecessary();
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine("Error in method: " + exc.ToString());
            }
        }

        public void ShowExpiryDateIfNecessary()
        {
            try
            {
                // Shown only for licences that are not Single, not trial and not perpetual, and in
                // that case the product-code box is also hidden.
                RWLicence current = new RWLicence();
                current.Load();

                //We don't want to show the expiry date if it is a free, trial or perpetual license
                if (current.LicenceType != LicenceType.Single && !current.Trial && current.Perpetual != 1)
                {
                    //to create an instance...
                    var licence = Licence.GetInstance();

                    // Writes the field, not a property, so no notification is raised here.
                    _ExpiryDate = current.ExpiryDate;
                    ExpiryDateControl = Visibility.Visible;
                    ProductCodeControl = Visibility.Collapsed;
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine("Error in method: " + exc.ToString());
            }
        }

        /// <summary>
        /// Same as the parameterless overload, except the caller's flag, not the licence's
        /// single-licence type, decides whether the email and sign-out text appear.
        /// </summary>
        public void ShowUserInformation(bool workplaceToolbar)
        {
            try
            {
                    // Outside Marketplace.All the email is always hidden.
                    if (ApplicationSettings.Instance.AppBar.Market == AppBarSettings.Marketplace.All)
                    {
                        RWLicence current = new RWLicence();
                        current.Load();

                        if (workplaceToolbar)
                        {
                            EmailAddress = current.UnEncryptedEmail;
                            UnencryptedProductCode = current.UnEncryptedProductCode;
                            EmailAddressControl = Visibility.Visible;
                            CommandText = resources.GetLocalizedValue("ToolbarSignOut");

                            if (!string.IsNullOrEmpty(UnencryptedProductCode))
                                UnencryptedProductCodeControl = Visibility.Visible;
                        }
                        else
                        {
                            EmailAddressControl = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        EmailAddressControl = Visibility.Collapsed;
                    }
                    // Re-evaluates product-code visibility after the user details are set.
                    ShowProductCode();
            }
            catch (Exception exc)
            {
                Trace.WriteLine("Error in method: " + exc.ToString());
            }
        }

        public void ShowUserInformation()
        {
            try
            {
                if (ApplicationSettings.Instance.AppBar.Market == AppBarSettings.Marketplace.All)
                {
                    RWLicence current = new RWLicence();
                    current.Load();

                    // Goes through the EmailAddress setter, so an empty licence email can turn
                    // into the anonymous form.
                    if (current.Single_Licence_Type != SingleLicenceType.workplace)
                    {
                        EmailAddress = current.UnEncryptedEmail;
                        UnencryptedProductCode = current.UnEncryptedProductCode;
                        EmailAddressControl = Visibility.Visible;
                        CommandText = resources.GetLocalizedValue("ToolbarSignOut");

                        // Only ever switched on here; nothing in this class collapses it again.
                        if (!string.IsNullOrEmpty(UnencryptedProductCode))
                            UnencryptedProductCodeControl = Visibility.Visible;
                    }
                    else
                    {
                        // Email address and Sign in or out is not displayed for workplace users.
                        EmailAddressControl = Visibility.Collapsed;
                    }
                }
                else
                {
                    EmailAddressControl = Visibility.Collapsed;
                }
                ShowProductCode();
            }
            catch (Exception exc)
            {
                Trace.WriteLine("Error in method: " + exc.ToString());
            }
        }

        private void ShowProductCode()
        {
            var filePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                           "\\Jalnetro\\ReadAndWrite\\";

            // A Setup.ini in the common application data folder hides product-code entry outright;
            // otherwise the box appears only when the licence has no encrypted or plain product
            // code and is not a TakeHomeUser.
            if (File.Exists(Path.Combine(filePath, "Setup.ini")))
            {
                ProductCodeControl = Visibility.Collapsed;
            }
            else
            {
                RWLicence current = new RWLicence();

                current.Load();

                if (!string.IsNullOrEmpty(current.ProductCode) || !string.IsNullOrEmpty(current.UnEncryptedProductCode) || current.TakeHomeUser)
                {
                    ProductCodeControl = Visibility.Collapsed;
                }
                else
                {
                    ProductCodeControl = Visibility.Visible;
                }
            }
        }

        public ICommand SignInOut
        {
            get { return signInOutCommand; }
        }

        /// <summary>
        /// A non-empty EmailAddress is taken to mean signed in, so the same command toggles between
        /// sign-out and the login page.
        /// </summary>
        private void OnSignInOut()
        {
            //Do we already have an email address
            if (!string.IsNullOrEmpty(EmailAddress))
            {
                Activation.AboutSignInOut();

                // The setter turns an empty value into the anonymous address when the licence
                // still holds an email, so EmailAddress may not end up empty after sign-out.
                EmailAddress = string.Empty;
                CommandText = resources.GetLocalizedValue("ToolbarSignIn");

                return;
            }

            //User is signing in
            Activation.ShowLoginPage();

            // The text switches to sign-out as soon as the login page is shown; nothing here
            // checks whether the login succeeded.
            CommandText = resources.GetLocalizedValue("ToolbarSignOut");
        }
    }
}
