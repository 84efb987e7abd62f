/*
 * Main window view model: it reads the screen work area, builds the main model and the settings,
 * home and updater view models, and exposes clamped window bounds that write straight into the
 * model's window settings. The constructor's order matters, since the model is sized from the work
 * area and the settings view model reads the current language back through this instance. On close
 * the restore bounds are saved through the model, language changes are pushed to CommonViewModel
 * and announced by LanguageChanged, and updater status changes are mapped to a UI message state
 * for binding.
 */
#region

using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Boomerang.Model;
using Boomerang.Model.Updater;
using Boomerang.ViewModel.Commands;

#endregion

namespace Boomerang.ViewModel
{
    public class MainWindowViewModel : ViewModelBase
    {
        #region Private Fields
        protected MainWindowModel _model;
        protected WindowSettings _winSettings;

        protected SettingsViewModel _settings;
        protected SelectorManagerViewModel _selector;
        protected HomeViewModel _home;
        protected ViewModelBase _currentView;

        public Updater _updater;
        #endregion

        #region Constructor

        public MainWindowViewModel()
        {
            // Must run first: the model is sized from MaxWidth and MaxHeight, which stay 0 until
            // this sets them.
            RecalculateWorkspaceDimensions();

            _model = new MainWindowModel((int)MaxWidth, (int)MaxHeight);

            // Created after _model because the SettingsViewModel constructor reads
            // CurrentLanguageCode, which reads _model.
            _settings = new SettingsViewModel(this, _model.Settings);
           
            //to be able to bind to window settings
            _winSettings = _model.WindowSettings;

            CommonViewModel.Current.LanguageDefn = _model.CurrentLanguage;

            // create commands
            CloseCmd = new ActionCommand(CleanupApplication);

            Instance = this; //refer to current instance, never null

            Visibility = Visibility.Visible;
            // HomeViewModel takes _settings, so _settings has to exist before this line.
            _home = new HomeViewModel(_settings);
            CommonViewModel.Current.NavigateToPage("Home", _home, false);
            
            UpdateAppCommand = new ActionCommand(UpdateApp);
            RestartAppCommand = new ActionCommand(RestartApp);
            _updater = new Updater();
            // Subscribing before Start means status changes raised while starting already reach
            // the handler.
            _updater.StatusChanged += _updater_StatusChanged;
            _updater.Start();

        }

        [System.ComponentModel.DefaultValue(Visibility.Hidden)]
        public Visibility Visibility { get; set; }

        public double MaxWidth { get; set; }

        public double MaxHeight { get; set; }

        public double MaxLeft { get; set; }

        public double MaxTop { get; set; }

        public double MinWidth { get { return 0; } }

        public double MinHeight { get { return 0; } }

        #endregion

        #region Public Properties
        private WindowState _windowState;

        public double CurrentWidth
        {
            get { return _winSettings.Width; }
            set
            {
                // Clamps to the range 0 to MaxWidth and truncates to int: with a 1920-wide work
                // area, 2500 is stored as 1920, -10 as 0 and 800.7 as 800.
                _winSettings.Width = (int)(Math.Min(Math.Max(MinWidth, value), MaxWidth));
                OnPropertyChanged(nameof(CurrentWidth));
            }
        }

        public double CurrentHeight
        {
            get { return _winSettings.Height; }
            set
            {
                _winSettings.Height = (int)Math.Min(Math.Max(MinHeight, value), MaxHeight);
                OnPropertyChanged(nameof(CurrentHeight));
            }
        }

        public double CurrentLeft
        {
            get { return _winSettings.Left; }
            set
            {
                // Left is limited by the work area width and top by its height, so the stored
                // origin never goes negative or past the work area's far edge.
                _winSettings.Left = (int)Math.Min(Math.Max(0, value), MaxLeft);
                OnPropertyChanged(nameof(CurrentLeft));
            }
        }

        public double CurrentTop
        {
            get { return _winSettings.Top; }
            set
            {
                _winSettings.Top = (int)Math.Min(Math.Max(0, value), MaxTop);
                OnPropertyChanged(nameof(CurrentTop));
            }
        }

        public WindowState WindowState
        {
            get
            {
               // The saved maximised flag wins over the last assigned state, so a window restored
               // from settings reports Maximized even if _windowState was never set.
               if (_winSettings.IsMaximised==true)
               {
                   return WindowState.Maximized;
               }
               else
               {
                   return _windowState;
               }
               
            }
            set
            {
                _windowState = value;
                // Only Maximized sets the flag; Minimized and Normal both clear it.
                _winSettings.IsMaximised = (value == WindowState.Maximized) ? true : false;
                OnPropertyChanged(nameof(WindowState));
            }
        }

        #endregion

        /// <summary>
        /// Static handle to the most recently constructed instance, assigned in the constructor.
        /// </summary>
        public static MainWindowViewModel Instance { get; private set; }

        public SettingsViewModel SettingsViewModel
        {
            get { return _settings; }
        }

        public string CurrentLanguageCode
        {
            get
            {
                return _model.CurrentLanguageCode;
            }
        }

        #region Commands

        public ICommand CloseCmd { get; set; }

        #endregion

        #region Closing

        // Get the current monitor resolution before scaling.
        private void RecalculateWorkspaceDimensions()
        {
            // SystemParameters.WorkArea is the primary screen minus the taskbar area, in
            // device-independent units; its width and height also serve as the limits for left and
            // top.
            var workArea = SystemParameters.WorkArea;
            MaxWidth = workArea.Width;
            MaxHeight = workArea.Height;
            MaxLeft = workArea.Width;
            MaxTop = workArea.Height;
        }
        
        /// <summary>
        /// Workaround for determening restore bounds.
        /// Due to WindowChrome and external methods,
        /// window bounds are always bigger in maximum
        /// also when in restore.
        /// </summary>
        public double RestoreBoundsWidth { get; set; }
        public double RestoreBoundsHeight { get; set; }
        public double RestoreBoundsLeft { get; set; }
        public double RestoreBoundsTop { get; set; }

        public void CleanupApplication()
        {
            // Saves the restore bounds rather than the Current values, truncating each to int,
            // together with the maximised flag.
            _model.SaveState((int)RestoreBoundsWidth, (int)RestoreBoundsHeight, (int)RestoreBoundsLeft, (int)RestoreBoundsTop,_winSettings.IsMaximised);
        }

        #endregion

        public event EventHandler LanguageChanged;

        public void RefreshUILanguage()
        {
            _model.UpdateLanguageData();
            CommonViewModel.Current.LanguageDefn = _model.CurrentLanguage;
            // The null check skips raising the event when nobody has subscribed.
            if(LanguageChanged != null)
            {
                LanguageChanged(this, new EventArgs());
            }
        }

        public ICommand UpdateAppCommand { get; private set; }

        public ICommand RestartAppCommand { get; private set; }

        private void UpdateApp()
        {
            // The update runs on its own thread so the UI thread is not held while it works;
            // IsBackground keeps that thread from holding the process open at exit.
            new Thread(_updater.UserIssueUpdateCommand)
            {
                IsBackground = true
            }.Start();
        }

        private void RestartApp()
        {
            Process.Start(Assembly.GetExecutingAssembly().Location); // to start new instance of application
            Application.Current.Shutdown(); //to kill current instance of application
        }

        private UpdaterStatus _updaterStatus;

        public UpdaterStatus UpdaterStatus
        {
            get
            {
                return _updaterStatus;
            }
            set
            {
                _updaterStatus = value;
                OnPropertyChanged(nameof(UpdaterStatus));
            }
        }

        private UIUpdaterStatus _uiUpdaterStatus;

        public UIUpdaterStatus UIUpdaterStatus
        {
            get
            {
                return _uiUpdaterStatus;
            }
            set
            {
                _uiUpdaterStatus = value;
                OnPropertyChanged(nameof(UIUpdaterStatus));
            }
        }

        void _updater_StatusChanged(object sender, EventArgs e)
        {
            // The raw status is stored first, then mapped to a UI message; a status that none of
            // the branches names leaves UIUpdaterStatus as it was.
            UpdaterStatus = _updater.Status;
            // A silent update shows no message whatever its progress, as do NoUpdate and Stoped;
            // _updaterStatus equals _updater.Status here since it was just set.
            if (_updater.IsSilentUpdate || _updater.Status == UpdaterStatus.NoUpdate || _updaterStatus == UpdaterStatus.Stoped)
            {
                UIUpdaterStatus = UIUpdaterStatus.NoMsg;
            }
            else if(_updater.Status == UpdaterStatus.NewUpdateWaitForUserPermission)
            {
                UIUpdaterStatus = UIUpdaterStatus.UpdateAvailableMsg;
            }
            else if (_updater.Status == UpdaterStatus.Updating)
            {
                UIUpdaterStatus = UIUpdaterStatus.UpdateInProgressMsg;
            }
            else if (_updater.Status == UpdaterStatus.UpdateSuccessfully)
            {
                UIUpdaterStatus = UIUpdaterStatus.UpdateSuccessfullyMsg;
            }
            else if (_updater.Status == UpdaterStatus.UpdateFailed)
            {
                UIUpdaterStatus = UIUpdaterStatus.UpdateFailedMsg;
            }
        }
    }
}
