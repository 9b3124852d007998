using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using SyneTor.Constants;
using SyneTor.InfraStructure.Utilities;
using System.Device.Location;
using System.Text.RegularExpressions;
using System.Text;
namespace SyneTor.Managers
{
    /// <summary>
    /// Singleton that builds search request addresses and headers from the last query, filter,
    /// location and voice flag, and holds the search domain used by both search and sign-in checks.
    /// </summary>
    public class SearchManager
    {
        #region Data Members
        private string query;
        private SearchConstants.Filter filter = SearchConstants.Filter.Web;
        private GeoCoordinate location;
        private bool voiceInitiated;
        private static SearchManager manager;
        string uriBase = string.Empty;

        //The default value for the domain is set to www.google.com, this can be changed once
        //Search Domain check is done.
        private string googleDomain = BuildRequestUrl.ToServerBase("https://www.google.com/");

        //This is a flag to make sure that the request dont get initated until
        //Search Domain check is done. Also, the search domain check should only
        //be done once per instance.
        private bool searchDomainCheckDone = true;
        #endregion
        #region Constructor
        private SearchManager()
        {
        }
        #endregion
        #region Public Functions
        /// <summary>
        /// Lazily creates the single instance with no locking, so the first call is expected on the
        /// UI thread.
        /// </summary>
        public static SearchManager sharedInstance()
        {
            if (manager == null)
            {
                manager = new SearchManager();
            }
            return manager;
        }
        /// <summary>
        /// Returns an request URi
        /// </summary>
        /// <param name="query">Can be a string comtains one or many words</param>
        /// <param name="filter">Can be Web, Images, Page or News or Simmilar</param>
        /// <param name="location">Can be the device location</param>
        public string GetSearchURI(string query, SearchConstants.Filter filter, GeoCoordinate location, bool voiceInitiated = false)
        {
            // These fields are stored before the address is built because getSearchRequestUri
            // reads them rather than taking parameters.
            this.query = query;
            this.filter = filter;
            this.location = location;
            this.voiceInitiated = voiceInitiated;
            Uri search = getSearchRequestUri();
            uriBase = search.Scheme + Uri.SchemeDelimiter + search.Host;
            return search.OriginalString;
        }


        /// <summary>
        /// Returns the extra request headers as one string of "name:value\r\n" lines, empty when no
        /// location is known.
        /// </summary>
        public string GetSearchHeaders()
        {
            string strResult = "";

            // build the header into the string, in the form "headername:value\r\n"
            List<Header> headers = getGeoPositionHeader();

            foreach (Header item in headers)
            {
                strResult += String.Format(CultureInfo.InvariantCulture, "{0}:{1}\r\n", item.HeaderKey, item.HeaderValue);
            }
            return strResult;
        }

        #endregion
        #region Private Functions

        /// <summary>
        /// Yields at most one Geo-Position header, only while location search is on; a null
        /// location is treated the same as GeoCoordinate.Unknown, so no header is sent.
        /// </summary>
        private List<Header> getGeoPositionHeader()
        {
            List<Header> headers = new List<Header>();

            GeoCoordinate position = this.location == null ? GeoCoordinate.Unknown : this.location;
            string positionValue = null;
            if (SettingsManager.sharedInstance().LocationSearch && position != null && position != GeoCoordinate.Unknown)
            {
                // Invariant culture keeps the decimal point as "." whatever the device locale,
                // e.g. "47.6;-122.3", so the ";" separator stays unambiguous.
                positionValue = String.Format(CultureInfo.InvariantCulture, "{0};{1}", position.Latitude, position.Longitude);
                headers = new List<Header>();
                headers.Add(new Header
                {
                    HeaderKey = "Geo-Position",
                    HeaderValue = positionValue
                });
            }

            return headers;
        }


        /// <summary>
        /// This Method is called when Searchdoamin response is received
        /// if the user is signed in. In this case new domain will be fetched
        /// and updated in order to make sure that server can send the
        /// result based on language/final state of Signin check. If user has
        /// signed out then this call will be a No-Op.
        /// This method will further initiate the signin check
        /// </summary>
        private void domain_ResponseReceived(string strResponse)
        {
            //Since this API is single threaded and this event will be dispatched
            //on UI thread, there wont be any multithreadng issues.
            SearchDomainCheckDone = true;
            if (!String.IsNullOrEmpty(strResponse))
            {
                // The response is used as the domain prefix with "search?..." appended directly,
                // so it must end in "/" like the default.
                googleDomain = strResponse;
            }

            //Call signIn code
            SignInHelper.InitializeSignIn();
        }

        /// <summary>
        /// This Property indicated whether the search domain check is done in this lifetime of the application.
        /// This flag can be used to block the searche requests until the domain check is done.
        /// </summary>
        public bool SearchDomainCheckDone
        {
            get
            {
                return searchDomainCheckDone;
            }
            set
            {
                // Plain flag with no change notification; readers must poll it.
                if (searchDomainCheckDone != value)
                {
                    searchDomainCheckDone = value;
                }
            }
        }
        /// <summary>
        /// This method exposes the current search domain for the search requests.
        /// </summary>
        public string SearchDomain
        {
            get
            {
                return googleDomain;
            }
        }

        /// <summary>
        /// This method should get called once per lifetime of the application to check if the search domain
        /// is other than www.google.com. 
        /// </summary>
        public void FetchSearchDomain()
        {

            //Mark the searchdomain check flag to false. so that even if the user enters any search
            //Ui query, this API search request will not be initiated until this flag is reset on the
            //received of the searchdoamin check response.
            SearchDomainCheckDone = false;
            SyneTorServiceRequestResponse sdomainCheckRequest = new SyneTorServiceRequestResponse();
            sdomainCheckRequest.ResponseReceived += new SyneTorServiceRequestResponse.ResponseReceivedEventHandler(domain_ResponseReceived);
            sdomainCheckRequest.InitiateHttpWebRequest(BuildRequestUrl.ToServerBase("https://www.google.com/searchdomaincheck?format=url&sourceid=wpgsa"), null);
        }

        /// <summary>
        /// Builds the full search address from the stored fields and current settings; returns null
        /// if any step throws.
        /// </summary>
        private Uri getSearchRequestUri()
        {
            Uri searchRequestUri = null;
            try
            {
                Dictionary<string, string> queryParams = new Dictionary<string, string>();
                SettingsManager settings = SettingsManager.sharedInstance();
                string url = "search?pws=0";


                // Web and None need no tbm parameter; other filters map through FilterValue, and a
                // missing entry adds a null value.
                if (filter != SearchConstants.Filter.None && filter != SearchConstants.Filter.Web)
                {
                    string filterTerm;
                    SearchConstants.FilterValue.TryGetValue(filter, out filterTerm);
                    queryParams.Add("tbm", filterTerm);
                }

                if (filter == SearchConstants.Filter.Images)
                {
                    // Image results are sized to the app's content area; ToString uses the current
                    // culture.
                    queryParams.Add("bih", Application.Current.Host.Content.ActualHeight.ToString());
                    queryParams.Add("biw", Application.Current.Host.Content.ActualWidth.ToString());
                }

                // devloc is requested only when the user has enabled location search and a real
                // position is known, matching when the Geo-Position header is sent.
                if (SettingsManager.sharedInstance().LocationSearch &&
                    this.location != null && this.location != GeoCoordinate.Unknown)
                {
                    queryParams.Add("action", "devloc");
                }

                // Reading SearchLanguage fills it from the UI culture on first use if nothing was
                // stored.
                queryParams.Add("hl", settings.SearchLanguage);

                // Safe Search behavior has changed. Legacy users is identified by the absence of the new option in XML and
                // hence by a value of 'null'
                string safeModeValue = string.Empty;
                // Both default modes map to "images" and strict to "on"; the dictionary covers
                // every SearchModeKey value.
                SettingsManager.SafeModeValues.TryGetValue(settings.SearchMode, out safeModeValue);
                queryParams.Add("safe", safeModeValue);
                queryParams.Add("v", "2.0");

                if (voiceInitiated)
                {
                    queryParams.Add("source", "mobilesearchapp-vs");
                }

                // The query is escaped here, so BuildRequestUrl is passed false, presumably to
                // avoid escaping it twice.
                queryParams.Add("q", this.escapeSearchText(query));
                url = googleDomain + url;


                string requestURI = BuildRequestUrl.GetRequestUrl(url, queryParams, false);
                searchRequestUri = new Uri(requestURI, UriKind.Absolute);
            }
            catch (Exception)
            {
            }

            return searchRequestUri;
        }

        /// <summary>
        /// Splits on any whitespace run, escapes each word and joins with "+", e.g. "a  b&amp;c"
        /// becomes "a+b%26c"; null or blank input gives "".
        /// </summary>
        private string escapeSearchText(string text)
        {
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(text))
            {
                string[] components = Regex.Split(text, @"\s+");

                foreach (string comp in components)
                {
                    sb.Append(Uri.EscapeDataString(comp)).Append("+");
                }

                // Drops the trailing "+" added after the last word; leading or trailing whitespace
                // still produces empty words and so extra "+".
                sb = sb.Remove(sb.Length - 1, 1);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Reverses escapeSearchText: "+" becomes a space before unescaping, so a literal plus must
        /// arrive as %2B to survive; null or empty gives "".
        /// </summary>
        public static string UnescapeSearchText(string escapedText)
        {
            if (!string.IsNullOrEmpty(escapedText))
            {
                escapedText = escapedText.Replace("+", " ");
                return Uri.UnescapeDataString(escapedText);
            }

            return string.Empty;
        }
        #endregion
    }
}
