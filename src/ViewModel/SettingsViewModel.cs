/*
 * Lets the user pick a UI language by index into the supported code list and then apply or revert
 * it. Both commands first write the selected code into the settings model; apply refreshes the
 * main window's language only when the model reports success, and revert resets the index from the
 * code the model reverted to.
 */
#region

using System.Collections.Generic;
using System.Windows.Input;
using Boomerang.Model;
using Boomerang.Model.Entities;
using Boomerang.ViewModel.Commands;

#endregion

namespace Boomerang.ViewModel
{
    public class SettingsViewModel : ViewModelBase
    {
        private int _selectedLanguageIndex;

        private MainWindowViewModel _mainViewModel;
        private SettingsModel _settings;

        #region Constructor

        internal SettingsViewModel(MainWindowViewModel mainViewModel, SettingsModel settingsModel)
        {
            _mainViewModel = mainViewModel;
            _settings = settingsModel;
            // IndexOf gives -1 when the current code is not in the list; SelectLanguage later
            // ignores that index, leaving the stored code as it is.
            SelectedLanguageIndex = SupportedLanguageCodes.IndexOf(_mainViewModel.CurrentLanguageCode);

            ApplyChangesCmd = new ActionCommand(ApplyChanges);
            UndoChangesCmd = new ActionCommand(RevertChanges);
        }

        #endregion // Constructor

        #region Public Properties

        public List<string> SupportedLanguageCodes
        {
            get
            {
                return UILanguageDefn.AllSupportedLanguageCodes;
            }
        }

        public int SelectedLanguageIndex
        {
            get { return _selectedLanguageIndex; }
            set
            {
                _selectedLanguageIndex = value;
                OnPropertyChanged(nameof(SelectedLanguageIndex));
            }
        }
        #endregion // Public Properties

        #region Commands

        public ICommand ApplyChangesCmd { get; set; }

        public ICommand UndoChangesCmd { get; set; }

        #endregion // Commands

        #region Apply and Revert

        public void ApplyChanges()
        {
            // Writes the selected code first so ApplyLanguageSettings works on the user's current
            // choice.
            SelectLanguage(SelectedLanguageIndex);
            if (_settings.ApplyLanguageSettings())
                _mainViewModel.RefreshUILanguage();
        }

        public void RevertChanges()
        {
            SelectLanguage(SelectedLanguageIndex);
            if (_settings.RevertLanguageSettings())
            {
                // trigger selection of language 
                // when new setting equals to old one
                // but the user selected another

                var langCode = _settings.LanguageSettings.CurrentSettings.UILanguageCode;
                SelectedLanguageIndex = SupportedLanguageCodes.IndexOf(langCode);
            }
        }

        #endregion // Apply and Revert

        #region Events / Data Binding

        public void SelectLanguage(int index)
        {
            // Range check: with three codes, an index of 3 or -1 changes nothing.
            if (index >= 0 && index < SupportedLanguageCodes.Count)
            {
                _settings.LanguageSettings.CurrentSettings.UILanguageCode = SupportedLanguageCodes[index];
            }
        }

        #endregion // Events / Data Binding

    }
}
