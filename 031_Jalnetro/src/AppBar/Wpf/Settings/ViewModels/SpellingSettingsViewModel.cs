/*
 * Binds spelling options for a settings view. The boolean options delegate to ISpellingSettings.
 * The vocabulary and custom-word lists are loaded from the spelling engine returned by
 * SpellingMain.GetInstance(ApplicationSettings.Instance). Each vocabulary item carries a bit
 * index. When its VocabInUse changes, a bit mask of the enabled vocabularies is rebuilt, revised
 * through ReviseVocabMaskForEnglish, passed to VocabChanged and stored in ApplicationSettings.
 * ProfessionalDictionaries switches three named vocabularies together. While it does so,
 * UpdatingProfDictionaries stops each item from pushing its own mask, and one combined mask is
 * applied at the end. Deleting a custom word goes through the engine, then the word list is
 * reloaded from it.
 */
using Jalnetro.ReadAndWrite.UI;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Jalnetro.AppBar.Wpf.Controls;
using Jalnetro.ReadAndWrite.Licensing;
using Jalnetro.ReadAndWrite.UI.Views;
using Jalnetro.ReadAndWrite.Utilities;
using RW8;
using System.Diagnostics;
using System.Windows.Interop;
using Jalnetro.ReadAndWrite.UI.Utilties;
using Prism.Mvvm;
using Prism.Commands;
using SpellInterface;
using System.Windows.Forms;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
	public class SpellingSettingsViewModel : ObservableObject
	{
		#region Private Members
		DelegateCommand<string> deleteCustomWordCommand;
		ISpellingOptionsInterface iSpellOptions;
		ISpellingSettings iSpellingSettings;

		bool _RightClickMSWord;
		bool _ProfessionalDictionaries;

		/// <summary>
		/// True only while the ProfessionalDictionaries setter runs the bulk update.
		/// SpellingVocabularyItem.VocabInUse reads it to skip per-item engine updates during that
		/// time.
		/// </summary>
		bool UpdatingProfDictionaries;
		SpellingCustomWordItem selectedCustomWord;

		public ObservableCollection<SpellingVocabularyItem> spellingVocabList { get; set; }
		public ObservableCollection<SpellingCustomWordItem> spellingCustomWordList { get; set; }

		bool _OrderByContext = true;
		bool _SpeakSpellingOnHover = true;
		bool _MoveNextSpellingError = true;

		#endregion Private Members

		public SpellingSettingsViewModel(ISpellingSettings _iSpellingSettings)
		{
			iSpellingSettings = _iSpellingSettings;
			if (spellingVocabList == null)
				GetVocabularyList();

			spellingCustomWordList = new ObservableCollection<SpellingCustomWordItem>();
			GetCustomWordsList();
			// The command's string parameter is the word to delete, passed straight to
			// OnDeleteCustomWord.
			deleteCustomWordCommand = new DelegateCommand<string>(OnDeleteCustomWord);

		}

		private void OnDeleteCustomWord(string suggestion)
		{
			// The word is removed in the engine first, then the list is rebuilt from the engine,
			// so the view shows exactly what the engine still holds.
			iSpellOptions = SpellingMain.GetInstance(ApplicationSettings.Instance);
			iSpellOptions.CustomDeleteWord(suggestion);

			GetCustomWordsList();
		}

		#region Public Properties

		public bool OrderByContext
		{
			get
			{
				return iSpellingSettings.OrderByContext;
			}
			set
			{
				if (iSpellingSettings.OrderByContext != value)
				{
					iSpellingSettings.OrderByContext = value;
					RaisePropertyChangedEvent("OrderByContext");
				}
			}
		}

		public bool RightClickMSWord
		{
			get
			{
				return iSpellingSettings.RightClickMSWord;
			}
			set
			{
				if (iSpellingSettings.RightClickMSWord != value)
				{
					iSpellingSettings.RightClickMSWord = value;
					RaisePropertyChangedEvent("RightClickMSWord");
				}
			}
		}

		public bool ProfessionalDictionaries
		{
			get
			{
				return iSpellingSettings.ProfessionalDictionaries;
			}
			set
			{
				if (iSpellingSettings.ProfessionalDictionaries != value)
				{
					iSpellingSettings.ProfessionalDictionaries = value;

					// Setting the flag around the bulk update lets item.VocabInUse changes inside
					// it update only the checkboxes. UpdateProfessionalDictionaries then pushes a
					// single mask covering all items.
					UpdatingProfDictionaries = true;
					UpdateProfessionalDictionaries(iSpellingSettings.ProfessionalDictionaries);
					UpdatingProfDictionaries = false;

					RaisePropertyChangedEvent("ProfessionalDictionaries");
				}
			}
		}
		public bool SpeakSpellingOnHover
		{
			get
			{
				return iSpellingSettings.SpeakSpellingOnHover;
			}
			set
			{
				if (iSpellingSettings.SpeakSpellingOnHover != value)
				{
					iSpellingSettings.SpeakSpellingOnHover = value;

					RaisePropertyChangedEvent("SpeakSpellingOnSelection");
				}
			}
		}
		public bool ShowCheckIt
		{
			get
			{
				return iSpellingSettings.ShowCheckIt;
			}
			set
			{
				if (iSpellingSettings.ShowCheckIt != value)
				{
					iSpellingSettings.ShowCheckIt = value;
					RaisePropertyChangedEvent("ShowCheckIt");

					// Besides the injected settings, the value is mirrored into the global
					// ApplicationSettings, and the spell-check button state is set through
					// Activation.
					global::ApplicationSettings.Instance.Spelling.ShowCheckIt = value;
					Jalnetro.ReadAndWrite.Licensing.Activation.SetSpellCheckButtonState(value);
				}
			}
		}

		public bool CheckItInDocument
		{
			get
			{
				// An unset nullable reads as false. Because null != false, the setter stores an
				// explicit false the first time false is written.
				if (iSpellingSettings.CheckItInDocument.HasValue)
				{
					return iSpellingSettings.CheckItInDocument.Value;
				}

				return false;
			}
			set
			{
				if (iSpellingSettings.CheckItInDocument != value)
				{
					iSpellingSettings.CheckItInDocument = value;

					RaisePropertyChangedEvent("CheckItInDocument");
				}
			}
		}

		#endregion Public Properties

        #region Public SpellingVocabularyItem Class

        /// <summary>
        /// Bindable row for one vocabulary. It holds a back-reference to the owning view model so
        /// that ticking or unticking a row can rebuild and apply the engine's vocabulary mask.
        /// </summary>
        public class SpellingVocabularyItem : BindableBase
		{
			const string VocabNamePropertyName = "VocabName";
			const string VocabInUsePropertyName = "VocabInUse";
			const string VocabIndexPropertyName = "VocabIndex";
			string _vocabName = string.Empty;
			bool _vocabInUse;
			int _vocabIndex;
			/// <summary>
			/// Total number of vocabularies the engine reported, English included, even though
			/// English never becomes a row.
			/// </summary>
			int _countVocabFiles;
			SpellingSettingsViewModel spellingSettingsViewModel;

			public SpellingVocabularyItem(SpellingSettingsViewModel viewModel, int _count)
			{
				spellingSettingsViewModel = viewModel;
				_countVocabFiles = _count;
			}

			public override string ToString()
			{
				return VocabName;
			}
			public string VocabName
			{
				get
				{
					return _vocabName;
				}

				set
				{
					SetProperty(ref _vocabName, value, VocabNamePropertyName);
				}
			}
			public bool VocabInUse
			{
				get
				{
					return _vocabInUse;
				}
				set
				{
					if (_vocabInUse != value)
					{
						// The engine update runs before _vocabInUse changes. That is why
						// UpdateSpellingVocabularyList takes the new value as a parameter and
						// finds this row by name rather than reading its stale VocabInUse.
						if (!spellingSettingsViewModel.UpdatingProfDictionaries)
							UpdateSpellingVocabularyList(value, VocabName);
						SetProperty(ref _vocabInUse, value, VocabInUsePropertyName);
					}
				}
			}
			public int VocabIndex
			{
				get
				{
					return _vocabIndex;
				}
				set
				{
					SetProperty(ref _vocabIndex, value, VocabIndexPropertyName);
				}
			}

			public void UpdateSpellingVocabularyList(bool _inUse, string _name)
			{
				int optVocabMask = 0;

				// Passes only once the list holds every reported vocabulary but one. For example,
				// 5 reported with English skipped gives 4 rows, and 4 + 1 == 5. While
				// GetVocabularyList is still initializing rows the count is lower, so the initial
				// VocabInUse values push no mask.
				if (spellingSettingsViewModel.spellingVocabList.Count + 1 == _countVocabFiles)
				{
					foreach (SpellingVocabularyItem vocabitem in spellingSettingsViewModel.spellingVocabList)
					{

						if (vocabitem.VocabName == _name)
						{
							if (_inUse)
								optVocabMask += (int)Math.Pow(2, vocabitem.VocabIndex);
						}

						else if (vocabitem.VocabInUse)
							optVocabMask += (int)Math.Pow(2, vocabitem.VocabIndex);
					}

					SpellingMain obj = SpellingMain.GetInstance(global::ApplicationSettings.Instance);
					// The engine may adjust the mask for English; the revised value is what gets
					// applied and saved.
					optVocabMask = ((ISpellingOptionsInterface)obj).ReviseVocabMaskForEnglish(optVocabMask);
					((ISpellingOptionsInterface)obj).VocabChanged(optVocabMask);
					global::ApplicationSettings.Instance.Spelling.optVocabMask = optVocabMask;
				}
			}
		}
		#endregion Public SpellingVocabularyItem Class

		#region Public SpellingCustomWordItem Class

		public class SpellingCustomWordItem : BindableBase
		{
			const string CustomWordPropertyName = "CustomWord";
			string _customWord = string.Empty;
			public string CustomWord
			{
				get
				{
					return _customWord;
				}
				set
				{
					SetProperty(ref _customWord, value, CustomWordPropertyName);
				}
			}

			public override string ToString()
			{
				return "";
			}

		}
		#endregion Public SpellingCustomWordItem Class

		#region Public Methods

		private void GetVocabularyList()
		{
			spellingVocabList = new ObservableCollection<SpellingVocabularyItem>();
			iSpellOptions = SpellingMain.GetInstance(global::ApplicationSettings.Instance);
			SpellingMain.SPELL_VOCABS_IN_USE vocabInUse = iSpellOptions.VocabsGetAll();

			if (vocabInUse._VocabName.Count > 0)
			{
				for (int i = 0; i < vocabInUse._VocabName.Count; i++)
				{
					// English is left out by a case-insensitive name check, but i still advances,
					// so VocabIndex stays equal to the vocabulary's position in the engine's list.
					if (vocabInUse._VocabName[i].ToString().ToLower() != "english")
					{
						// In the initializer VocabName is assigned before VocabInUse, so the name
						// is set if the setter runs. Convert.ToBoolean on the string form throws
						// FormatException for anything other than true/false text.
						spellingVocabList.Add(new SpellingVocabularyItem(this, vocabInUse._VocabName.Count)
						{
							VocabName = vocabInUse._VocabName[i].ToString(),
							VocabInUse = Convert.ToBoolean(vocabInUse._InUse[i].ToString()),
							VocabIndex = i
						});
					}
				}

			}
		}

		public void UpdateProfessionalDictionaries(bool status)
		{
			int _optVocabMask = 0;

			foreach (SpellingVocabularyItem item in spellingVocabList)
			{
				// The three named vocabularies are matched case-insensitively. When status is true
				// they are switched on and their bits added; when false they are switched off and
				// their bits left out. Every other row keeps its current state and contributes its
				// bit if enabled.
				if (item.VocabName.ToLower() == "uk medical and pharmaceuticals"
					|| item.VocabName.ToLower() == "legal and engineering"
					|| item.VocabName.ToLower() == "us medical")
				{
					if (status)
					{
						item.VocabInUse = true;
						_optVocabMask += (int)Math.Pow(2, item.VocabIndex);
					}
					else
						item.VocabInUse = false;
				}
				else
				{
					if (item.VocabInUse)
						_optVocabMask += (int)Math.Pow(2, item.VocabIndex);
				}
			}

			SpellingMain obj = SpellingMain.GetInstance(global::ApplicationSettings.Instance);
			_optVocabMask = ((ISpellingOptionsInterface)obj).ReviseVocabMaskForEnglish(_optVocabMask);
			((ISpellingOptionsInterface)obj).VocabChanged(_optVocabMask);

			global::ApplicationSettings.Instance.Spelling.optVocabMask = _optVocabMask;
			// After the mask is applied, the engine instance is recreated with the new
			// professional-dictionary flag and the Windows Forms startup folder.
			SpellingMain.SetNewInstance(global::ApplicationSettings.Instance, this.ProfessionalDictionaries, Application.StartupPath);
		}

		public void GetCustomWordsList()
		{
			// Any failure while reading the custom dictionary is only traced. The list is left
			// empty or partly filled, because it was cleared first.
			try
			{
				spellingCustomWordList.Clear();

				iSpellOptions = SpellingMain.GetInstance(global::ApplicationSettings.Instance);
				ArrayList customWords = iSpellOptions.CustomDicGetAll();

				for (int i = 0; i < customWords.Count; i++)
				{
					spellingCustomWordList.Add(new SpellingCustomWordItem
					{
						CustomWord = customWords[i].ToString()
					});
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine("Error in method: " + ex.Message);
			}
		}

		public ICommand DeleteCustomWord
		{
			get
			{
				return deleteCustomWordCommand;
			}
		}

		/// <summary>
		/// Returns the engine's result. spellingCustomWordList is not refreshed here, so a new word
		/// does not appear until GetCustomWordsList runs.
		/// </summary>
		public bool AddCustomWord(string CustomWord)
		{
			iSpellOptions = SpellingMain.GetInstance(global::ApplicationSettings.Instance);
			return iSpellOptions.CustomAddWord(CustomWord);
		}

		public bool CustomWordItemIsSelected
		{
			get
			{
				return (SelectedCustomWord != null);
			}
		}

		public SpellingCustomWordItem SelectedCustomWord
		{
			get
			{
				return selectedCustomWord;
			}
			set
			{
				if (selectedCustomWord != value)
				{
					selectedCustomWord = value;

					RaisePropertyChangedEvent("SelectedCustomWord");
				}
			}
		}

		#endregion Public Methods
	}
}
