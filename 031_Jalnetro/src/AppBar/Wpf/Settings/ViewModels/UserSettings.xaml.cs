/*
 * Edits one pronunciation entry for a parent PronunciationsSettingsViewModel. The edit works on a
 * copy, so nothing reaches the parent list until a save passes validation. StartEditing must run
 * first: it creates the working item, blank or copied from the parent's selection, and the error
 * dictionary read by the IDataErrorInfo indexer. Each setter re-validates its own field.
 * FinishEditing validates both fields, then adds the new item or copies the fields onto the
 * selected item. On cancel it clears the errors instead. Errors are keyed by property name, with
 * at most one message per field.
 */
using NetworkSettings;
using SpellInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using Prism.Commands;
using Prism.Mvvm;
using RW8;
using Jalnetro.AppBar.Wpf.Settings.ViewModels;
using Jalnetro.ReadAndWrite.Licensing;
using Jalnetro.ReadAndWrite.Licensing.DataTypes;
using Jalnetro.ReadAndWrite.UI;
using Jalnetro.ReadAndWrite.UI.Utilties;
using Jalnetro.ReadAndWrite.UI.Views;
using Jalnetro.ReadAndWrite.Utilities;
using CommonControls;
using Jalnetro.AppBar.Wpf.Helpers;
using Jalnetro.AppBar.Wpf.Statistics;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
	public class PronunciationViewModel : ObservableObject, IDataErrorInfo
	{
		PronunciationItem pronunciation;
		PronunciationsSettingsViewModel pronunciationsViewModel;
		Dictionary<string, string> validationErrors;
		ISayLikeSettings sayLikeSettings;
		IPronunciationSettings pronunciationSettings;
		IResources resources;
		/// <summary>
		/// Set by StartEditing and read by WordAlreadyExists. FinishEditing decides between adding
		/// and updating from its own isNew argument instead.
		/// </summary>
		private bool isNew = false;
		/// <summary>
		/// Exposed through MaxWordLength for binding; the validation methods here do not check word
		/// length.
		/// </summary>
		private const Double MaximumWordLength = 70;

		public PronunciationViewModel(PronunciationsSettingsViewModel pronunciationsViewModel, IPronunciationSettings pronunciationSettings, ISayLikeSettings sayLikeSettings, IResources resources)
		{
			this.pronunciationsViewModel = pronunciationsViewModel;
			this.pronunciationSettings = pronunciationSettings;
			this.sayLikeSettings = sayLikeSettings;
			this.resources = resources;
		}

		public string OriginalWord
		{
			get
			{
				return pronunciation.OriginalWord;
			}
			set
			{
				if (pronunciation.OriginalWord != value)
				{
					pronunciation.OriginalWord = value;

					ValidateOriginalWord();

					RaisePropertyChangedEvent("OriginalWord");
				}
			}
		}

		public string Pronunciation
		{
			get
			{
				return pronunciation.Pronunciation;
			}
			set
			{
				if (pronunciation.Pronunciation != value)
				{
					pronunciation.Pronunciation = value;

					ValidatePronunciation();

					RaisePropertyChangedEvent("Pronunciation");
				}
			}
		}

		public void StartEditing(bool isNew)
		{
			if (isNew)
			{
				pronunciation = new PronunciationItem();
				this.isNew = true;
			}
			else
			{
				pronunciation = new PronunciationItem
				{
					OriginalWord = pronunciationsViewModel.SelectedPronunciation.OriginalWord,
					Pronunciation = pronunciationsViewModel.SelectedPronunciation.Pronunciation
				};
				this.isNew = false;
			}

			validationErrors = new Dictionary<string, string>();

			// A null property name tells bindings that everything changed, so both fields and
			// their error lookups are re-read.
			RaisePropertyChangedEvent(null);
		}

		public bool FinishEditing(bool savePronunciation, bool isNew)
		{
			if (savePronunciation)
			{
				Validate();

				if (validationErrors.Count > 0)
				{
					return false;
				}

				if (isNew)
				{
					pronunciationsViewModel.Pronunciations.Add(pronunciation);
				}
				else
				{
					pronunciationsViewModel.SelectedPronunciation.OriginalWord = pronunciation.OriginalWord;
					pronunciationsViewModel.SelectedPronunciation.Pronunciation = pronunciation.Pronunciation;

					// The existing item is edited in place and its list membership does not
					// change, so the change event is raised explicitly on this path.
					pronunciationSettings.RaisePronunciationChangedEvent();
				}
			}
			else
			{
				// Cancelling leaves the parent untouched and drops any errors, so the form shows
				// none.
				validationErrors.Clear();
				RaisePropertyChangedEvent(null);
			}

			return true;
		}

		public string Error
		{
			get
			{
				return null;
			}
		}

		public string this[string columnName]
		{
			get
			{
				if (validationErrors.ContainsKey(columnName))
				{
					return validationErrors[columnName];
				}

				return null;
			}
		}

		public void Validate()
		{
			ValidateOriginalWord();
			ValidatePronunciation();

			RaisePropertyChangedEvent(null);
		}

		private void ValidateOriginalWord()
		{
			if (validationErrors.ContainsKey("OriginalWord"))
			{
				validationErrors.Remove("OriginalWord");
			}

			// Checks run in order and the first failure wins: blank text, then a duplicate in the
			// user's list, then a match in the say-like originals.
			if (String.IsNullOrEmpty(OriginalWord) || String.IsNullOrWhiteSpace(OriginalWord))
			{
				validationErrors.Add("OriginalWord", resources.GetLocalizedValue("SettingsPronunciationValidation1"));
				return;
			}

			if (WordAlreadyExists())
			{
				validationErrors.Add("OriginalWord", resources.GetLocalizedValue("SettingsPronunciationValidation2"));
				return;
			}

			if (WordAlreadyExistsInAdminSettings())
			{
				validationErrors.Add("OriginalWord", resources.GetLocalizedValue("SettingsPronunciationValidation3"));
				return;
			}
		}

		private void ValidatePronunciation()
		{
			if (validationErrors.ContainsKey("Pronunciation"))
			{
				validationErrors.Remove("Pronunciation");
			}

			if (String.IsNullOrEmpty(Pronunciation) || String.IsNullOrWhiteSpace(Pronunciation))
			{
				validationErrors.Add("Pronunciation", resources.GetLocalizedValue("SettingsPronunciationValidation4"));
				return;
			}
		}

		private bool WordAlreadyExists()
		{
			foreach (PronunciationItem item in pronunciationsViewModel.Pronunciations)
			{
				if (isNew)
				{
					// Comparison is case-insensitive, so "Cat" duplicates "cat". When editing, a
					// match with the word selected at the start is allowed, so keeping the word or
					// changing only its case passes.
					if (item.OriginalWord.ToLower() == OriginalWord.ToLower())
						return true;
				}
				else
				{
					if ((item.OriginalWord.ToLower() == OriginalWord.ToLower()) && (item.OriginalWord.ToLower() != pronunciationsViewModel.SelectedPronunciation.OriginalWord.ToLower()))
					{
						return true;
					}
				}
			}

			return false;
		}

		private bool WordAlreadyExistsInAdminSettings()
		{
			// Words from the say-like settings are compared by their ToString text, ignoring case.
			sayLikeSettings.SayLikeOriginals();

			foreach (object item in sayLikeSettings.SayLikeOriginals())
			{
				if (item.ToString().ToLower() == OriginalWord.ToLower())
				{
					return true;
				}
			}

			return false;
		}

		public ICommand SpeakText
		{
			get
			{

				// Each read returns a new command instance.
				return new Jalnetro.ReadAndWrite.UI.Commands.SpeakTextCommand();
			}
		}
		public Double MaxWordLength
		{
			get
			{
				return MaximumWordLength;
			}
		}
	}
}
