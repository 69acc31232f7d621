/*
 * Shows the current add-correction hot key as display text and keeps it current. The constructor
 * rejects null services, stores them, subscribes to the binding's change event and then sets the
 * text once, so the text is right before any change arrives.
 */
using AutoCorrect.UI.ViewModels.HelpModule;
using AutoCorrect.UI.ViewModels.Shell;
using AutoCorrect.Windows.InputHandling;
using MVVM;
using System;
using AutoCorrect.Core.Services;
using AutoCorrect.Resources;
using AutoCorrect.UI.MVVM;

namespace AutoCorrect.UI.ViewModels.AddCorrection
{
    public class AddCorrectionViewModel : ViewModel
    {
        IHotKeyBinding hotKeyBinding;
        private readonly IRemoveCorrections removeCorrections;

        public AddCorrectionViewModel(IHotKeyBinding hotKeyBinding,IRemoveCorrections removeCorrections)
        {
            if (hotKeyBinding == null)
            {
                throw new ArgumentNullException(nameof(hotKeyBinding));
            }

            if (removeCorrections == null)
            {
                throw new ArgumentNullException(nameof(removeCorrections));
            }

            this.hotKeyBinding = hotKeyBinding;
            this.removeCorrections = removeCorrections;
            // The handler re-reads the hot key on every change, so the bound text follows
            // rebinding without further calls.
            hotKeyBinding.HasChanged += (sender, args) => SetHotKeyShortcut();
            SetHotKeyShortcut();
        }

        /// <summary>
        /// Each read builds a new HelpViewModel, so nothing set on one instance is kept for the
        /// next read.
        /// </summary>
        public HelpViewModel Help { get { return new HelpViewModel(removeCorrections); } }

        string addCorrrectionHotKey;

        public string AddCorrrectionHotKey
        {
            get { return addCorrrectionHotKey; }
            set
            {
                addCorrrectionHotKey = value;
                OnPropertyChanged("AddCorrrectionHotKey");
            }
        }

        void SetHotKeyShortcut()
        {
            // A null hot key yields null text instead of throwing.
            AddCorrrectionHotKey = hotKeyBinding.HotKey?.ToString();
        }
    }
}
