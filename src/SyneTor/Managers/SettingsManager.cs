/*
 * Holds the app's search settings in one lazily created instance: the private constructor loads
 * them from persistent storage, and most property setters write a change back only when the value
 * actually differs. A static table maps the safe-search mode to the string sent with search
 * requests. The instance also owns a location provider; each update it reports is saved as
 * LastLocation and passed on to LocationObtained listeners as a coordinate. When no search
 * language is set, it is derived from the current UI culture on first read. Changing
 * LocationSearch in either direction also sets ClearCookies to true, and turning it on requests a
 * location update.
 */
using System;
using System.Collections.Generic;
using System.Device.Location;
using System.Windows;
using SyneTor.InfraStructure.Utilities.DataStorage;
using SyneTor.Location;
using Windows.ApplicationModel;
using SyneTor.Constants;
using System.Globalization;
using System.Collections.ObjectModel;

namespace SyneTor.Managers
{
    public class SettingsManager
    {
        #region Data members
        LocationProvider locationProvider;
        static SettingsManager manager;
        /// <summary>
        /// Starts as SearchModeDefaultLegacy, the enum's first value. So in the constructor a
        /// stored legacy mode causes no write, while a missing key sets SearchModeDefault, which
        /// differs and is therefore written to storage.
        /// </summary>
        SettingsManager.SearchModeKey searchMode;
        string searchLanguage;
        bool locationSearch;
        bool searchHistory;
        bool clearCookies;
        /// <summary>
        /// Starts true so that the constructor's fallback of VoiceSearch = true, used when nothing
        /// is stored, matches the field and writes nothing.
        /// </summary>
        bool voiceSearch = true;

        /// <summary>
        /// Set from location updates or by callers; the constructor does not read the stored
        /// "LastLocation" value back.
        /// </summary>
        LocationInfo lastLocation;

        public delegate void LocationObtainedEventHandler(GeoCoordinate location);
        /// <summary>
        /// Raised on every provider update, with GeoCoordinate.Unknown when the update carried no
        /// location.
        /// </summary>
        public event LocationObtainedEventHandler LocationObtained;

        public enum SearchModeKey
        {
            SearchModeDefaultLegacy,
            SearchModeDefault,
            SearchModeStrict
        };
        /// <summary>
        /// Filled once by the static constructor; the search request builder looks up the current
        /// SearchMode here to get the "safe" query value, and both default modes map to the same
        /// string.
        /// </summary>
        public static Dictionary<SettingsManager.SearchModeKey, string> SafeModeValues;
        #endregion

        #region Constructor

        /// <summary>
        /// The provider is created and subscribed before LocationSearch is assigned, because a
        /// stored true makes that setter call UpdateLocation on it.
        /// </summary>
        private SettingsManager()
        {
            locationProvider = new LocationProvider();
            locationProvider.LocationUpdated += LocationUpdatedReceived;

            // Setting LocationSearch to true here also starts a location update and stores
            // ClearCookies as true, so the stored ClearCookies is read before and applied after.
            bool storedClearCookies = PersistentDataStorage.Select<bool>("ClearCookies");
            // The field starts false, so only a stored true runs the setter's change branch: it
            // writes the value back, starts a location update and sets ClearCookies.
            LocationSearch = PersistentDataStorage.Select<bool>("LocationSearch");
            // An empty or missing stored language leaves the field empty, and the getter then
            // fills it from the UI culture on first read.
            SearchLanguage = PersistentDataStorage.Select<string>("SearchLanguage");
            ClearCookies = storedClearCookies;
            // The field starts false, so when the key is missing the default of true is a change
            // and gets written to storage.
            if (PersistentDataStorage.Contains("SearchHistory"))
                SearchHistory = PersistentDataStorage.Select<bool>("SearchHistory");
            else
                SearchHistory = true;

            if (PersistentDataStorage.Contains("SearchSafeMode"))
                SearchMode = PersistentDataStorage.Select<SearchModeKey>("SearchSafeMode");
            else
                SearchMode = SearchModeKey.SearchModeDefault;

            if (PersistentDataStorage.Contains("VoiceSettings"))
                VoiceSearch = PersistentDataStorage.Select<bool>("VoiceSettings");
            else
                VoiceSearch = true;

            // Assigned to the field directly, so the setter's write-back is skipped; a null result
            // is replaced by an empty collection in the getter.
            savedRequests = PersistentDataStorage.Select<ObservableCollection<string>>("RequestedListData");
            
        }
        #endregion

        #region Public Functions

        static SettingsManager()
        {
            // The Safe mode feature has changed and hence we need to map strings to both the new and
            // old options.
            SafeModeValues = new Dictionary<SettingsManager.SearchModeKey, string>();
            SafeModeValues.Add(SearchModeKey.SearchModeDefaultLegacy, "images");
            SafeModeValues.Add(SearchModeKey.SearchModeDefault, "images");
            SafeModeValues.Add(SearchModeKey.SearchModeStrict, "on");
        }

        /// <summary>
        /// The first call builds the instance, which reads storage and creates the location
        /// provider; later calls return that same object.
        /// </summary>
        public static SettingsManager sharedInstance()
        {
            if (manager == null)
            {
                manager = new SettingsManager();
            }
            return manager;
        }

        public SearchModeKey SearchMode
        {
            get
            {
                return searchMode;
            }
            set
            {
                if (searchMode != value)
                {
                    searchMode = value;
                    PersistentDataStorage.Insert("SearchSafeMode", searchMode);
                }
            }
        }
        /// <summary>
        /// Unlike the other setters, this one keeps the value only in memory and writes nothing to
        /// storage.
        /// </summary>
        public string SearchLanguage
        {
            get
            {

                // Once setCurrentLangauge assigns a non-empty value through the setter, later
                // reads return it without recomputing.
                if (string.IsNullOrEmpty(searchLanguage))
                {
                    setCurrentLangauge();
                }
                return searchLanguage;
            }
            set
            {
                if (searchLanguage != value)
                {
                    searchLanguage = value;
                }
            }
        }

        public bool VoiceSearch
        {
            get
            {
                return voiceSearch;
            }
            set
            {
                if (voiceSearch != value)
                {
                    voiceSearch = value;
                    PersistentDataStorage.Insert("VoiceSettings", voiceSearch);
                }
            }
        }

        public bool ClearCookies
        {
            get
            {
                return clearCookies;
            }
            set
            {
                if (clearCookies != value)
                {
                    clearCookies = value;
                    PersistentDataStorage.Insert("ClearCookies", clearCookies);
                }
            }
        }

        /// <summary>
        /// Any change is persisted. Enabling also requests a location, and either direction forces
        /// ClearCookies to true, which writes true to storage if it was false.
        /// </summary>
        public bool LocationSearch
        {
            get
            {
                return locationSearch;
            }
            set
            {
                if (locationSearch != value)
                {
                    locationSearch = value;
                    PersistentDataStorage.Insert("LocationSearch", locationSearch);
                    if (locationSearch)
                        UpdateLocation();
                    
                    ClearCookies = true;
                }
            }
        }

        public bool SearchHistory
        {
            get
            {
                return searchHistory;
            }
            set
            {
                if (searchHistory != value)
                {
                    searchHistory = value;
                    PersistentDataStorage.Insert("SearchHistory", searchHistory);
                }
            }
        }

        ObservableCollection<string> savedRequests;
        /// <summary>
        /// The getter creates an empty collection without storing it. The setter writes on every
        /// call, even with the same reference, so items added to the returned collection are stored
        /// only when the collection is assigned again.
        /// </summary>
        public ObservableCollection<string> SavedRequests
        {
            get
            {
                if (savedRequests == null)
                {
                    savedRequests = new ObservableCollection<string>();
                }
                return savedRequests;
            }

            set
            {
                savedRequests = value;
                PersistentDataStorage.Insert("RequestedListData", savedRequests);
            }
        }

        /// <summary>
        /// Nulling the field makes the next SavedRequests read return a fresh empty collection, and
        /// the stored list is removed.
        /// </summary>
        public void ClearSearchHistory()
        {
            savedRequests = null;
            PersistentDataStorage.Remove("RequestedListData");
        }

        public LocationInfo LastLocation
        {
            get { return lastLocation; }
            set
            {
                if (lastLocation != value)
                {
                    lastLocation = value;
                    PersistentDataStorage.Insert("LastLocation", value);
                }
            }
        }

        /// <summary>
        /// True only when the provider reports Denied; an unknown or granted permission gives
        /// false.
        /// </summary>
        public bool IsLocationDenied()
        {
            return locationProvider.GetLocationPermission() == GeoPositionPermission.Denied;
        }

        public void UpdateLocation()
        {
            if (locationProvider != null)
            {
                locationProvider.UpdateLocation();
            }
        }

        /// <summary>
        /// Rule: Determine if system culture is one of the supported cultures.  If not, then default US.
        ///		If so then there are four categories for determination
        ///		1. If the system culture IS BrazilCulture or PortugalCulture then give system culturename.  Also, if it IS
        ///		possible CN or HK hence ChinaSimplifiedCulture or ChinaTraditionalCulture are also covered
        ///		2. Next if the system culture IS CultureConstants.BritishCulture then give system culturename
        ///		3. If the system culture IS LatAmCulture (Spanish Mexico) then give "es-419" non BCP-47
        ///		compliant as stated in Google's REST API.  All other Spanish countries would be given the
        ///		two-letter ISO like usual.
        ///		4. Give the system culture two letter ISO as usual; this is not needed for above cases and
        ///		also not the case for US.
        /// </summary>
        private void setCurrentLangauge()
        {
            // Assignments go through the SearchLanguage setter. For example, pt-BR gives "pt-BR";
            // a supported de-DE gives "de" from its two-letter code; the LatAm culture gives
            // "es-419"; any unsupported culture gives the US culture's two-letter code.
            if (LanguageConstants.SupportedCultures.Contains(CultureInfo.CurrentUICulture))
            {
                if (CultureInfo.CurrentUICulture.Equals(LanguageConstants.BrazilCulture) ||
                    CultureInfo.CurrentUICulture.Equals(LanguageConstants.PortugalCulture) ||
                    CultureInfo.CurrentUICulture.Equals(LanguageConstants.ChinaSimplifiedCulture) ||
                    CultureInfo.CurrentUICulture.Equals(LanguageConstants.ChinaTraditionalCulture) ||
                    CultureInfo.CurrentUICulture.Equals(LanguageConstants.BritishCulture))
                {
                    this.SearchLanguage = CultureInfo.CurrentUICulture.Name;
                }
                else if (CultureInfo.CurrentUICulture.Equals(LanguageConstants.LatAmCulture))
                {
                    this.SearchLanguage = "es-419";
                }
                else
                {
                    this.SearchLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                }
            }
            else
            {
                this.SearchLanguage = LanguageConstants.USCulture.TwoLetterISOLanguageName;
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Call the LocationObtained event when we receive location update
        /// </summary>
        private void LocationUpdatedReceived(LocationInfo location)
        {
            // A null update still notifies listeners, with Unknown, and leaves LastLocation
            // unchanged.
            GeoCoordinate geoPosition = GeoCoordinate.Unknown;
            if (location != null)
            {
                this.LastLocation = location;
                geoPosition = LastLocation.Position;
            }
            if (LocationObtained != null)
                LocationObtained(geoPosition);
        }
        #endregion
    }
}
