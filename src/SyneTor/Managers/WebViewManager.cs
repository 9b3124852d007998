/*
 * Static front end for the main page's WebBrowser. Static fields capture the app's view model and
 * the MainPage at first use, and the static constructor routes the browser's navigation and script
 * events to the view model. Methods navigate to search URIs, keep a flag for the last navigation
 * outcome and run a cookie-clearing script. The root frame's content must already be a MainPage
 * when the class is first touched; otherwise `mainPage` is null and type initialization throws.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Info;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Storage;
using Microsoft.Phone.Tasks;
using Microsoft.Phone.UserData;

using SyneTor.ViewModel;
using System.Device.Location;
using SyneTor.Common.Resources;
using SyneTor.Constants;

namespace SyneTor.Managers
{
    public class WebViewManager
    {
        #region Class Members

        /// <summary>
        /// Static field initializers run before the static constructor body, so both references
        /// exist when the handlers are attached.
        /// </summary>
        static MainPageViewModel viewModel = ((App)App.Current).ViewModel;
        static MainPage mainPage = (((App.Current.RootVisual as PhoneApplicationFrame).Content as MainPage));

        static TimeSpan unselectedWebViewNavigationDelay = TimeSpan.FromSeconds(0.3);
        static bool lastNavigationSuccess = true;

        static SearchConstants.Filter[] activeFilters = new SearchConstants.Filter[]{ SearchConstants.Filter.Web,
                                                                                                SearchConstants.Filter.Images,
                                                                                                SearchConstants.Filter.News,
                                                                                                SearchConstants.Filter.Videos};
        #endregion

        #region Constructor
        /// <summary>
        /// Runs once per app domain, so each handler is attached exactly once.
        /// </summary>
        static WebViewManager()
        {
            mainPage.webView.Navigating += viewModel.OnNavigating;
            mainPage.webView.Navigated += viewModel.OnNavigated;
            mainPage.webView.LoadCompleted += viewModel.OnLoadCompleted;
            mainPage.webView.NavigationFailed += viewModel.OnNavigationFailed;
            mainPage.webView.ScriptNotify += viewModel.OnImageBrowserScriptNotify ;
        }
        #endregion


        #region WebView navigation Custom Methods

        /// <summary>
        /// Returns the browser control
        /// </summary>
        /// <returns>Returns browser</returns>
        public static WebBrowser getBrowser()
        {
            return mainPage.webView;
        }
        //Directly goto a Link
          public static void NavigateWebView(String query, SearchConstants.Filter filter, GeoCoordinate location, bool voiceInitiated)
        {
            // Resolves the query, filter, location and voice flag into a full search URI.
            string targetURI = SearchManager.sharedInstance().GetSearchURI(query, filter, location, voiceInitiated);
            // The headers are built once GetSearchURI has stored this search's location; the post
            // data is always null.
            mainPage.webView.Navigate(new Uri(targetURI), null, SearchManager.sharedInstance().GetSearchHeaders());
        }
 
        /// <summary>
        /// Remember WebBrowser error.
        /// </summary>
        public static void RecordNavigationFailure()
        {
            // The flag starts true, so WasBrowserNavigatedSuccessfully reports success before any
            // navigation.
            lastNavigationSuccess = false;
        }

        /// <summary>
        /// Remember WebBrowser success.
        /// </summary>
        public static void RecordNavigationSuccess()
        {
            lastNavigationSuccess = true;
        }

        /// <summary>
        /// Returns state of the last WebBrowser request 
        /// </summary>
        /// <returns></returns>
        public static bool WasBrowserNavigatedSuccessfully()
        {
            return lastNavigationSuccess;
        }

        /// <summary>
        /// Clear Cookies in browser control
        /// </summary>
        public static bool ClearCookies()
        {
            try
            {
                // A missing or empty script runs nothing.
                string scriptString = ResourceLoader.LoadResource(new Uri("/SyneTor;component/Html/clearCookies.js", UriKind.Relative));
                if (!string.IsNullOrEmpty(scriptString))
                {
                    mainPage.webView.InvokeScript("eval", new string[] { scriptString });
                }
            }
            catch (Exception)
            {

            }
            // Returns true whether or not the script ran, because load and script errors are
            // swallowed above.
            return true;
        }
        #endregion
    }
}
