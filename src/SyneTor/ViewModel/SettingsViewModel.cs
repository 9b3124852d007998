/*
 * Single shared view model behind the settings pages, which reads and writes search settings
 * through the SettingsManager singleton. Each boolean setting has a text twin, and the setters
 * raise change notifications for the properties they affect. Four Is…Control flags choose which
 * section the sub-settings page shows; a section command clears all four, sets one, which also
 * sets PageTitle, and then navigates there. The flags and the title are saved in
 * PersistentDataStorage on change and read back when the instance is created, so the chosen
 * section is restored.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using SyneTor.Common;
using SyneTor.Common.Tasks;
using SyneTor.Constants;
using SyneTor.Infrastructure.Utilities;
using SyneTor.Managers;
using System.Windows;
using Microsoft.Phone.Controls;
using SyneTor.InfraStructure.Utilities.DataStorage;
using SyneTor.Infrastructure;
using System.Windows.Controls;

namespace SyneTor.ViewModel
{
    public class SettingsViewModel : INotifyPropertyChanged
    {
        private static SettingsViewModel settingsViewModel;

        /// <summary>
        /// Creates the instance on first call and returns that same instance after that; the
        /// constructor is private, so this is the only way to get one.
        /// </summary>
        public static SettingsViewModel sharedInstance()
        {
            if (settingsViewModel == null)
            {
                settingsViewModel = new SettingsViewModel();
            };
            return settingsViewModel;
        }

        #region Properties

        public ICommand SafeCommand { get; private set; }
        public ICommand LocationCommand { get; private set; }
        public ICommand HistoryCommand { get; private set; }
        public ICommand AboutCommand { get; private set; }
        public ICommand OnlineSupportCommand { get; private set; }

        public ICommand AcceptTermsCommand { get; private set; }

        /// <summary>
        /// Uri of support link.
        /// </summary>
        public Uri SupportLink
        {
            get { return BuildNonSearchGooglePageUrl.GetSupportUrl(); }
        }

        /// <summary>
        /// Uri of privacy and terms link.
        /// </summary>
        public Uri PrivacyAndTermsLink
        {
            get { return BuildNonSearchGooglePageUrl.GetPrivacyAndTermsUrl(); }
        }
        /// <summary>
        /// Application's version number.
        /// </summary>
        public Version AppVersion
        {
            get
            {
                return AppConfiguration.Version;
            }
        }

        /// <summary>
        /// Application's copyright text.
        /// </summary>
        public string AppCopyright
        {
            get
            {
                return AppConfiguration.Copyright;
            }
        }

        /// <summary>
        /// Gets the text of safe search.
        /// </summary>
        public string SafeSearchStr
        {
            get
            {
                // Only the strict mode counts as active; any other SearchMode shows the not-active
                // text.
                return SettingsManager.sharedInstance().SearchMode == SettingsManager.SearchModeKey.SearchModeStrict ? AppResources.Active : AppResources.NotActive;
            }
        }

        /// <summary>
        /// Gets or sets safe search value.
        /// </summary>
        public bool SafeSearch
        {
            get
            {
                return SettingsManager.sharedInstance().SearchMode == SettingsManager.SearchModeKey.SearchModeStrict;
            }
            set
            {
                // True maps to the strict mode and false to the default mode, so other modes are
                // only shown, never written, by this setter.
                if (value)
                {
                    //open safe search
                    SettingsManager.sharedInstance().SearchMode = SettingsManager.SearchModeKey.SearchModeStrict;
                }
                else
                {
                    //close safe search.
                    SettingsManager.sharedInstance().SearchMode = SettingsManager.SearchModeKey.SearchModeDefault;
                }
                // Both the text and the bool are notified so that bound labels and toggles refresh
                // together.
                RaisePropertyChanged("SafeSearchStr");
                RaisePropertyChanged("SafeSearch");
            }
        }

        /// <summary>
        /// Gets the text of location search.
        /// </summary>
        public string LocationSearchStr
        {
            get
            {
                return SettingsManager.sharedInstance().LocationSearch ? AppResources.On : AppResources.Off;
            }
        }

        /// <summary>
        /// Gets or sets location search value.
        /// </summary>
        public bool LocationSearch
        {
            get
            {
                return SettingsManager.sharedInstance().LocationSearch;
            }
            set
            {
                SettingsManager settingsManager = SettingsManager.sharedInstance();
                // Turning location on while location is denied shows a warning and stores false
                // instead.
                if (value && settingsManager.IsLocationDenied())
                {

                    MessageBox.Show(AppResources.LocationWarning);
                    value = false;
                }
                settingsManager.LocationSearch = value;
                RaisePropertyChanged("LocationSearchStr");
                // Raising LocationSearch after a refused change makes a bound toggle read back
                // false and switch off again.
                RaisePropertyChanged("LocationSearch");
            }
        }

        /// <summary>
        /// Gets the text of search history setting.
        /// </summary>
        public string SearchHistoryStr
        {
            get
            {
                return SettingsManager.sharedInstance().SearchHistory ? AppResources.On : AppResources.Off;
            }
        }

        /// <summary>
        /// Gets or sets search history status.
        /// </summary>
        public bool SearchHistory
        {
            get
            {
                return SettingsManager.sharedInstance().SearchHistory;
            }
            set
            {
                SettingsManager.sharedInstance().SearchHistory = value;
                // Only the text property is notified here.
                RaisePropertyChanged("SearchHistoryStr");
            }
        }

        /// <summary>
        /// Indicate that clear history button should be enabled.
        /// </summary>
        public bool IsClearHistoryEnabled
        {
            get
            {
                // Not re-evaluated by itself: the clear command and checkToggleStatus raise its
                // notification.
                return SettingsManager.sharedInstance().SavedRequests.Count > 0 ? true : false;
            }
        }

        public ICommand ClearHistoryCommand { get; private set; }

        private bool isSafeSearchControl;
        public bool IsSafeSearchControl
        {
            get
            {
                return isSafeSearchControl;
            }
            set
            {
                // The flag is persisted only when it changes, under a key equal to the property
                // name; setting it true also sets PageTitle to the section title.
                if (isSafeSearchControl != value)
                {
                    isSafeSearchControl = value;
                    PersistentDataStorage.Insert("IsSafeSearchControl", isSafeSearchControl);
                    if (isSafeSearchControl)
                    {
                        PageTitle = AppResources.SettingsSafeSearch;
                    }
                }
                // The notification is raised even when the value did not change.
                RaisePropertyChanged("IsSafeSearchControl");
            }
        }

        private bool isLocationControl;
        public bool IsLocationControl
        {
            get
            {
                return isLocationControl;
            }
            set
            {
                if (isLocationControl != value)
                {
                    isLocationControl = value;
                    PersistentDataStorage.Insert("IsLocationControl", isLocationControl);
                    if (isLocationControl)
                    {
                        PageTitle = AppResources.LocationTitle;
                    }
                }
                RaisePropertyChanged("IsLocationControl");
            }
        }

        private bool isHistoryControl;
        public bool IsHistoryControl
        {
            get
            {
                return isHistoryControl;
            }
            set
            {
                if (isHistoryControl != value)
                {
                    isHistoryControl = value;
                    PersistentDataStorage.Insert("IsHistoryControl", isHistoryControl);
                    if (isHistoryControl)
                    {
                        PageTitle = AppResources.HistoryTitle;
                    }
                }
                RaisePropertyChanged("IsHistoryControl");
            }
        }

        private bool isAboutControl;
        public bool IsAboutControl
        {
            get
            {
                return isAboutControl;
            }
            set
            {
                if (isAboutControl != value)
                {
                    isAboutControl = value;
                    PersistentDataStorage.Insert("IsAboutControl", isAboutControl);
                    if (isAboutControl)
                    {
                        PageTitle = AppResources.AboutTitle;
                    }
                }
                RaisePropertyChanged("IsAboutControl");
            }
        }

        private string pageTitle;
        public string PageTitle
        {
            get
            {
                return pageTitle;
            }
            set
            {
                if (pageTitle != value)
                {
                    pageTitle = value;
                    // Stored under the key "PageTitle" so checkToggleStatus can restore it.
                    PersistentDataStorage.Insert("PageTitle", pageTitle);
                }
                RaisePropertyChanged("PageTitle");
            }
        }

        #endregion

        /// <summary>
        /// Each assignment persists its flag, so after a section command exactly that one flag is
        /// true in memory and in storage.
        /// </summary>
        private void hideAllControls()
        {
            IsSafeSearchControl = false;
            IsLocationControl = false;
            IsHistoryControl = false;
            IsAboutControl = false;
        }

        private SettingsViewModel()
        {
            // All four section commands follow the same order: clear the flags, set one, which
            // also sets the title, then navigate.
            SafeCommand = new DelegateCommand(m =>
            {
                hideAllControls();
                IsSafeSearchControl = true;
                navigateToSubSetting();

            });

            LocationCommand = new DelegateCommand(m =>
            {
                hideAllControls();
                IsLocationControl = true;
                navigateToSubSetting();

            });

            HistoryCommand = new DelegateCommand(m =>
            {
                hideAllControls();

                IsHistoryControl = true;
                navigateToSubSetting();
            });

            AboutCommand = new DelegateCommand(m =>
            {
                hideAllControls();

                IsAboutControl = true;
                navigateToSubSetting();
            });

            ClearHistoryCommand = new DelegateCommand(m =>
            {
                // Only OK clears the history; Cancel leaves it and its enabled state unchanged.
                MessageBoxResult result = MessageBox.Show(AppResources.ClearHistoryConfirmation, AppResources.ClearHistory, MessageBoxButton.OKCancel);
                if (result == MessageBoxResult.OK)
                {
                    SettingsManager.sharedInstance().ClearSearchHistory();
                    RaisePropertyChanged("IsClearHistoryEnabled");
                }
            });

            OnlineSupportCommand = new DelegateCommand(uri =>
            {
                // The command parameter must be a Uri; another type makes the cast throw
                // InvalidCastException.
                BrowserTask.OpenUrl((Uri)uri);
            });

            AcceptTermsCommand = new DelegateCommand(m =>
            {
                // Saves the activated flag before navigating to the main page; the navigation
                // expects the root visual to be a PhoneApplicationFrame.
                PersistentDataStorage.Insert("Activated", true);
                PhoneApplicationFrame rootFrame = Application.Current.RootVisual as PhoneApplicationFrame;
                rootFrame.Navigate(new Uri(PageURLConstants.MainPage, UriKind.Relative));
            }
            );
            // Runs after the commands exist, so the restored state is in place before the first
            // binding reads it.
            checkToggleStatus();
        }

        private void navigateToSubSetting()
        {
            PhoneApplicationFrame rootFrame = Application.Current.RootVisual as PhoneApplicationFrame;
            // Every section shares one sub-settings page; the Is…Control flags decide what it
            // displays.
            rootFrame.Navigate(new Uri(PageURLConstants.SubSettingsPage, UriKind.Relative));
        }

        private void checkToggleStatus()
        {
            IsSafeSearchControl = PersistentDataStorage.Select<bool>("IsSafeSearchControl");
            IsLocationControl = PersistentDataStorage.Select<bool>("IsLocationControl");
            IsHistoryControl = PersistentDataStorage.Select<bool>("IsHistoryControl");
            IsAboutControl = PersistentDataStorage.Select<bool>("IsAboutControl");
            // The title is restored after the flags, because restoring a true flag sets its own
            // section title; the stored title then wins.
            PageTitle = PersistentDataStorage.Select<string>("PageTitle");
            RaisePropertyChanged("IsClearHistoryEnabled");
        }

        /// <summary>
        /// Property changed event which will fire specific property when changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notify that property is changed.
        /// </summary>
        /// <param name="propertyName">string.Property name</param>
        private void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate to a local means a handler removed after the null check does
            // not leave a null to be invoked.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
