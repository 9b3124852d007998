/*
 * Backs the main search page as a bindable view model: it holds the search box text, the
 * suggestion and saved-request lists, the filter choice, the voice overlay state and the web
 * view's visibility, and raises PropertyChanged so the page's bindings refresh. Typed text flows
 * through SearchTextChanged into a short timer that requests suggestions and fills
 * SuggestionsData. A submitted query flows through SearchTextCompleted, which saves it to history
 * settings and navigates the shared browser that WebViewManager provides. The page forwards the
 * browser's events to the public handlers, so the view model keeps its own NavigationHistory,
 * syncs the filter and query with each URI, and shows the warning or progress views. Changes of
 * State.Page, input focus and orientation are mostly followed by notifyMainPageStateChanged, which
 * derives the layout flags from State. DataMember fields outlive tombstoning, and Update and
 * Restore rebuild the commands, filters and bindings around them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Device.Location;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;
using System.Text.RegularExpressions;

using Microsoft.Phone.Tasks;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Navigation;

using SyneTor.Common;
using SyneTor.Common.Tasks;
using SyneTor.Constants;
using SyneTor.Infrastructure.Utilities;
using SyneTor.InfraStructure.Utilities;
using SyneTor.Managers;
using SyneTor.Model;
using SyneTor.ViewModel;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Threading;
using System.IO.IsolatedStorage;
using System.ComponentModel;

namespace SyneTor.ViewModel
{
    /// <summary>
    /// Only members marked DataMember are serialized. DataContractSerializer creates instances
    /// without running the constructor or field initializers, which is why several members below
    /// are null-checked or created lazily.
    /// </summary>
    [DataContract]
    public class MainPageViewModel : INotifyPropertyChanged
    {
        #region FeilsAndConstants
        /// <summary>
        /// Backing list for SavedRequestsData; its contents are replaced from settings on every
        /// read of that property, so nothing edits it directly.
        /// </summary>
        private ObservableCollection<SavedRequestItem> savedRequestsData;
        private SuggestionItem selectedSuggestion;
        private SavedRequestItem selectedSavedRequest;
        private string searchData = string.Empty;
        private bool isFilterSelectorVisible;
        private bool isSuggestVisible;
        private bool isSearchClearVisible;
        private bool isSearchBoxMicVisible;
        /// <summary>
        /// Starts true, but the constructor sets SearchTextIsFocused to false right after Update.
        /// </summary>
        private bool isFocused = true;
        private bool isProgressVisible;
        private bool isSpeakNowVisible;
        private bool isSavedRequestsVisible;
        private bool isWebViewVisible;
        private bool isInputFocused;
        private FilterItem currentFilter;
        private ObservableCollection<FilterItem> filterData = null;
        private bool isWarningVisible;
        /// <summary>
        /// In this class it is only ever set to 0 (hidden on Home) or 1 (shown).
        /// </summary>
        private int webViewOpacity = 1;
        private bool compressed;
        private bool isWebViewFullScreen;
        private VoiceRecognizer recognizer;
        private ObservableCollection<SuggestionItem> suggesstionsData = null;
        /// <summary>
        /// Location sent with searches; GeoCoordinate.Unknown means none. onLocationObtained sets
        /// it, GoHome and GoHomeFromSignIn reset it, and it is serialized so ReloadCurrentPage can
        /// rebuild the same search after a restore.
        /// </summary>
        [DataMember]
        private GeoCoordinate searchLocation = GeoCoordinate.Unknown;
        private int cursorPosition;
        /// <summary>
        /// One delay timer shared by every focus loss; regaining focus stops it so the lists are
        /// not hidden.
        /// </summary>
        private DispatcherTimer focusTimer;
        /// <summary>
        /// One-shot debounce timer in front of each suggestions request; see startSuggestionsTimer.
        /// </summary>
        private DispatcherTimer suggestionsTimer;
        /// <summary>
        /// Maps each filter type to the same FilterItem instance that Filters holds;
        /// updateSelectedFilterByFilter and NavigateBack compare SelectedFilter against these by
        /// reference, so both collections must share instances.
        /// </summary>
        public Dictionary<SearchConstants.Filter, FilterItem> FilterToFilterItem = new Dictionary<SearchConstants.Filter, FilterItem>();
        /// <summary>
        /// Serialized copy of the selected filter's type. FilterItem objects are recreated by
        /// Update, so Restore uses this value to pick the matching item again.
        /// </summary>
        private SearchConstants.Filter selectedFilterType = SearchConstants.Filter.Web;
        private int heightSavedRequestsList = 0;
        private bool isSignInViewVisible = false;
        private double signInViewHeight = 0.0;
        /// <summary>
        /// Read from application resources when the field is initialized, so the LogoOffsetHeight
        /// resource must exist before the view model is constructed.
        /// </summary>
        private double imageLogoHeight = (double)Application.Current.Resources["LogoOffsetHeight"];
        private bool isSignInBarVisible = true;
        /// <summary>
        /// Allows one automatic retry after the sign-in browser fails; see
        /// OnSignInWebViewNavigationFailed.
        /// </summary>
        private bool triedReloadingSignIn = false;

        /// <summary>
        /// Last text that was actually searched or picked. On focus loss the box goes back to it,
        /// so edits that were never submitted are discarded.
        /// </summary>
        private string lastSearchedQuery;

        [DataMember]
        public MainPageState State;

        private string searchBoxGoogleIcon;
        private string searchBoxClearIcon;
        private string searchBoxVoiceIcon;

        private bool isGIconVisible;

        private Color searchToolbarBorderColor;

        /// <summary>
        /// Set by SearchTextCompleted for each search and passed to WebViewManager.NavigateWebView.
        /// </summary>
        private bool voiceSearching = false;

        /// <summary>
        /// Filled by ImgMetadata messages from the image results page and given the tapped index on
        /// ImgClick.
        /// </summary>
        [DataMember]
        public ImageViewerViewModel imageViewerViewModel;
        
        private SolidColorBrush searchToolbarBackground;

        private SolidColorBrush searchGridBackground;

        /// <summary>
        /// Together with browserScrollDistance, tracks the current drag direction and how far the
        /// drag has moved in it; see OnBrowserScrolling.
        /// </summary>
        private bool isBrowserScollingDown = false;
        private double browserScrollDistance = 0;

        #endregion

        #region constructors
        /// <summary>
        /// Update must run first: it fills FilterToFilterItem, which the last line indexes, and
        /// creates State, which the SelectedFilter setter reads through changeFilterTasks.
        /// </summary>
        public MainPageViewModel()
        {
            Update();
            IsSuggestVisible = false;
            SearchTextIsFocused = false;            
            // For an instance created by deserialization the constructor does not run, and History
            // comes from the serialized data instead.
            History = new NavigationHistory();

            // Goes through the setter, which also raises FilterImageName and SelectedFilter for
            // the bindings.
            SelectedFilter = FilterToFilterItem[SearchConstants.Filter.Web];
        }

        /// <summary>
        /// Creates the four FilterItems and puts the same instances into FilterToFilterItem and
        /// Filters, in the order Web, Images, News, Videos; GoHome relies on Web being element 0.
        /// Dictionary.Add throws ArgumentException on a repeated key, so a second call on an
        /// instance whose dictionary already holds these entries fails.
        /// </summary>
        private void LoadFiltersAction()
        {
            FilterItem web = new FilterItem
            {
                ImageName = GlobalConstants.ImageWeb,
                SelectedImageName = GlobalConstants.ImageWebSelected,
                Name = AppResources.WebFilter,
                FilterType = SearchConstants.Filter.Web
            };
            FilterItem images = new FilterItem
            {
                ImageName = GlobalConstants.ImageImages,
                SelectedImageName = GlobalConstants.ImageImagesSelected,
                Name = AppResources.ImageFilter,
                FilterType = SearchConstants.Filter.Images
            };
            FilterItem news = new FilterItem
            {
                ImageName = GlobalConstants.ImageNews,
                SelectedImageName = GlobalConstants.ImageNewsSelected,
                Name = AppResources.NewsFilter,
                FilterType = SearchConstants.Filter.News
            };
            FilterItem videos = new FilterItem
            {
                ImageName = GlobalConstants.ImageVideos,
                SelectedImageName = GlobalConstants.ImageVideosSelected,
                Name = AppResources.VideosFilter,
                FilterType = SearchConstants.Filter.Videos
            };
            // Null when DataContractSerializer created the object, because its field initializer
            // did not run.
            if (FilterToFilterItem == null)
            {
                FilterToFilterItem = new Dictionary<SearchConstants.Filter, FilterItem>();
            }
            FilterToFilterItem.Add(SearchConstants.Filter.Web, web);
            FilterToFilterItem.Add(SearchConstants.Filter.Images, images);
            FilterToFilterItem.Add(SearchConstants.Filter.News, news);
            FilterToFilterItem.Add(SearchConstants.Filter.Videos, videos);

            // Filters creates its list on first read, so these adds also work on a deserialized
            // instance.
            Filters.Add(web);
            Filters.Add(images);
            Filters.Add(news);
            Filters.Add(videos);
        }
        #endregion

        #region page data and state serializaiton/deserialization

        /// <summary>
        /// Commands are rebuilt in Update rather than serialized, as they carry no DataMember.
        /// </summary>
        public DelegateCommand ClearSearchCommand { get; set; }

        public DelegateCommand VoiceSearchCommand { get; set; }

        public DelegateCommand CancelVoiceSearchCommand { get; set; }

        public DelegateCommand AppendSearchCommand { get; set; }

        public DelegateCommand RemoveRequestCommand { get; set; }

        /// <summary>
        /// Serialized so NavigateBack and ReloadCurrentPage can use the pages visited before
        /// tombstoning.
        /// </summary>
        [DataMember]
        public NavigationHistory History { get; set; }

        /// <summary>
        /// Reads and writes through SignInHelper. The setter stores a value only while SignInHelper
        /// holds none, so a restored value never replaces one already set during this run.
        /// </summary>
        [DataMember]
        public string SavedSignInUri
        {
            get
            {
                return SignInHelper.getSignInUri();
            }
            set
            {
                if (SignInHelper.getSignInUri() == null)
                {
                    SignInHelper.setSignInUri(value);
                }
            }
        }

        [DataMember]
        public string HtmlContent { get; set; }

        [DataMember]
        public string UriSource { get; set; }

        /// <summary>
        /// Showing the warning hides the web view. Clearing it only stops the progress indicator
        /// and leaves the web view to the load handlers, which set IsWebViewVisible themselves.
        /// </summary>
        [DataMember]
        public bool Warning
        {
            get { return isWarningVisible; }
            set
            {
                isWarningVisible = value;
                RaisePropertyChanged("Warning");
                if (isWarningVisible)
                {
                    IsWebViewVisible = !isWarningVisible;
                }
                else
                {
                    IsProgressVisible = false;
                }
            }
        }

        [DataMember]
        public int CursorPosition
        {
            get
            {
                return cursorPosition;
            }
            set
            {
                cursorPosition = value;
                RaisePropertyChanged("CursorPosition");
            }
        }

        /// <summary>
        /// The getter maps null or whitespace-only text to "", while the setter compares and stores
        /// the raw value, and the clear button follows IsNullOrEmpty of that raw value.
        /// </summary>
        [DataMember]
        public string SearchData
        {
            get
            {
                return String.IsNullOrWhiteSpace(searchData) ? string.Empty : searchData;
            }
            set
            {
                if (value != searchData)
                {
                    searchData = value;
                    RaisePropertyChanged("SearchData");
                    IsSearchClearVisible = !string.IsNullOrEmpty(searchData);
                }
            }
        }

        /// <summary>
        /// Created on first read, which also covers deserialization; populatedSuggestedData clears
        /// and refills this same instance, so bindings keep one collection.
        /// </summary>
        [DataMember]
        public ObservableCollection<SuggestionItem> SuggestionsData
        {
            get
            {
                if (suggesstionsData == null)
                {
                    suggesstionsData = new ObservableCollection<SuggestionItem>();
                }
                return this.suggesstionsData;
            }
        }

        /// <summary>
        /// Set in notifyMainPageStateChanged from the portrait or landscape height resource.
        /// </summary>
        [DataMember]
        public int HeightSavedRequestsList
        {
            get
            {
                return heightSavedRequestsList;
            }
            set
            {
                if (value != heightSavedRequestsList)
                {
                    heightSavedRequestsList = value;
                    RaisePropertyChanged("HeightSavedRequestsList");
                }
            }
        }

        /// <summary>
        /// Written by the SelectedFilter setter and by NavigateBack through the field; Restore uses
        /// it to pick SelectedFilter again.
        /// </summary>
        [DataMember]
        public SearchConstants.Filter SelectedFilterType 
        {
            get
            {
                return selectedFilterType;
            }
            set
            {
                if (selectedFilterType != value)
                {
                    selectedFilterType = value;
                }
            }
        }

        /// <summary>
        /// True whenever the page is off Home or the input is focused (see
        /// notifyMainPageStateChanged). The sign-in bar is updated before the equality check so it
        /// follows every assignment, while the rest runs only on a change: compressing hides the
        /// logo offset, and expanding back to Home clears HtmlContent and hides the web view and
        /// progress.
        /// </summary>
        public bool Compressed
        {
            get
            {
                return compressed;
            }
            set
            {
                IsSignInBarVisible = !value;

                if (value == compressed)
                {
                    return;
                }
                compressed = value;
                RaisePropertyChanged("Compressed");
                RaisePropertyChanged("HeightSavedRequestsList");
                // The microphone inside the search box shows only in the compressed layout.
                IsSearchBoxMicVisible = Compressed;
                if (compressed)
                {
                    ImageLogoHeight = 0;
                    WebViewOpacity = 1;
                    return;
                }

                HtmlContent = string.Empty;
                ImageLogoHeight = (double)Application.Current.Resources["LogoOffsetHeight"];
                WebViewOpacity = 0;
                IsWebViewVisible = false;
                IsProgressVisible = false;
            }
        }

        /// <summary>
        /// Created lazily so a deserialized instance, whose filterData was never initialized, still
        /// gets a list.
        /// </summary>
        public ObservableCollection<FilterItem> Filters
        {
            get
            {
                if (filterData == null)
                {
                    filterData = new ObservableCollection<FilterItem>();
                }
                return this.filterData;
            }
        }

        /// <summary>
        /// Turned on when a navigation starts (OnNavigating, startSearch, loadPageSource) and off
        /// by load completion, by failure or by clearing the warning.
        /// </summary>
        public bool IsProgressVisible
        {
            get
            {
                return isProgressVisible;
            }

            set
            {
                if (isProgressVisible != value)
                {
                    isProgressVisible = value;
                    RaisePropertyChanged("IsProgressVisible");
                }
            }
        }

        /// <summary>
        /// 0 while compressed, and the LogoOffsetHeight resource otherwise.
        /// </summary>
        public double ImageLogoHeight
        {
            get
            {
                return imageLogoHeight;
            }
            set
            {
                if (value != imageLogoHeight)
                {
                    imageLogoHeight = value;
                }
            }
        }

        /// <summary>
        /// Turning the view on with a nonempty query attaches BrowserLayoutUpdated, which hooks the
        /// scroll gesture once the browser's visual tree exists.
        /// </summary>
        public bool IsWebViewVisible
        {
            get
            {
                return isWebViewVisible;
            }
            set
            {
                if (value != isWebViewVisible)
                {
                    isWebViewVisible = value;
                    if (isWebViewVisible && !SearchData.Equals(string.Empty))
                    {
                        CurrentBrowser.LayoutUpdated += new EventHandler(BrowserLayoutUpdated);
                    }
                    RaisePropertyChanged("IsWebViewVisible");
                }
            }
        }
        public int WebViewOpacity
        {
            get
            {
                return webViewOpacity;
            }
            set
            {
                if (value != webViewOpacity)
                {
                    webViewOpacity = value;
                    RaisePropertyChanged("WebViewOpacity");
                }
            }
        }

        /// <summary>
        /// On focus, a pending hide from an earlier blur is stopped, then either the saved requests
        /// (empty box with history on) or a fresh suggestions request (text present and network up)
        /// follows. On blur the box returns to lastSearchedQuery and the lists stay up for 0.2 s;
        /// focus regained within that time cancels the hide.
        /// </summary>
        public bool SearchTextIsFocused
        {
            get
            {
                return isFocused;
            }
            set
            {
                isFocused = value;

                IsSearchClearVisible = !string.IsNullOrEmpty(searchData);
                if (isFocused)
                {
                    IsInputFocused = true;
                    // IsInputFocused's setter raises this only on a change; this raise also covers
                    // the case where it was already true.
                    RaisePropertyChanged("IsInputFocused");
                    if (focusTimer != null)
                    {
                        focusTimer.Stop();
                    }
                    // Each read of SavedRequestsData rebuilds the list from settings, so this
                    // condition always sees the stored requests.
                    if (string.IsNullOrEmpty(SearchData) && SavedRequestsData != null && SavedRequestsData.Count > 0 && SettingsManager.sharedInstance().SearchHistory)
                    {
                        IsSavedRequestsVisible = true;
                    }
                    else if (!string.IsNullOrEmpty(SearchData))
                    {
                        // Stopping before starting leaves the timer with a single Tick handler.
                        stopSuggestionsTimer();
                        if (NetworkAvailability.IsNetworkAvailable)
                        {
                            Warning = false;
                            startSuggestionsTimer();
                        }
                        else
                        {
                            Warning = true;
                        }
                    }
                }
                else
                {
                    // Only a nonempty last query is restored; after GoHome it is "" and whatever
                    // was typed stays.
                    if ((!string.IsNullOrEmpty(lastSearchedQuery)) && (!string.Equals(lastSearchedQuery, SearchData)))
                    {
                        SearchData = lastSearchedQuery;
                    }
                    if (focusTimer == null)
                    {
                        focusTimer = new DispatcherTimer();
                    }
                    focusTimer.Interval = TimeSpan.FromSeconds(0.2);
                    EventHandler handler = null;
                    // The handler detaches itself, so each start of the timer runs it at most
                    // once.
                    handler = delegate(object sender, EventArgs e)
                    {
                        focusTimer.Tick -= handler;
                        focusTimer.Stop();
                        IsSavedRequestsVisible = false;
                        IsSuggestVisible = false;
                        IsInputFocused = false;
                        RaisePropertyChanged("IsInputFocused");
                    };
                    focusTimer.Tick += handler;
                    focusTimer.Start();
                }   
                RaisePropertyChanged("SearchTextIsFocused");
            }
        }

        /// <summary>
        /// Mirrors the value into State and re-derives the layout, so focusing the box on Home
        /// compresses the page.
        /// </summary>
        public bool IsInputFocused
        {
            get
            {
                return isInputFocused;
            }
            set
            {
                if (value != isInputFocused)
                {
                    isInputFocused = value;
                    RaisePropertyChanged("IsInputFocused");
                    State.IsInputFocused = value;
                    notifyMainPageStateChanged();
                }
            }
        }
        /// <summary>
        /// While the filter selector is shown, only the flag and its binding change; State and the
        /// app bar keep the previous value.
        /// </summary>
        public bool IsWebViewFullScreen
        {
            get
            {
                return isWebViewFullScreen;
            }
            set
            {
                if (isWebViewFullScreen != value)
                {
                    isWebViewFullScreen = value;
                    RaisePropertyChanged("IsWebViewFullScreen");
                    if (!IsFilterSelectorVisible)
                    {
                        State.IsWebViewFullScreen = value;
                        notifyMainPageStateChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Set in updateSearchBoxIconsAndColors from the page type and focus.
        /// </summary>
        public bool IsGIconVisible
        {
            get
            {
                return isGIconVisible;
            }
            set
            {
                if (value != isGIconVisible)
                {
                    isGIconVisible = value;
                    RaisePropertyChanged("IsGIconVisible");
                }
            }
        }
        /// <summary>
        /// This icon, the other two search box icons and the toolbar colors below are all set
        /// together by updateSearchBoxIconsAndColors according to State.Page.
        /// </summary>
        public string SearchBoxClearIcon
        {
            get
            {
                return searchBoxClearIcon;
            }
            set
            {
                if (value != searchBoxClearIcon)
                {
                    searchBoxClearIcon = value;
                    RaisePropertyChanged("SearchBoxClearIcon");
                }
            }
        }
        public string SearchBoxVoiceIcon
        {
            get
            {
                return searchBoxVoiceIcon;
            }
            set
            {
                if (value != searchBoxVoiceIcon)
                {
                    searchBoxVoiceIcon = value;
                    RaisePropertyChanged("SearchBoxVoiceIcon");
                }
            }
        }
        public string SearchBoxGoogleIcon
        {
            get
            {
                return searchBoxGoogleIcon;
            }
            set
            {
                if (value != searchBoxGoogleIcon)
                {
                    searchBoxGoogleIcon = value;
                    RaisePropertyChanged("SearchBoxGoogleIcon");
                }
            }
        }

        public Color SearchToolbarBorderColor
        {
            get
            {
                return searchToolbarBorderColor;
            }
            set
            {
                if (value != searchToolbarBorderColor)
                {
                    searchToolbarBorderColor = value;
                    RaisePropertyChanged("SearchToolbarBorderColor");
                }
            }
        }

        public SolidColorBrush SearchToolbarBackground
        {
            get
            {
                return searchToolbarBackground;
            }
            set
            {
                if (value != searchToolbarBackground)
                {
                    searchToolbarBackground = value;
                    RaisePropertyChanged("SearchToolbarBackground");
                }
            }
        }

        public SolidColorBrush SearchGridBackground
        {
            get
            {
                return searchGridBackground;
            }
            set
            {
                if (value != searchGridBackground)
                {
                    searchGridBackground = value;
                    RaisePropertyChanged("SearchGridBackground");
                }
            }
        }
        /// <summary>
        /// A plain flag without change notification; SearchTextCompleted sets it for each search.
        /// </summary>
        public bool VoiceSearching
        {
            get
            {
                return voiceSearching;
            }
            set
            {
                voiceSearching = value;
            }
        }
        /// <summary>
        /// Computed from the VoiceSearch setting on each read; Restore raises its change so the
        /// page reads it again after settings may have changed.
        /// </summary>
        public string ImageSourceMicSrc
        {
            get
            {
                if (!SettingsManager.sharedInstance().VoiceSearch)
                {
                    return GlobalConstants.ImageMicOff;
                }
                else
                {
                    return GlobalConstants.ImageMicOn;
                }
            }
        }
        /// <summary>
        /// Picking an item fills the box, records it as the last query and searches at once; null
        /// is ignored, so clearing the list's selection has no effect.
        /// </summary>
        public SavedRequestItem SelectedSavedRequest
        {
            get
            {
                return selectedSavedRequest;
            }
            set
            {
                if (value != null)
                {
                    selectedSavedRequest = value;
                    SearchData = selectedSavedRequest.ItemText;
                    lastSearchedQuery = SearchData;
                    IsSavedRequestsVisible = false;
                    SearchTextCompleted(SearchData);
                }
            }
        }

        public bool IsSavedRequestsVisible
        {
            get
            {
                return isSavedRequestsVisible;
            }
            set
            {
                if (isSavedRequestsVisible != value)
                {
                    isSavedRequestsVisible = value;
                    RaisePropertyChanged("IsSavedRequestsVisible");
                }
            }
        }
        /// <summary>
        /// Every read clears the list and adds one item per stored request, each carrying
        /// RemoveRequestCommand; raising SavedRequestsData therefore makes the bindings read a
        /// fresh copy.
        /// </summary>
        public ObservableCollection<SavedRequestItem> SavedRequestsData
        {
            get
            {
                if (savedRequestsData == null)
                {
                    savedRequestsData = new ObservableCollection<SavedRequestItem>();
                }
                savedRequestsData.Clear();
                ObservableCollection<string> savedRequests = SettingsManager.sharedInstance().SavedRequests;
                if (savedRequests != null)
                {
                    foreach (string savedRequest in savedRequests)
                    {
                        savedRequestsData.Add(new SavedRequestItem { ItemText = savedRequest, ItemCommand = RemoveRequestCommand });
                    }
                }
                return savedRequestsData;
            }
           
        }

        public bool IsFilterSelectorVisible
        {
            get
            {
                return isFilterSelectorVisible;
            }
            set
            {
                if (isFilterSelectorVisible != value)
                {
                    isFilterSelectorVisible = value;
                    RaisePropertyChanged("IsFilterSelectorVisible");
                }
            }
        }

        /// <summary>
        /// null and the current item are ignored. A change updates selectedFilterType and, through
        /// changeFilterTasks(true), reruns the current search with the new filter when the page is
        /// off Home.
        /// </summary>
        public FilterItem SelectedFilter
        {
            get
            {
                return currentFilter;
            }
            set
            {
                if (currentFilter != value && value != null)
                {
                    currentFilter = value;
                    selectedFilterType = value.FilterType;
                    changeFilterTasks(true);
                }
            }
        }

        /// <summary>
        /// Returns the selected variant of the current filter's image, or the selected web image
        /// when no filter is set.
        /// </summary>
        public String FilterImageName
        {
            get
            {
                if ((SelectedFilter != null) && (SelectedFilter.ImageName != null))
                {
                    return SelectedFilter.SelectedImageName;
                }
                else
                {
                    return GlobalConstants.ImageWebSelected;
                }
            }
        }

        /// <summary>
        /// The shared browser from WebViewManager, fetched on each use rather than cached.
        /// </summary>
        public WebBrowser CurrentBrowser
        {
            get
            {
                return WebViewManager.getBrowser();
            }
        }

        /// <summary>
        /// Showing suggestions hides the saved requests first, so the two lists do not overlap
        /// through this setter.
        /// </summary>
        public bool IsSuggestVisible
        {
            get
            {
                return isSuggestVisible;
            }
            set
            {
                if (isSuggestVisible != value)
                {
                    if (value)
                    {
                        IsSavedRequestsVisible = false;
                    }
                    isSuggestVisible = value;
                    RaisePropertyChanged("IsSuggestVisible");
                }
            }
        }

        public bool IsSearchClearVisible
        {
            get
            {
                return isSearchClearVisible;
            }
            set
            {
                if (isSearchClearVisible != value)
                {
                    isSearchClearVisible = value;
                    RaisePropertyChanged("IsSearchClearVisible");
                }
            }
        }

        public bool IsSearchBoxMicVisible
        {
            get
            {
                return isSearchBoxMicVisible;
            }
            set
            {
                if (isSearchBoxMicVisible != value)
                {
                    isSearchBoxMicVisible = value;
                    RaisePropertyChanged("IsSearchBoxMicVisible");
                }
            }
        }

        /// <summary>
        /// The box is filled at once, while hiding the suggestions and starting the search wait 0.3
        /// s on a one-shot timer created for each selection.
        /// </summary>
        public SuggestionItem SelectedSuggestion
        {
            get
            {
                return selectedSuggestion;
            }
            set
            {
                if (value != null)
                {
                    selectedSuggestion = value;
                    SearchData = selectedSuggestion.ItemText;
                    lastSearchedQuery = SearchData;
                    DispatcherTimer tmr = new DispatcherTimer();
                    tmr.Interval = TimeSpan.FromSeconds(0.3);
                    EventHandler handler = null;
                    handler = delegate(object sender, EventArgs e)
                    {
                        tmr.Tick -= handler;
                        tmr.Stop();
                        IsSuggestVisible = false;
                        SearchTextCompleted(SearchData);
                    };
                    tmr.Tick += handler;
                    tmr.Start();
                }
            }
        }

        private bool shouldShowWarning()
        {
            return !WebViewManager.WasBrowserNavigatedSuccessfully();
        }

        /// <summary>
        /// Hides both lists before the image search view takes over.
        /// </summary>
        public void ImageSearchClick()
        {
            IsSuggestVisible = false;
            IsSavedRequestsVisible = false;
        }

        /// <summary>
        /// Always refreshes the filter bindings. Only with addToHistory true, off Home and with a
        /// query does it build the search URI for the new filter, push it to History and navigate
        /// with the search headers; Restore and NavigateBack pass false to switch the filter
        /// without loading a page.
        /// </summary>
        private void changeFilterTasks(bool addToHistory)
        {  
            RaisePropertyChanged("FilterImageName");
            RaisePropertyChanged("SelectedFilter");
            if (State.Page != MainPageState.PageType.Home && !string.IsNullOrEmpty(SearchData))
            {
                if (addToHistory)
                {
                    // Uses the location stored with the last search, so the rerun matches it.
                    Uri uri = new Uri(SearchManager.sharedInstance().GetSearchURI(SearchData, SelectedFilter.FilterType, searchLocation, false));
                    AddToStack(uri);
                    CurrentBrowser.Navigate(uri, null, SearchManager.sharedInstance().GetSearchHeaders());
                }
            }
        }

        /// <summary>
        /// With history on, moves the query to the front without duplicates, e.g. ["tea","cat"]
        /// plus "cat" gives ["cat","tea"], then writes the list back to settings and refreshes the
        /// bound list.
        /// </summary>
        private void saveSearchRequest(string data)
        {
            if (SettingsManager.sharedInstance().SearchHistory)
            {
                ObservableCollection<string> savedRequests = SettingsManager.sharedInstance().SavedRequests;
                if (savedRequests.Contains(data))
                {
                    savedRequests.Remove(data);
                }

                savedRequests.Insert(0, data);
                SettingsManager.sharedInstance().SavedRequests = savedRequests;
                RaisePropertyChanged("SavedRequestsData");
            }
        }

        /// <summary>
        /// Used by suggestion items: puts the suggestion plus a space in the box, refocuses it and
        /// moves the caret to the end, e.g. "cat" becomes "cat " with CursorPosition 4;
        /// SearchTextChanged then requests suggestions for the new text.
        /// </summary>
        private void onAppendSearch(object objData)
        {
            SearchTextIsFocused = true;
            string text = (string)objData + " ";
            SearchTextChanged(text);
            CursorPosition = text.Length;
        }

        /// <summary>
        /// objData must be the request's text, as the cast shows. After a removal the list is
        /// refreshed and hidden when it is empty; focus is restored either way.
        /// </summary>
        private void onRemoveRequest(object objData)
        {
            if (SettingsManager.sharedInstance().SavedRequests.Contains((string)objData))
            {
                SettingsManager.sharedInstance().SavedRequests.Remove((string)objData);
                RaisePropertyChanged("SavedRequestsData");
                if (savedRequestsData.Count == 0)
                {
                    IsSavedRequestsVisible = false;
                }
            }
            SearchTextIsFocused = true;
        }

        #region search request text methods
        /// <summary>
        /// Hides the lists and stores the text in the field directly, without notification.
        /// Non-blank text is saved to history, then with the network up the search starts, passing
        /// through onLocationObtained when location search has a last location; offline, only the
        /// warning shows. Blank text does nothing beyond hiding the lists.
        /// </summary>
        public void SearchTextCompleted(string txtSearch, bool voiceInitiated=false)
        {
            IsSuggestVisible = false;
            IsSavedRequestsVisible = false;
            searchData = txtSearch;
            if (!String.IsNullOrWhiteSpace(searchData))
            {
                saveSearchRequest(searchData);
                lastSearchedQuery = searchData;
                if (NetworkAvailability.IsNetworkAvailable)
                {
                    VoiceSearching = voiceInitiated;
                    Warning = false;
                    SettingsManager settings = SettingsManager.sharedInstance();
                    if (settings.ClearCookies)
                    {
                        WebViewManager.ClearCookies();
                        // The setting is reset so cookies are cleared only on the first search
                        // after it was turned on.
                        settings.ClearCookies = false;
                    }
                    if (settings.LocationSearch && settings.LastLocation != null)
                    {
                        // 'onLocationObtained' will call 'startSearch()'
                        onLocationObtained(settings.LastLocation.Position);
                    }
                    else
                    {
                        startSearch();
                    }
                }
                else
                {
                    Warning = true;
                }
            }
        }

        /// <summary>
        /// Acts only on a real change. Empty text hides suggestions and may show the saved
        /// requests; other text shows the suggestions view and, when online, restarts the 0.15 s
        /// timer, so a request goes out only after typing pauses for that long.
        /// </summary>
        public void SearchTextChanged(string txtSearch)
        {
            try
            {
                if (searchData != txtSearch)
                {
                    stopSuggestionsTimer();
                    if (!string.IsNullOrEmpty(txtSearch))
                    {
                        IsSavedRequestsVisible = false;
                    }
                    SearchData = txtSearch;
                    if (string.IsNullOrEmpty(searchData))
                    {
                        IsSuggestVisible = false;
                        if ((SavedRequestsData != null) && (SavedRequestsData.Count > 0) && SettingsManager.sharedInstance().SearchHistory)
                        {
                            IsSavedRequestsVisible = true;
                        }
                    }
                    else
                    {
                        IsSuggestVisible = true;
                        if (NetworkAvailability.IsNetworkAvailable)
                        {
                            Warning = false;
                            startSuggestionsTimer();
                        }
                        else
                        {
                            Warning = true;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                string message = ex.Message;
            }
        }
        #endregion

        #region query suggestions methods
        /// <summary>
        /// Each call adds one Tick handler, so callers stop the timer first; handleSuggestionsTimer
        /// removes the handler again, making each start a single request.
        /// </summary>
        private void startSuggestionsTimer()
        {
            if (suggestionsTimer == null)
            {
                suggestionsTimer = new DispatcherTimer();
            }
            suggestionsTimer.Interval = TimeSpan.FromSeconds(0.15);
            suggestionsTimer.Tick += handleSuggestionsTimer;
            suggestionsTimer.Start();
        }

        private void handleSuggestionsTimer(object sender, EventArgs e)
        {
            suggestionsTimer.Tick -= handleSuggestionsTimer;
            suggestionsTimer.Stop();
            requestSuggestions(SearchData);
        }

        private void stopSuggestionsTimer()
        {
            if (suggestionsTimer != null)
            {
                suggestionsTimer.Tick -= handleSuggestionsTimer;
                suggestionsTimer.Stop();
            }
        }

        /// <summary>
        /// The request carries the language, a dataset for filters other than None and Web,
        /// "latitude,longitude" when location search has a known last position, and the escaped
        /// query taken from the searchData field. The reply arrives through
        /// serviceresponse_ResponseReceived.
        /// </summary>
        private void requestSuggestions(string text)
        {
            Dictionary<string, string> uriparams = new Dictionary<string, string>();
            SettingsManager settings = SettingsManager.sharedInstance();
            uriparams.Add(SearchConstants.LanguageParam, settings.SearchLanguage);                      // Language  
            string dataset;
            if (SelectedFilter != null && SelectedFilter.FilterType != SearchConstants.Filter.None && 
                SelectedFilter.FilterType != SearchConstants.Filter.Web)
            {
                SearchConstants.SuggestionDatasetValue.TryGetValue(SelectedFilter.FilterType, out dataset);
                uriparams.Add(SearchConstants.SuggestionDatasetParam, dataset);                         // Dataset
            }
            if ((SettingsManager.sharedInstance().LocationSearch) && (SettingsManager.sharedInstance().LastLocation != null) && (SettingsManager.sharedInstance().LastLocation.Position != GeoCoordinate.Unknown))
            {
                GeoCoordinate location = SettingsManager.sharedInstance().LastLocation.Position;
                // E.g. 10.5 and -3.25 give "10.5,-3.25"; string concatenation formats the doubles
                // with the current culture.
                uriparams.Add(SearchConstants.SuggestionLocationParam, location.Latitude + "," + location.Longitude);    // Latitude & Longitude
            }            
            uriparams.Add(SearchConstants.QueryParam, Uri.EscapeDataString(searchData));

            string uri = BuildRequestUrl.GetRequestUrl(SearchManager.sharedInstance().SearchDomain + SearchConstants.SuggestionsUrl, uriparams, false);
            // A new service object and handler for each request, so overlapping replies all arrive
            // and the query check in the reply handler sorts them out.
            SyneTorServiceRequestResponse service = new SyneTorServiceRequestResponse();
            service.ResponseReceived += new SyneTorServiceRequestResponse.ResponseReceivedEventHandler(serviceresponse_ResponseReceived);
            service.InitiateHttpWebRequest(uri, null);
        }

        private void serviceresponse_ResponseReceived(string strResponse)
        {
            try
            {
                if (!string.IsNullOrEmpty(strResponse))
                {
                    
                    List<string> SuggestedDataItems = null;
                    strResponse = strResponse.TrimStart(new char[] { '[' });
                    string textToSearch = strResponse.Substring(0, strResponse.IndexOf("\",[") + 1);
                    int NextStartIndex = textToSearch.Length + 2;
                    // The service reply is reshaped into an object the JSON converter can read.
                    // For a reply of ["ab",["abc","abd"]] the leading '[' is stripped,
                    // textToSearch becomes "ab" with its quotes (up to the ",[ after it, as the
                    // query may hold commas), and the inner list loses its closing "]]". The
                    // result is {"Letter":["ab","abc","abd"]}. A reply of another shape gives
                    // invalid JSON or makes Substring throw, and the catch below drops it.
                    strResponse = strResponse.Substring(NextStartIndex, strResponse.Count() - NextStartIndex - 2);
                    string strResult = string.Format("{0},{1}", textToSearch, strResponse);
                    string suggestionsJson = string.Format("{{\"Letter\":[{0}]}}", strResult);
                    

                    // The first element echoes the query the reply is for. It is removed, and the
                    // list is used only if it equals the current searchData, so a reply for
                    // earlier text, e.g. "ca" after the box became "cat", is dropped.
                    Suggestions obj = SyneTorJsonConverter.Deserialize<Suggestions>(suggestionsJson);
                    SuggestedDataItems = obj.Letter.ToList<string>();
                    textToSearch = SuggestedDataItems[0];
                    SuggestedDataItems.RemoveAt(0);
                    if (textToSearch.Equals(searchData))
                    {
                        populatedSuggestedData(SuggestedDataItems);
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Keeps only suggestions that contain the current text, case-sensitively. One that starts
        /// with it is split, e.g. "ca" and "cat food" give term "ca" and rest "t food"; "pica"
        /// keeps term "" and rest "pica"; "dog" is dropped. The list shows only while the box has
        /// focus and at least one item passed.
        /// </summary>
        private void populatedSuggestedData(List<string> suggestedDataItems)
        {
            SuggestionsData.Clear();
            if ((null != suggestedDataItems) && (suggestedDataItems.Count > 0))
            {
                foreach (string saveData in suggestedDataItems)
                {
                    if (saveData.Contains(searchData))
                    {
                        string searchText="";
                        string restOfText = saveData;
                      
                        if (saveData.StartsWith(searchData))
                        {
                            searchText = searchData;
                            restOfText = saveData.Substring(searchData.Length, saveData.Length - searchData.Length); 
                        }
                        SuggestionsData.Add(new SuggestionItem { ItemTermText = searchText, ItemSuggestionText = restOfText, ItemCommand = AppendSearchCommand });
                    }
                }
                RaisePropertyChanged("SuggestionsData");
                if (SearchTextIsFocused && SuggestionsData.Count > 0)
                {
                    IsSuggestVisible = true;
                }
                else
                {
                    IsSuggestVisible = false;
                }
            }
            else
            {
                IsSuggestVisible = false;
                RaisePropertyChanged("SuggestionsData");
            }
        }
        #endregion

        #region Voice Methods
        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this is true for Normal, or for Completed with
        /// Success.
        /// </summary>
        public bool IsSpeakIcon
        {
            get
            {
                if (null != recognizer)
                {
                    if (recognizer.state == VoiceRecognizer.State.Normal || recognizer.state == VoiceRecognizer.State.Completed && recognizer.resolveStatus == VoiceRecognizer.ResolveStatus.Success)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Shown only while the recorded speech is being resolved.
        /// </summary>
        public bool IsActionIcon
        {
            get
            {
                if (null != recognizer)
                {
                    if (recognizer.state == VoiceRecognizer.State.Resolving)
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Cancelled, or Completed without Success, by the same &amp;&amp; over || precedence.
        /// </summary>
        public bool IsWarningIcon
        {
            get
            {
                if (null != recognizer)
                {
                    if (recognizer.state == VoiceRecognizer.State.Cancelled || recognizer.state == VoiceRecognizer.State.Completed && recognizer.resolveStatus != VoiceRecognizer.ResolveStatus.Success)
                        return true;
                }
                return false;
            }
        }
        
        /// <summary>
        /// Showing the overlay refreshes VoiceText; hiding it stops the recognizer when one exists.
        /// </summary>
        public bool IsSpeakNowVisible
        {
            get
            {
                return isSpeakNowVisible;
            }
            set
            {
                if (isSpeakNowVisible != value)
                {
                    isSpeakNowVisible = value;
                    if (isSpeakNowVisible)
                    {
                        RaisePropertyChanged("VoiceText");
                    }
                    else if (null != recognizer)
                    {
                        recognizer.Stop();
                    }
                    RaisePropertyChanged("IsSpeakNowVisible");
                }
            }
        }

        /// <summary>
        /// False once recognition has Completed or been Cancelled, and true with no recognizer.
        /// </summary>
        public bool SingleButton
        {
            get
            {
                if (null != recognizer)
                {
                    if (recognizer.state == VoiceRecognizer.State.Completed || recognizer.state == VoiceRecognizer.State.Cancelled)
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// True only for a Completed result without Success.
        /// </summary>
        public bool MultiButton
        {
            get
            {
                if (null != recognizer)
                {
                    if (recognizer.state == VoiceRecognizer.State.Completed && recognizer.resolveStatus != VoiceRecognizer.ResolveStatus.Success)
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Recording, Resolving, Completed (split by resolve status) and Cancelled map to their
        /// resource strings; any other state, or no recognizer, shows the recording text.
        /// </summary>
        public string VoiceText
        {
            get
            {
                if (null != recognizer)
                {
                    switch (recognizer.state)
                    {
                        case VoiceRecognizer.State.Recording:
                            return AppResources.VoiceRecord;
                        case VoiceRecognizer.State.Resolving:
                            return AppResources.VoiceResolve;
                        case VoiceRecognizer.State.Completed:
                            return (recognizer.resolveStatus == VoiceRecognizer.ResolveStatus.Success) ? AppResources.VoiceCompleted : AppResources.VoiceDidntGet;
                        case VoiceRecognizer.State.Cancelled:
                            return AppResources.VoiceCancelled;
                    }
                }
                return AppResources.VoiceRecord;
            }
        }

        /// <summary>
        /// Follows the same states as VoiceViewBorder with darker shades; Cancelled and unlisted
        /// states fall back to dark red.
        /// </summary>
        public SolidColorBrush CancelBtnHightlight
        {
            get
            {
                if (null != recognizer)
                {
                    switch (recognizer.state)
                    {
                        case VoiceRecognizer.State.Recording:
                            return Application.Current.Resources["DarkRed"] as SolidColorBrush;
                        case VoiceRecognizer.State.Resolving:
                            return Application.Current.Resources["DarkBlue"] as SolidColorBrush;
                        case VoiceRecognizer.State.Completed:
                            return (recognizer.resolveStatus == VoiceRecognizer.ResolveStatus.Success) ? Application.Current.Resources["DarkGreen"] as SolidColorBrush : Application.Current.Resources["DarkGold"] as SolidColorBrush;
                    }
                }
                return Application.Current.Resources["DarkRed"] as SolidColorBrush;
            }
        }
        /// <summary>
        /// Red while recording, blue while resolving, green or gold by result once completed, red
        /// otherwise.
        /// </summary>
        public SolidColorBrush VoiceViewBorder
        {
            get
            {
                if (null != recognizer)
                {
                    switch (recognizer.state)
                    {
                        case VoiceRecognizer.State.Recording:
                            return Application.Current.Resources["Red"] as SolidColorBrush;
                        case VoiceRecognizer.State.Resolving:
                            return Application.Current.Resources["Blue"] as SolidColorBrush;
                        case VoiceRecognizer.State.Completed:
                            return (recognizer.resolveStatus == VoiceRecognizer.ResolveStatus.Success) ? Application.Current.Resources["Green"] as SolidColorBrush : Application.Current.Resources["Gold"] as SolidColorBrush;
                    }
                }
                return Application.Current.Resources["Red"] as SolidColorBrush;
            }
        }
        /// <summary>
        /// Hides the lists and any open overlay, then opens the voice search page through the root
        /// frame.
        /// </summary>
        public void OnVoiceSearch(object objData)
        {
            HideAllViews();

            initiateWindowsPhone8VoiceSearch();
        }

        private void initiateWindowsPhone8VoiceSearch()
        {
            PhoneApplicationFrame frame = System.Windows.Application.Current.RootVisual as PhoneApplicationFrame;
            frame.Navigate(new Uri(PageURLConstants.VoiceSearchPage, UriKind.Relative));
        }

        private void initiateWindowsPhone7VoiceSearch()
        {
            if (SettingsManager.sharedInstance().VoiceSearch)
            {
                if (NetworkAvailability.IsNetworkAvailable)
                {
                    IsSpeakNowVisible = true;
                    if (null != recognizer)
                    {
                        recognizer.Start();
                    }
                }
                else
                {
                    Warning = true;
                }
            }
            else
            {
                MessageBox.Show(AppResources.VoiceWarning);
            }
        }

        private void onVoiceSearchCancel(object objData)
        {
            recognizer.Cancel();
        }
        /// <summary>
        /// Each state refreshes the overlay text, and recording, resolving and completion also
        /// refresh the colors. From Resolving on, the level bars are reset by calling the buffer
        /// handler with a null sender. A successful completion or a cancel closes the overlay after
        /// 0.5 s, while a failed completion leaves it open. The icon flags are refreshed after the
        /// switch, whatever the state.
        /// </summary>
        private void onVoiceRecognizerStateChanged(object sender, VoiceRecognizer.StateChangedEventArgs args)
        {
            switch (args.state)
            {
                case VoiceRecognizer.State.Recording:
                    RaisePropertyChanged("VoiceText");
                    RaisePropertyChanged("VoiceViewBorder");
                    RaisePropertyChanged("CancelBtnHightlight");
                    break;
                case VoiceRecognizer.State.Resolving:
                    RaisePropertyChanged("VoiceText");
                    RaisePropertyChanged("VoiceViewBorder");
                    RaisePropertyChanged("CancelBtnHightlight");
                    onVoiceRecognizerBuferCompleted(null, null);
                    break;
                case VoiceRecognizer.State.Completed:
                    RaisePropertyChanged("VoiceText");
                    RaisePropertyChanged("VoiceViewBorder");
                    RaisePropertyChanged("CancelBtnHightlight");
                    onVoiceRecognizerBuferCompleted(null, null);
                    if (null != recognizer)
                    {
                        if (recognizer.resolveStatus == VoiceRecognizer.ResolveStatus.Success)
                        {
                            closeByTimer();
                        }
                    }
                    break;
                case VoiceRecognizer.State.Cancelled:
                    RaisePropertyChanged("VoiceText");
                    // reset bar
                    onVoiceRecognizerBuferCompleted(null, null);
                    closeByTimer();
                    break;
            }
            updateIcons();
        } 
        
        private void updateIcons()
        {
            RaisePropertyChanged("IsSpeakIcon");
            RaisePropertyChanged("IsActionIcon");
            RaisePropertyChanged("IsWarningIcon");
            RaisePropertyChanged("SingleButton");
            RaisePropertyChanged("MultiButton");
        }
        /// <summary>
        /// A new one-shot 0.5 s timer on each call; its handler detaches itself and hides the
        /// overlay, which also stops the recognizer.
        /// </summary>
        private void closeByTimer()
        {
            DispatcherTimer closeTimer = new DispatcherTimer();
            double delay = 0.5;
            closeTimer.Interval = TimeSpan.FromSeconds(delay);
            EventHandler handler = null;
            handler = delegate(object sender, EventArgs e)
            {
                closeTimer.Tick -= handler;
                closeTimer.Stop();
                IsSpeakNowVisible = false;
            };
            closeTimer.Tick += handler;
            closeTimer.Start();
            
        
        }

        /// <summary>
        /// Draws a scrolling level meter on the page's Indicator canvas. A null sender, as passed
        /// by the state handler, takes the else branch and flattens every line to the 59–61
        /// baseline and hides it. With data, the first call only creates 50 hidden gray lines
        /// spaced canvas width / 50 apart; later calls shift the lines five places left and draw
        /// five new samples in the last five slots.
        /// </summary>
        private void onVoiceRecognizerBuferCompleted(object sender, VoiceRecognizer.StateAmplitudeEventArgs args)
        {
            Canvas MyCanvas = ((MainPage)((PhoneApplicationFrame)System.Windows.Application.Current.RootVisual).Content).Indicator;

            if (null != sender && null != args.buf)
            {
                double maxAm = 0;
                // Reads buf[0] to buf[4], so the buffer must hold at least five values.
                for (int i = 0; i < 5; i++)
                    if (maxAm < args.buf[i])
                        maxAm = args.buf[i];

                // The largest of the five samples, but at least 3000, maps to 45 px on each side.
                // E.g. a peak of 9000 gives coeff 0.005, so 9000 draws Y1 = 106 and Y2 = 14; when
                // all are under 3000, coeff is 0.015 and 1500 draws 22.5 px.
                if (maxAm < 3000)
                    maxAm = 3000;

                double coeff = 45 / maxAm;
                if (MyCanvas.Children.Count < 50)
                {
                    double step = MyCanvas.ActualWidth / 50;
                    SolidColorBrush blackBrush = new SolidColorBrush();
                    blackBrush.Color = Colors.Gray;
                    for (int i = 0; i < 50; i++)
                    {
                        Line MyLine = new Line();
                        MyLine.StrokeThickness = 5;
                        MyLine.Stroke = blackBrush;
                        MyLine.X1 = i * step + 5;
                        MyLine.Y1 = 61;
                        MyLine.X2 = i * step + 5;
                        MyLine.Y2 = 59;

                        MyCanvas.Children.Add(MyLine);
                        MyLine.Opacity = 0;
                    }
                }
                else
                {
                    // Line i takes the values of line i+5, so older samples move five slots left
                    // per buffer and the first five are overwritten.
                    for (int i = 0; i < 45; i++)
                    {
                        Line line1 = MyCanvas.Children[i] as Line;
                        Line line2 = MyCanvas.Children[i + 5] as Line;

                        line1.Y1 = line2.Y1;
                        line1.Y2 = line2.Y2;
                        line1.Opacity = line2.Opacity;
                    }
                    for (int i = 0; i < 5; i++)
                    {
                        double amplitude = args.buf[i];
                        amplitude *= coeff;
                        Line currentLine = MyCanvas.Children[i + 45] as Line;
                        currentLine.Y1 = 61 + amplitude;
                        currentLine.Y2 = 59 - amplitude;
                        currentLine.Opacity = 1;
                    }
                }
            }
            else
            {
                if (0 < MyCanvas.Children.Count)
                {
                    for (int i = 0; i < MyCanvas.Children.Count; i++)
                    {
                        Line MyLine = MyCanvas.Children[i] as Line;
                        MyLine.Y1 = 61;
                        MyLine.Y2 = 59;
                        MyLine.Opacity = 0;
                    }
                }
            }
        }
        
        /// <summary>
        /// On success the first hypothesis fills the box and, when nonempty, is searched with the
        /// voice flag set; NoSpeech and NoMatch leave the box and the search as they are.
        /// </summary>
        private void onVoiceRecognizerResolveCompleted(object sender, VoiceRecognizer.ResolveCompletedEventArgs args)
        {  
            switch(args.status)
            {
                case VoiceRecognizer.ResolveStatus.Success:
                    if(null!=args.hypothesis)
                    {
                        SearchData = args.hypothesis.First();
                        if (!String.IsNullOrEmpty(SearchData))
                        {
                            SearchTextCompleted(SearchData, true);
                        }
                    }
                    break;
                case VoiceRecognizer.ResolveStatus.NoSpeech:
                    break;
                case VoiceRecognizer.ResolveStatus.NoMatch:
                    break;
            }     
        }
        #endregion

        #region SearchWebPageMethods
        private bool backNavigation()
        {
            try
            {
                CurrentBrowser.InvokeScript("eval", new string[] { "history.go(-1)" });
            }
            catch (System.Exception ex)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region WebView callbacks

        /// <summary>
        /// Only the main browser's pages are pushed to History, but every navigated event, from
        /// either browser, records a success in WebViewManager.
        /// </summary>
        public void OnNavigated(object sender, NavigationEventArgs e)
        {
            if (sender == CurrentBrowser)
            {
                AddToStack(e.Uri);
            }
            WebViewManager.RecordNavigationSuccess();
        }

        /// <summary>
        /// Skips null, empty and hostless URIs such as about:blank, so only pages with a host enter
        /// History. Each item stores the filter and query active when it was pushed, which
        /// NavigateBack compares later.
        /// </summary>
        private void AddToStack(Uri uri)
        {
            if (uri == null || String.IsNullOrEmpty(uri.ToString()) || string.IsNullOrEmpty(uri.Host))
            {
                return;
            }
            HistoryItem hItem = new HistoryItem();
            hItem.filter = SelectedFilter;
            hItem.type = PageSourceType.URI;
            hItem.source = uri.OriginalString;
            hItem.searchText = searchData;            
            History.PushItem(hItem);
        }

        /// <summary>
        /// Main browser events go through currentBrowserOnNavigatingTasks first. SRP URIs without a
        /// client parameter are navigated again with one appended. Any exception is ignored, and
        /// App.WasDormant is cleared once a navigation starts.
        /// </summary>
        public void OnNavigating(object sender, NavigatingEventArgs e)
        {
            try
            {
                if (sender == CurrentBrowser)
                {
                    currentBrowserOnNavigatingTasks(sender, e);
                }
                // Add Client parameter to SRP requests
                if (AnalyzeRequestUri.IsSRP(e.Uri))
                {
                    IDictionary<string, string> queryParams = AnalyzeRequestUri.GetQueryParams(e.Uri);
                    if (!queryParams.ContainsKey("client")) // Client Id was not set
                    {
                        // The parameter is appended with "&", which assumes the URI already has a
                        // query string.
                        CurrentBrowser.Navigate(new Uri(e.Uri.OriginalString + "&client=mobilesearchapp"));
                    }
                }


                ((App)System.Windows.Application.Current).WasDormant = false;
            }
            catch (System.Exception ex)
            {                
            }

        }

        /// <summary>
        /// tel: and javascript: URIs leave the progress indicator off. A hostless URI is rewritten
        /// and navigated again, while a URI with a host updates the filter, page type and query
        /// from its contents.
        /// </summary>
        private void currentBrowserOnNavigatingTasks(object sender, NavigatingEventArgs e)
        {
            // A tel: navigation is cancelled below, so the views stay as they are.
            if (e.Uri.Scheme != "tel")
            {
                HideAllViews();
                IsFilterSelectorVisible = false;
            }
            if (e.Uri.Scheme != "tel" && e.Uri.Scheme != "javascript")
            {
                IsProgressVisible = true;
            }

            if (string.IsNullOrEmpty(e.Uri.Host))
            { 
                string source = e.Uri.OriginalString;
                string uriPath = e.Uri.AbsolutePath.ToString();
                // Splitting the whole string on its path leaves what follows the path in parts[1].
                // For "about:blank?x=1" the path is "blank" and the parts are "about:" and "?x=1",
                // so the page's current source gets "&x=1" appended. For another hostless URI with
                // path "/search" and rest "?q=a", the browser goes to SearchDomain +
                // "/search?q=a".
                string[] parts = Regex.Split(source, Regex.Escape(uriPath));

                if (e.Uri.Scheme == "about" && uriPath == "blank")
                {
                    string url=((MainPage)((PhoneApplicationFrame)System.Windows.Application.Current.RootVisual).Content).webView.Source.ToString();
                    CurrentBrowser.Navigate(new Uri(url + "&" + parts[1].Trim(new char[]{'?'}), UriKind.RelativeOrAbsolute));
                    return;
                }
                else if (e.Uri.Scheme != "javascript" && e.Uri.Scheme != "tel")
                { 
                    CurrentBrowser.Navigate(new Uri(SearchManager.sharedInstance().SearchDomain + e.Uri.AbsolutePath.ToString() + parts[1], UriKind.RelativeOrAbsolute));
                    return;
                }
                else if (e.Uri.Scheme == "tel")
                {
                    // The path of a tel: URI is the number; the call screen opens and the browser
                    // navigation is cancelled.
                    var task = new Microsoft.Phone.Tasks.PhoneCallTask()
                    {
                        PhoneNumber = uriPath
                    };

                    task.Show();
                    e.Cancel = true;
                    return;
                }
               }
            else
            {
                // Files open in the external browser, and so does every page that is not SRP on a
                // low-memory device. The navigation itself is not cancelled here, and
                // OnNavigationFailed reloads the current page for these URIs.
                if (AnalyzeRequestUri.IsFile(e.Uri) || (DeviceConfiguration.IsLowMemoryDevice && !AnalyzeRequestUri.IsSRP(e.Uri)))
                {
                    BrowserTask.OpenUrl(e.Uri);
                }

                // A URI for another filter selects that filter, and the SelectedFilter setter
                // navigates the rebuilt search, so this navigation is cancelled.
                if (updateSelectedFilterByFilter(AnalyzeRequestUri.GetFilterType(e.Uri)))
                {
                    e.Cancel = true;
                }

                // The page type follows the URI, except during sign-in or on the uncompressed Home
                // layout.
                if (Compressed && State.Page != SyneTor.Model.MainPageState.PageType.SignIn)
                {
                    State.Page = AnalyzeRequestUri.IsSRP(e.Uri) ? SyneTor.Model.MainPageState.PageType.SRP : SyneTor.Model.MainPageState.PageType.ThirdParty;
                    notifyMainPageStateChanged();
                }

                // A query read from the URI that differs from the box becomes the new box text and
                // is run through SearchTextCompleted, which saves it and starts a search for it.
                string searchQuery = AnalyzeRequestUri.GetSearchQuery(e.Uri);
                if (!string.IsNullOrEmpty(searchQuery) && searchQuery!=SearchData)
                {
                    SearchData = searchQuery;
                    SearchTextCompleted(searchQuery, false);
                }
            }
        }

        /// <summary>
        /// Returns true only when the URI names a filter other than None that differs from the
        /// current one, after showing the filter bar and selecting that filter, which navigates
        /// through the setter.
        /// </summary>
        private bool updateSelectedFilterByFilter(SearchConstants.Filter filter)
        {
            FilterItem filterItem = FilterToFilterItem[SearchConstants.Filter.Web];
            FilterToFilterItem.TryGetValue(filter, out filterItem);
            if (SearchConstants.Filter.None != filter && SelectedFilter != filterItem)
            {
                IsFilterSelectorVisible = true;
                SelectedFilter = filterItem;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Handles messages from the image page's script: ImgMetadata carries the image list for
        /// the viewer, and ImgClick carries the tapped index, after which the image viewer page
        /// opens. Messages that fail to parse are ignored.
        /// </summary>
        public void OnImageBrowserScriptNotify(object sender, NotifyEventArgs e)
        {
            try
            {
                ScriptNotifyConverter.MessageType type = ScriptNotifyConverter.getType(e.Value);
                
                if (type == ScriptNotifyConverter.MessageType.ImgClick)
                {
                    int imageIndex = ScriptNotifyConverter.getObject<Int32>(e.Value);

                        imageViewerViewModel.CurrentIndex = imageIndex;

                    (((PhoneApplicationFrame)App.Current.RootVisual).Content as MainPage).NavigationService.Navigate(new Uri(PageURLConstants.ImageViewerPage, UriKind.Relative));
                }
                else if (type == ScriptNotifyConverter.MessageType.ImgMetadata)
                { 
                    List<ImageViewerItem> metaData = ScriptNotifyConverter.getObject<List<ImageViewerItem>>(e.Value);
                    if (imageViewerViewModel == null)
                    {
                        imageViewerViewModel = new ImageViewerViewModel();
                    }
                    imageViewerViewModel.ImageViewerList = metaData;   
                }                
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// A load without a URI counts only when HtmlContent is set. Outside sign-in and in the
        /// compressed layout, the main browser's page is shown, the warning cleared and the page
        /// pushed to History, with the filter bar for SRP pages that have a query; a load in either
        /// browser makes the view opaque and stops progress.
        /// </summary>
        public void OnLoadCompleted(object sender, NavigationEventArgs e)
        {
            try
            {
                if ((e.Uri == null || String.IsNullOrEmpty(e.Uri.ToString())))
                {
                    if (String.IsNullOrEmpty(HtmlContent))
                    {
                        return;
                    }
                }

                if (Compressed && State.Page != SyneTor.Model.MainPageState.PageType.SignIn)
                {
                    if (sender == CurrentBrowser)
                    {
                        if (!string.IsNullOrEmpty(SearchData) && AnalyzeRequestUri.IsSRP(e.Uri))
                        {
                            IsFilterSelectorVisible = true;
                        }

                        Warning = false;
                        IsWebViewVisible = true;
                        AddToStack(e.Uri);
                    }

                    WebViewOpacity = 1;
                    IsProgressVisible = false;
                }
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// Reloads the top of History when it is a URI, or else rebuilds the search from the box
        /// text, filter type and stored location; with neither, nothing happens.
        /// </summary>
        public void ReloadCurrentPage()
        {
            HistoryItem hItem = History.LastItem;
            if(hItem!=null && hItem.type==PageSourceType.URI)
            {
                Uri uri = new Uri(hItem.source);
                if (!string.IsNullOrEmpty(SearchData) && AnalyzeRequestUri.IsSRP(uri))
                {
                    IsFilterSelectorVisible = true;
                    // Stores this search's location again for the headers (lost at a tombstone).
                    SearchManager.sharedInstance().GetSearchURI(SearchData, SelectedFilterType, searchLocation, false);
                }
                CurrentBrowser.Navigate(uri, null, SearchManager.sharedInstance().GetSearchHeaders());
            }
            else if (!string.IsNullOrEmpty(SearchData))
            {
                Uri uri = new Uri(SearchManager.sharedInstance().GetSearchURI(SearchData, SelectedFilterType, searchLocation, false));
                IsFilterSelectorVisible = true;
                CurrentBrowser.Navigate(uri, null, SearchManager.sharedInstance().GetSearchHeaders());
            }
        }

        /// <summary>
        /// Home has no page to reload.
        /// </summary>
        public void ReloadAllPages()
        {
            if (State.Page != MainPageState.PageType.Home)
            {
                ReloadCurrentPage();
            }
        }

        /// <summary>
        /// A failure right after the app was dormant is taken as lost state: the pages are reloaded
        /// once and the flag cleared. Failures for files, tel: links and pages handed to the
        /// external browser reload the current page. Any other failure is recorded and shows the
        /// warning, which hides the web view.
        /// </summary>
        public void OnNavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            if (((App)System.Windows.Application.Current).WasDormant)
            {
                ReloadAllPages();
                ((App)System.Windows.Application.Current).WasDormant = false;
                return;
            }

            IsProgressVisible = false;

            if (e != null && e.Uri != null && sender == CurrentBrowser)
            {
              if (AnalyzeRequestUri.IsFile(e.Uri) || AnalyzeRequestUri.IsTelephone(e.Uri) || (DeviceConfiguration.IsLowMemoryDevice && !AnalyzeRequestUri.IsSRP(e.Uri)))
                {
                    ReloadCurrentPage();
                    return;
                }
            }
            WebViewManager.RecordNavigationFailure();

            Warning = true;
        }

        /// <summary>
        /// Replaces the browser content with an empty HTML page; GoHome uses it to clear the last
        /// result.
        /// </summary>
        private void loadLocalResouce()
        { 
            string allContent="<html></html>";

            WebViewManager.getBrowser().NavigateToString(allContent);
        }

        /// <summary>
        /// HTML sources are kept in HtmlContent, so OnLoadCompleted accepts their load, which
        /// carries no URI; empty sources are ignored.
        /// </summary>
        private void loadPageSource(string source, PageSourceType type)
        {
            if (!string.IsNullOrEmpty(source))
            {
                IsProgressVisible = true;
                if (type == PageSourceType.HTML)
                {
                    HtmlContent = source;
                    CurrentBrowser.NavigateToString(source);
                }
                else
                {
                    CurrentBrowser.Navigate(new Uri(source));
                }
            }
        }

        /// <summary>
        /// Runs from SearchTextCompleted or after a location fix. State.Page is set before
        /// navigating, so notifyMainPageStateChanged compresses the layout and picks the icon set
        /// first.
        /// </summary>
        private void startSearch()
        {
            if (!String.IsNullOrWhiteSpace(searchData))
            {
                IsWebViewVisible = true;
                WebViewOpacity = 1;
                // Text containing an http or https scheme that reads as an address is opened as a
                // third-party page, and any other text is searched.
                Uri thirdPartyUri;
                if ((searchData.Contains("http://") || SearchData.Contains("https://")) && Uri.TryCreate(searchData, UriKind.Absolute, out thirdPartyUri))
                {
                    State.Page = MainPageState.PageType.ThirdParty;
                    notifyMainPageStateChanged();
                    CurrentBrowser.Navigate(thirdPartyUri);
                }
                else
                {
                    State.Page = MainPageState.PageType.SRP;
                    notifyMainPageStateChanged();
                    // SRP navigation goes through WebViewManager with the filter type, location
                    // and voice flag.
                    WebViewManager.NavigateWebView(SearchData, SelectedFilterType, searchLocation, VoiceSearching);
                }
                IsProgressVisible = true;
            }
        }

        /// <summary>
        /// Detaches itself from SettingsManager.LocationObtained so a later fix cannot start
        /// another search; an unknown position keeps the previous searchLocation.
        /// </summary>
        private void onLocationObtained(GeoCoordinate location)
        {
            SettingsManager.sharedInstance().LocationObtained -= onLocationObtained;
            if (!location.IsUnknown)
            {
                searchLocation = location;
            }
            startSearch();
        }
        #endregion

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The handler is copied to a local first, so it cannot change between the null check and
        /// the call.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region WebControl Scrolling Manipulation

        /// <summary>
        /// Runs after a layout pass, once the browser's template exists, and hooks
        /// ManipulationDelta on the last Border among the browser's descendants before detaching
        /// itself. Removing the handler first keeps a single subscription if this runs again. While
        /// no Border exists, Last() throws, the exception is swallowed and the next layout pass
        /// tries again.
        /// </summary>
        private void BrowserLayoutUpdated(object sender, EventArgs e)
        {
            try
            {
                Border browserBorderElement = CurrentBrowser.Descendants<Border>().Last() as Border;
                // remove handler in case already attached
                browserBorderElement.ManipulationDelta -= new System.EventHandler<System.Windows.Input.ManipulationDeltaEventArgs>(OnBrowserScrolling);

                browserBorderElement.ManipulationDelta += new System.EventHandler<System.Windows.Input.ManipulationDeltaEventArgs>(OnBrowserScrolling);
                CurrentBrowser.LayoutUpdated -= new EventHandler(BrowserLayoutUpdated);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Only pure drags, with a zero scale delta, count. Distance accumulates while the
        /// direction holds and restarts on a reversal; below -20 the view goes full screen, above
        /// +20 it leaves full screen. E.g. deltas -8, -8 and -8 reach -24 and enter full screen,
        /// and a following +5 resets the total and restarts it at 5.
        /// </summary>
        private void OnBrowserScrolling(object sender, System.Windows.Input.ManipulationDeltaEventArgs e)
        {
            try
            {
                if (e.DeltaManipulation.Scale.X == 0 && e.DeltaManipulation.Scale.Y == 0) // Scrolling
                {
                    double deltaY = e.DeltaManipulation.Translation.Y;
                    if ((isBrowserScollingDown && deltaY >= 0) || (!isBrowserScollingDown && deltaY < 0))
                    {
                        browserScrollDistance = 0;
                    }
                    isBrowserScollingDown = deltaY < 0;
                    browserScrollDistance += deltaY;
                    if (browserScrollDistance < -20)
                    {
                        IsWebViewFullScreen = true;
                    }
                    // Exit Full Screen
                    else if (browserScrollDistance > 20)
                    {
                        IsWebViewFullScreen = false;
                    }
                }
            }
            catch (Exception) { }
        }

        #endregion

        /// <summary>
        /// Rebuilds what serialization does not carry: filters, commands, the voice recognizer with
        /// its three handlers, and a location update. State is created only when missing, so a
        /// restored State is kept, and restored suggestion items get the new AppendSearchCommand. A
        /// second call on the same instance throws in LoadFiltersAction.
        /// </summary>
        public void Update()
        {
            LoadFiltersAction();

            if (State == null)
            {
                State = new SyneTor.Model.MainPageState();
            }
            
            ClearSearchCommand = new DelegateCommand(
                new Action<object>(
                    m =>
                    {
                        if (IsSavedRequestsVisible)
                        {
                            IsSavedRequestsVisible = false;
                        }
                        else
                        {
                            SearchData = String.Empty;
                            SearchTextIsFocused = true;
                            IsSuggestVisible = false;
                        }
                    }));
            
            VoiceSearchCommand = new DelegateCommand(OnVoiceSearch);
            CancelVoiceSearchCommand = new DelegateCommand(onVoiceSearchCancel);
            AppendSearchCommand = new DelegateCommand(onAppendSearch);
            RemoveRequestCommand = new DelegateCommand(onRemoveRequest);
            if (SuggestionsData.Count > 0 ) 
            { 
                foreach (SuggestionItem item in SuggestionsData) 
                {
                    item.ItemCommand = AppendSearchCommand;
				}
	    	}
            recognizer = new VoiceRecognizer();
            recognizer.StateChanged += onVoiceRecognizerStateChanged;
            recognizer.BuferCompleted += onVoiceRecognizerBuferCompleted;
            recognizer.ResolveCompleted += onVoiceRecognizerResolveCompleted;

            // Starts a location update; SearchTextCompleted later reads settings.LastLocation.
            SettingsManager.sharedInstance().UpdateLocation();
        }

        /// <summary>
        /// Brings a restored instance in line with the page: State takes the current full-screen,
        /// focus and orientation values, and SelectedFilter is picked again from the serialized
        /// SelectedFilterType without navigating. lastSearchedQuery is not serialized, so it is
        /// taken from the box.
        /// </summary>
        public void Restore()
        {
            RaisePropertyChanged("ImageSourceMicSrc");

            State.IsWebViewFullScreen = IsWebViewFullScreen;
            State.IsInputFocused = IsInputFocused;

            PageOrientation orientation = ((MainPage)((PhoneApplicationFrame)System.Windows.Application.Current.RootVisual).Content).Orientation;
            State.IsOrientationPortrait = orientation == PageOrientation.PortraitUp || orientation == PageOrientation.Portrait;

            if (SelectedFilter == null || SelectedFilter.FilterType != SelectedFilterType)
            {
                // The field is set directly because the setter would navigate a new search;
                // FirstOrDefault gives null when no filter has that type.
                currentFilter = Filters.FirstOrDefault(x => x.FilterType == SelectedFilterType);
                changeFilterTasks(false);
            }
            lastSearchedQuery = SearchData;
        }

        /// <summary>
        /// Blanks the browser, clears History, the query and the location, resets to the Web filter
        /// (Filters element 0) and rechecks sign-in, then returns State to an unfocused,
        /// non-full-screen Home and re-derives the layout.
        /// </summary>
        public void GoHome()
        {
            WebViewOpacity = 0;
            HideAllViews();
            if (History.Count > 0)
            {
                History.Clear();
            }
            SearchData = string.Empty;
            lastSearchedQuery = string.Empty;
            HtmlContent = string.Empty;
            loadLocalResouce();
            IsFilterSelectorVisible = false;
            searchLocation = GeoCoordinate.Unknown;
            // SearchData is already empty here, so changeFilterTasks only refreshes the bindings
            // and does not navigate.
            SelectedFilter = Filters.ElementAt(0);
            RaisePropertyChanged("SelectedFilter");
            SignInHelper.CheckSignedInState();
            State.Page = MainPageState.PageType.Home;
            State.IsWebViewFullScreen = false;
            State.IsInputFocused = false;
            notifyMainPageStateChanged();
        }

        #region Event Handlers & Auxiliary methods

        /// <summary>
        /// Hides both lists, leaves full screen and closes the voice overlay, stopping the
        /// recognizer.
        /// </summary>
        public void HideAllViews()
        {
            IsSuggestVisible = false;
            IsSavedRequestsVisible = false;
            IsWebViewFullScreen = false;
            if (IsSpeakNowVisible)
            {
                if (null != recognizer)
                {
                    recognizer.Stop();
                }
                IsSpeakNowVisible = false;
            }
        }

        /// <summary>
        /// Hides every transient view that is open and returns true if any was; leaving the sign-in
        /// view also returns State to Home and rechecks sign-in when its state is Unknown.
        /// </summary>
        public bool HideTransientView() 
        {
            bool ret = false;

            if (IsSuggestVisible)
            {
                IsSuggestVisible = false;
                ret = true;
            }

            if (IsSavedRequestsVisible)
            {
                IsSavedRequestsVisible = false;
                ret = true;
            }

            if (IsSpeakNowVisible)
            {
                if (null != recognizer)
                {
                    recognizer.Stop();
                }
                IsSpeakNowVisible = false;
                ret = true;
            }

            if (IsSignInViewVisible)
            {
                // go back to main page
                IsSignInViewVisible = false;
                IsSignInBarVisible = true;
                State.Page = MainPageState.PageType.Home;
                notifyMainPageStateChanged();
                if (SignInHelper.State == SignInHelper.SignedInState.Unknown)
                {
                    SignInHelper.CheckSignedInState();
                }
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Back is consumed in this order: open transient views, then a History step, then Home
        /// from any compressed layout.
        /// </summary>
        public bool HandleBackKey()
        {
            if (HideTransientView())
            {
                return true;
            }
            if (NavigateBack())
            {
                return true;
            }

            // Since all transient things were hidden and there is no history back or forward, need to go Home.
            if (Compressed)
            {
                GoHome();
                return true;
            }

            return false; // not handled, so exit app
        }


        // Special navigate back through history that
        // accounts for hard to execute navigate back in the browser
        public bool NavigateBack()
        {
            // Two entries are needed: the current page, popped next, and the one to return to,
            // which stays on top as the new current page.
            if (History.Count < 2)
            {
                return false;
            }

            HistoryItem hItemFrom = History.PopItem();
            HistoryItem hItemTo = History.LastItem;

            // It's easier to execute a Navigate, so we use that here whenever possible
            if (hItemTo.type == PageSourceType.URI && hItemFrom.type == PageSourceType.URI)
            {
                Uri uriFrom = new Uri(hItemFrom.source);
                Uri uriTo = new Uri(hItemTo.source);

                // Back from an SRP page with the same query only switches the filter when it
                // differs; with a different query the box takes the target's query.
                if (AnalyzeRequestUri.IsSRP(uriFrom))
                {
                    if (hItemTo.searchText == hItemFrom.searchText)
                    {
                        if (hItemTo.filter != hItemFrom.filter)
                        {
                            // Set as Restore does: the setter would push and navigate a new page.
                            currentFilter = hItemTo.filter;
                            selectedFilterType = currentFilter.FilterType;
                            changeFilterTasks(false);
                            IsWebViewFullScreen = false;
                        }
                        CurrentBrowser.Navigate(uriTo);
                    }
                    else
                    {
                        SearchData = hItemTo.searchText;
                        lastSearchedQuery = SearchData;
                        CurrentBrowser.Navigate(uriTo);
                    }
                }
                else
                {
                    // Back from a page that is not SRP navigates and restores the query that page
                    // was opened with.
                    CurrentBrowser.Navigate(uriTo);
                    SearchData = hItemTo.searchText;
                    lastSearchedQuery = SearchData;
                }
                if (AnalyzeRequestUri.IsSRP(uriTo))
                {
                    IsFilterSelectorVisible = true;
                }
            }
            else
            {
                // Entries that are not both URIs load through loadPageSource, which also handles
                // HTML sources.
                loadPageSource(hItemTo.source, hItemTo.type);
            }
            return true;
        }

        /// <summary>
        /// The landscape orientations carry the Landscape flag bits, so the mask test matches
        /// either landscape side. The sign-in view height uses the host content's ActualWidth in
        /// landscape and ActualHeight otherwise, as OnSignInClick does, and full screen is left on
        /// each change.
        /// </summary>
        public void OnOrientationChanged(PageOrientation orientation)
        {
            if ((orientation & PageOrientation.Landscape) == PageOrientation.Landscape)
            {
                SignInViewHeight = Application.Current.Host.Content.ActualWidth;
                State.IsOrientationPortrait = false;
            }
            else
            {
                SignInViewHeight = Application.Current.Host.Content.ActualHeight;
                State.IsOrientationPortrait = true;
            }
            notifyMainPageStateChanged();
            IsWebViewFullScreen = false;
        }

        public bool IsSignInBarVisible
        {
            get
            {
                return isSignInBarVisible;
            }
            set
            {
                if (isSignInBarVisible != value)
                {
                    isSignInBarVisible = value;
                    RaisePropertyChanged("IsSignInBarVisible");
                }
            }
        }

        public bool IsSignInViewVisible
        {
            get
            {
                return isSignInViewVisible;
            }
            set
            {
                if (isSignInViewVisible != value)
                {
                    isSignInViewVisible = value;
                    RaisePropertyChanged("IsSignInViewVisible");
                }
            }
        }
        public SolidColorBrush SignInBtnHighlight
        {
            get
            {
                return Application.Current.Resources["SignInPressedGray"] as SolidColorBrush;
            }
        }
        public SolidColorBrush SignInBorderHighlight
        {
            get
            {
                return Application.Current.Resources["SignInPressedBorderGray"] as SolidColorBrush;
            }
        }

        /// <summary>
        /// Set by OnSignInClick and orientation changes, and reset to 0 by GoHomeFromSignIn.
        /// </summary>
        [DataMember]
        public double SignInViewHeight
        {
            get
            {
                return signInViewHeight;
            }
            set
            {
                if (value != signInViewHeight)
                {
                    signInViewHeight = value;
                    RaisePropertyChanged("SignInViewHeight");
                }
            }
        }

        /// <summary>
        /// Works like GoHome but also closes the sign-in view; it neither blanks the browser nor
        /// rechecks sign-in.
        /// </summary>
        public void GoHomeFromSignIn()
        {
            HideAllViews();
            if (History.Count > 0)
            {
                History.Clear();
            }
            SearchData = string.Empty;
            lastSearchedQuery = string.Empty;
            HtmlContent = string.Empty;
            SignInViewHeight = 0;
            IsSignInViewVisible = false;
            IsFilterSelectorVisible = false;
            searchLocation = GeoCoordinate.Unknown;
            SelectedFilter = Filters.ElementAt(0);
            RaisePropertyChanged("SelectedFilter");
            State.Page = MainPageState.PageType.Home;
            State.IsWebViewFullScreen = false;
            State.IsInputFocused = false;
            notifyMainPageStateChanged();
        }

        /// <summary>
        /// Sizes the sign-in view for the current orientation and sets the SignIn page, which makes
        /// notifyMainPageStateChanged show the view, then starts sign-in.
        /// </summary>
        public void OnSignInClick()
        {
            SignInViewHeight = State.IsOrientationPortrait ? Application.Current.Host.Content.ActualHeight : Application.Current.Host.Content.ActualWidth;
            State.Page = MainPageState.PageType.SignIn;
            notifyMainPageStateChanged();
            SignInHelper.SignIn();
        }
        public void OnSignOutClick()
        {
           SignInHelper.SignOut();
        }

        public void OnSignInWebViewNavigating(object sender, NavigatingEventArgs e)
        {
            try
            {
                if (e.Uri.Scheme != "tel" && e.Uri.Scheme != "javascript")
                {
                    IsProgressVisible = true;
                }
            }
            catch (System.Exception ex)
            {
            }

        }

        public void OnSignInWebViewNavigated(object sender, NavigationEventArgs e)
        {
        }

        /// <summary>
        /// Goes Home once SignInHelper reports that the loaded URI ends sign-in.
        /// </summary>
        public void OnSignInWebViewLoadCompleted(object sender, NavigationEventArgs e)
        {
            Warning = false;
            try
            {
                IsProgressVisible = false;
                if (IsSignInViewVisible && SignInHelper.ShouldGoHomeAfterSignIn(e.Uri))
                {
                    GoHomeFromSignIn();
                }
            }

            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Ignored unless the main page is showing. The first failure while online retries once, by
        /// checking the signed-in state if the view is hidden or by reloading the sign-in URI
        /// otherwise. The next failure, or any failure offline, shows the warning and clears the
        /// flag so a later failure gets its retry again.
        /// </summary>
        public void OnSignInWebViewNavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            if (!(((PhoneApplicationFrame)App.Current.RootVisual).Content is MainPage))
            {
                return;
            }

            WebBrowser SignInBrowser = ((MainPage)((PhoneApplicationFrame)App.Current.RootVisual).Content).SignInBrowser;
            
            if (NetworkAvailability.IsNetworkAvailable && !triedReloadingSignIn)
            {
                triedReloadingSignIn = true;
                if (!IsSignInViewVisible)
                {
                    SignInHelper.CheckSignedInState();
                }
                else
                {
                    SignInBrowser.Navigate(new Uri(SignInHelper.getSignInUri(), UriKind.Absolute));
                }
            }
            else
            {
                Warning = true;
                triedReloadingSignIn = false;
                IsProgressVisible = false;
            }
        }

        /// <summary>
        /// Empty and "{}" messages only stop progress; Signin messages go to
        /// SignInHelper.ProcessLoginInfo, other types are ignored, and parse errors are swallowed.
        /// </summary>
        public void OnSignInWebViewScriptNotify(object sender, NotifyEventArgs e)
        {
            string script = e.Value;
            IsProgressVisible = false;
            if (String.IsNullOrEmpty(script) || script.Equals("{}")) return;
            try
            {
                ScriptNotifyConverter.MessageType type = ScriptNotifyConverter.getType(script);
                if (type == ScriptNotifyConverter.MessageType.Signin)
                {
                    SignInStateMessage message = ScriptNotifyConverter.getObject<SignInStateMessage>(script);

                    SignInHelper.ProcessLoginInfo(message);
                }
            }
            catch (System.Exception ex)
            {
            }
        }
        #endregion

        /// <summary>
        /// Turns State into the app bar, the list height, the compressed layout, the sign-in view
        /// and the search box look. Compressed is true off Home or while typing: Home unfocused
        /// gives false, Home focused or any SRP page gives true.
        /// </summary>
        private void notifyMainPageStateChanged()
        {
            MainPageAppBarManager.sharedInstance().updateMainPageAppBarProperties(this.State);
            HeightSavedRequestsList = State.IsOrientationPortrait ? (int)(double)Application.Current.Resources["SuggestionsPortrailHeight"] : (int)(double)Application.Current.Resources["SuggestionsLandscapeHeight"];
            Compressed = State.Page != SyneTor.Model.MainPageState.PageType.Home || State.IsInputFocused;
            IsSignInViewVisible = State.Page == SyneTor.Model.MainPageState.PageType.SignIn;
            updateSearchBoxIconsAndColors();
        }

        /// <summary>
        /// Applies the restored State. A restored SignIn page restarts sign-in; otherwise sign-in
        /// is initialized, and a restored SRP page with a query and a visible result hooks the
        /// scroll gesture again.
        /// </summary>
        public void InitializeMainPage()
        {
            notifyMainPageStateChanged();
            if (State.Page == SyneTor.Model.MainPageState.PageType.SignIn)
            {
                OnSignInClick();
            }
            else
            {
                SignInHelper.InitializeSignIn();
                if (State.Page == SyneTor.Model.MainPageState.PageType.SRP && !String.IsNullOrEmpty(SearchData) && IsWebViewVisible)
                {
                    CurrentBrowser.LayoutUpdated += new EventHandler(BrowserLayoutUpdated);
                }
            }
        }

        /// <summary>
        /// SRP and Home use the default look and ThirdParty its own; on SignIn the previous icons
        /// and colors stay.
        /// </summary>
        private void updateSearchBoxIconsAndColors()
        {
            // True off Home unless the box has focus.
            IsGIconVisible = State.Page != MainPageState.PageType.Home && !State.IsInputFocused;
            if (State.Page == MainPageState.PageType.SRP || State.Page == MainPageState.PageType.Home)
            {
                SearchBoxClearIcon = GlobalConstants.ImageClearDefault;
                SearchBoxGoogleIcon = GlobalConstants.ImageGoogleIconDefault;
                SearchBoxVoiceIcon = GlobalConstants.ImageVoiceSearchDefault;
                SearchToolbarBorderColor = (Color)Application.Current.Resources["SearchToolbarBorderColorDefault"];                
                SearchToolbarBackground = (SolidColorBrush)Application.Current.Resources["SearchToolbarBackgroundDefault"];
                SearchGridBackground = (SolidColorBrush)Application.Current.Resources["SearchGridBackgroundDefault"];
            }
            else if (State.Page == MainPageState.PageType.ThirdParty)
            {
                SearchBoxClearIcon = GlobalConstants.ImageClearOn3rdP;
                SearchBoxGoogleIcon = GlobalConstants.ImageGoogleIconOn3rdP;
                SearchBoxVoiceIcon = GlobalConstants.ImageVoiceSearchOn3rdP;
                SearchToolbarBorderColor = (Color)Application.Current.Resources["SearchToolbarBorderColor3rdP"];                
                SearchToolbarBackground = (SolidColorBrush)Application.Current.Resources["SearchToolbarBackground3rdP"];
                SearchGridBackground = (SolidColorBrush)Application.Current.Resources["SearchGridBackground3rdP"];
            }
        }
    }
}
#endregion
