using AutoCorrect.Core.Logging;
using AutoCorrect.Resources;
using AutoCorrect.UI.Commands;
using AutoCorrect.Windows.InputHandling;
using GlobalAutoCorrect.Core.UserSettings;
using MVVM;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace AutoCorrect.UI.ViewModels.Settings
{
    /// <summary>
    /// View model for the shortcut settings screen: each hotkey is shown as an editable listing and
    /// stored only once its new combination passes both checks.
    /// </summary>
    public class ShortcutsViewModel : ViewModel
    {
        private readonly IRegisterHotKeyActions hotkeyHandler;
        private readonly IUserSettingsRepository userSettingsRepository;

        /// <summary>
        /// HotKeys that are saved in the user database.
        /// </summary>
        public UserHotKeys PersistentHotKeyBindings
        {
            get
            {
                return this.persistentHotKeyBindings;
            }
        }
        private UserHotKeys persistentHotKeyBindings;

        /// <summary>
        /// List of the hotkeys
        /// </summary>
        private List<HotKey> hotkeys;

        public ObservableCollection<HotKeyListing> HotKeyList
        {
            get { return this.hotkeyList; }
            set
            {
                this.hotkeyList = value;
                this.OnPropertyChanged("HotKeyList");
            }
        }
        ObservableCollection<HotKeyListing> hotkeyList;

        private readonly DelegateCommand resetCommand;
        public ICommand ResetCommand
        {
            get
            {
                return this.resetCommand;
            }
        }

        /// <summary>
        /// Leaves every dependency unset, so the listings and the reset command are never built
        /// through this constructor.
        /// </summary>
        public ShortcutsViewModel()
        {
        }

        public ShortcutsViewModel(IRegisterHotKeyActions hotkeyHandler, IUserSettingsRepository userSettingsRepository)
        {
            if (hotkeyHandler == null)
            {
                throw new ArgumentNullException("hotkeyHandler");
            }
            if (userSettingsRepository == null)
            {
                throw new ArgumentNullException("userSettingsRepository");
            }

            this.hotkeyHandler = hotkeyHandler;
            this.userSettingsRepository = userSettingsRepository;

            // The listings must exist before the reset command can run, since resetting reads
            // HotKeyList.
            this.CreateHotKeyListings();

            resetCommand = new DelegateCommand(this.ResetAllHotKeysToDefaults);
        }

        /// <summary>
        /// Creates the hotkeylisting objects for use with the view.
        /// </summary>
        private void CreateHotKeyListings()
        {
            // Retrieve the user hotkeys from the user settings.
            this.userSettingsRepository.TryGet(UserSettingKeys.UserHotKeys, out this.persistentHotKeyBindings);

            // Copied to a list so the loop and the reset work on a fixed snapshot rather than on
            // the handler's live sequence.
            this.hotkeys = this.hotkeyHandler.HotKeys.ToList();
            List<HotKeyListing> hotkeyList = new List<HotKeyListing>();

            foreach (HotKey hk in this.hotkeys)
            {
                // Only the first hotkey with a given FriendlyName gets a listing; later ones with
                // the same name are skipped.
                if (hotkeyList.FindAll(x => x.hotKey.FriendlyName == hk.FriendlyName).Count() == 0)
                {
                    // The listing edits a copy, so changes in the view do not touch the registered
                    // hotkey until validation passes.
                    HotKeyListing hotkeylisting = new HotKeyListing(this.GenerateTemporaryHotKey(hk), hk.Name == HotKeyNames.NewCorrection);
                    hotkeyList.Add(hotkeylisting);

                    // Every edit raises Validate, which runs both checks and stores the
                    // combination only if it passes them.
                    hotkeylisting.Validate += (object sender, HotKeyListingEventArgs args) =>
                    {
                        this.CheckValidation(args);
                    };
                }
            }

            // Transform the list into Observable for data binding.
            this.HotKeyList = new ObservableCollection<HotKeyListing>(hotkeyList);
        }

        // Creates a temporary hotkey that has all the same properties and values as the persistent one.
        // The temporary hotkey is modified by the view and only saved to persistent storage if the user combination is valid.
        private HotKey GenerateTemporaryHotKey(HotKey hk)
        {
            // Fields are copied one by one, so a property later added to HotKey must also be added
            // here or the copy will lose it.
            return new HotKey(hk.Name, hk.Modifier, hk.Key, hk.Disposable, hk.FriendlyName, hk.FriendlyDescription);
        }

        private void CheckValidation(HotKeyListingEventArgs args)
        {
            HotKey hk = args.ChangedHotKey;
            // Listings are matched by Name, while duplicates were filtered by FriendlyName; this
            // relies on each Name having a single listing.
            HotKeyListing hotKeyListing = this.HotKeyList.SingleOrDefault(hkl => hkl.hotKey.Name == hk.Name);
            hotKeyListing.IsFreeCombination = this.IsHotKeyCombinationFree(hk.Modifier, hk.Key, hk.Name);
            hotKeyListing.IsValidCombination = this.IsHotKeyCombinationValid(hk.Modifier, hk.Key);

            // Both flags are set before this check so the view can show why a combination was
            // rejected even when nothing is saved.
            if (hotKeyListing.IsFreeCombination && hotKeyListing.IsValidCombination)
            {
                this.UpdateHotKey(hk);
            }
        }

        /// <summary>
        /// Updates a hotkey with a new set of values in terms of modifier and key.
        /// </summary>
        /// <param name="newHotKey">The hotkey that is to be updated with the new values.</param>
        /// <returns>
        /// Returns a true if the update took place, and false if not.
        /// </returns>
        private bool UpdateHotKey(HotKey newHotKey)
        {
            // Storage is written even when registration fails, so the saved binding can differ
            // from what is actually registered.
            bool updateTookPlace = this.hotkeyHandler.TryRegisterHotKeyKeyBinding(newHotKey.Name, newHotKey.Modifier, newHotKey.Key, newHotKey.FriendlyName, newHotKey.FriendlyDescription);

            UpdateHotKeyStorage(newHotKey);

            return updateTookPlace;
        }

        private void UpdateHotKeyStorage(HotKey newHotKey)
        {
            UserHotKeys userHotKeys;
            if (!this.userSettingsRepository.TryGet(UserSettingKeys.UserHotKeys, out userHotKeys)) userHotKeys = new UserHotKeys();
            // At most one stored binding per hotkey name is kept; SingleOrDefault throws if two
            // already share a name.
            userHotKeys.UserHotKeyList.Remove(userHotKeys.UserHotKeyList.SingleOrDefault(x => x.HotKeyName == newHotKey.Name)); // remove old user binding

            userHotKeys.UserHotKeyList.Add(new UserHotKeyBinding(newHotKey.Name, newHotKey.Modifier, newHotKey.Key));
            this.userSettingsRepository.Set(UserSettingKeys.UserHotKeys, userHotKeys);
            this.persistentHotKeyBindings = userHotKeys;
        }

        /// <summary>
        /// Determines if a key combination is already in use by another hotkey within the app.
        /// </summary>
        /// <param name="modifier">The new modifier</param>
        /// <param name="key">The new key</param>
        /// <param name="name">The hotkey the combination is meant for</param>
        /// <returns>True if the combination on the new key is available, false if not.</returns>
        private bool IsHotKeyCombinationFree(HotKeyModifiers modifier, HotKeyKeys key, HotKeyNames name)
        {
            // Special programming behaviour for no modifier and no key is to disable Hotkey binding. 
            // So the user wants to disable the hotkeys
            if (modifier == HotKeyModifiers.NONE && key == HotKeyKeys.NONE)
            {
                // NONE plus NONE is allowed for any number of hotkeys, since it means "disabled"
                // rather than a real combination.
                return true;
            }

            // Equal hotkey combinations are not possible- so we must make sure all the combinations of all hotkeys are different. If not we return false.
            foreach (HotKeyListing hkl in this.HotKeyList)
            {
                // A hotkey never conflicts with itself, so saving its unchanged combination still
                // counts as free.
                if (hkl.hotKey.Modifier == modifier && hkl.hotKey.Key == key && hkl.hotKey.Name != name)
                {
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// Determines if a key combination of a Hotkey (modifier and key) is valid or not.
        /// Defining globally a function key (key) as a hotkey without using modifier key is allowed, so eg. F2 to write new correction is valid.
        /// Using a regular key such as X  globally as HotKey is NOT allowed without using modifier key, so X as a hotkey is NOT allowed
        /// If a modifier key is combined with a regular key (eg. Windows key + X ) then it is allowed to register a new hotkey.
        /// </summary>
        /// <param name="modifier">The new modifier</param>
        /// <param name="key">The new key</param>
        /// <returns>True if the combination on the new key is valid, false if not.</returns>
        private bool IsHotKeyCombinationValid(HotKeyModifiers modifier, HotKeyKeys key)
        {
            // The key combination will be invalid, if you have not selected a  modifier and have selected a regular key (letter, digit or punctuation) for the combination ,
            // since using a regular key as hotkey invalidates typing using the hotkey. 
            if (modifier == HotKeyModifiers.NONE && !Enum.IsDefined(typeof(HotKeyFunctionKeys), key.ToString()))
            {
                // The key is checked by enum name, so a key counts as a function key only if
                // HotKeyFunctionKeys has a member with exactly the same name.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resets to default all the hotkeys
        /// </summary>
        public void ResetAllHotKeysToDefaults(object obj)
        {

            // Changes go into a copy and the collection is replaced once at the end, so bindings
            // are notified a single time.
            List<HotKeyListing> hkl = this.HotKeyList.ToList();

            foreach (HotKey hk in this.hotkeys)
            {
                // Unknown hotkeys have no default and are left unchanged.
                if (hk.Name != HotKeyNames.Unknown)
                {
                    HotKey resetHK = this.CreateDefaultHotKey(hk);
                    HotKeyListing hotKeyListing = new HotKeyListing(resetHK, false);
                    if (UpdateHotKey(resetHK))
                    {
                        // The existing listing is updated in place, so the freshly created listing
                        // above is discarded whenever registration succeeds.
                        hotKeyListing = this.HotKeyList.SingleOrDefault(x => x.hotKey.Name == resetHK.Name);
                        hotKeyListing.NewKey = resetHK.Key;
                        hotKeyListing.NewModifier = resetHK.Modifier;
                        int index = hkl.IndexOf(this.HotKeyList.SingleOrDefault(x => x.hotKey.Name == resetHK.Name));
                        hkl[index] = hotKeyListing;
                    }

                }
            }

            // Each time we display the hotkeys, create a new Observable
            this.HotKeyList = new ObservableCollection<HotKeyListing>(hkl);
        }

        /// <summary>
        /// Creates the hotkeys used in 'ResetAllHotKeysToDefaults'
        /// </summary>
		private HotKey CreateDefaultHotKey(HotKey hk)
        {
            // WIN plus F12 works as a marker for "no default"; names not in the switch keep it and
            // the original hotkey is returned.
            HotKeyModifiers modifier = HotKeyModifiers.WIN;
            HotKeyKeys key = HotKeyKeys.F12;

            switch (hk.Name)
            {
                case HotKeyNames.PauseGAC:
                    modifier = HotKeyModifiers.CONTROL | HotKeyModifiers.SHIFT;
                    key = HotKeyKeys.P;
                    break;

                case HotKeyNames.DisableProcess:
                    modifier = HotKeyModifiers.CONTROL | HotKeyModifiers.SHIFT;
                    key = HotKeyKeys.E;
                    break;

                case HotKeyNames.OpenWindow:
                    modifier = HotKeyModifiers.CONTROL | HotKeyModifiers.SHIFT;
                    key = HotKeyKeys.G;
                    break;

                case HotKeyNames.NewCorrection:
                    modifier = HotKeyModifiers.NONE;
                    key = HotKeyKeys.F2;
                    break;
            }

            // Uses && so a default with either WIN or F12 alone would also fall back to the
            // original; defaults must avoid both.
            return modifier != HotKeyModifiers.WIN && key != HotKeyKeys.F12 ? new HotKey(hk.Name, modifier, key, hk.Disposable, hk.FriendlyName, hk.FriendlyDescription) : hk;

        }
    }
}
