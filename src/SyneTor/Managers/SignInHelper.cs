/*
 * Tracks the user's sign-in state in static fields and drives a sign-in WebBrowser hosted on
 * MainPage. InitializeSignIn, which runs after the search domain response, either holds the state
 * at Unknown while the domain check is still pending or loads the search domain in that browser.
 * ProcessLoginInfo takes the resulting message, caches the sign-in and sign-out addresses and the
 * email, and sets State. Each real change of State raises UserSignInOut with the old and new
 * values, and SignIn and SignOut navigate the browser to the cached addresses.
 */
using SyneTor.Constants;
using SyneTor.InfraStructure.Utilities;
using SyneTor.Managers;
using SyneTor.Model;
using System;
using System.Diagnostics;
using System.Windows;
using Microsoft.Phone.Controls;
using SyneTor.Infrastructure.Utilities;


namespace SyneTor.Managers
{
    class SignInHelper
    {

        public enum SignedInState 
        {
            SignedOut,
            SignedIn,
            Unknown,
            Error
        }

        //CurUserInfo data is cached in the instance.
        
        private static SignInStateMessage userData = new SignInStateMessage();
        private static SignedInState _state = SignedInState.Unknown;
        /// <summary>
        /// Updated only inside the State setter, just before the new value is stored.
        /// </summary>
        private static SignedInState _prevState = SignedInState.Unknown;

        public delegate void UserSignInOutDelegate(SignedInState oldState, SignedInState newState);
        public static event UserSignInOutDelegate UserSignInOut;

        /// <summary>
        /// Returns the email cached by ProcessLoginInfo, or the AppResources.SignedIn text when a
        /// signed-in message had no email.
        /// </summary>
        public static string getUserEmail()
        {
            return userData.Email;
        }

        public static string getSignInUri()
        {
            return userData.SignInUri;
        }

        public static void setSignInUri(String value)
        {
            userData.SignInUri = value;
        }

        public static bool ShouldGoHomeAfterSignIn(Uri currentSignInWebviewUri)
        {
            // Takes the continue target from the stored sign-in address and compares it with
            // the current page, ignoring http/https; throws if no sign-in address has been
            // stored yet.
            string continueUriString = AnalyzeRequestUri.GetContinueUriString(new Uri(userData.SignInUri));
            return AnalyzeRequestUri.CompareUriStringsIgnoreProtocol(continueUriString, currentSignInWebviewUri.ToString());
        }

        public static void InitializeSignIn()
        {
            // SearchManager.FetchSearchDomain clears this flag until its response arrives, so a
            // call made earlier only resets the state to Unknown.
            if (!SearchManager.sharedInstance().SearchDomainCheckDone)
            {
                // We dont want to display the sign in/out options till the domain check is done.
                SignInHelper.State = SignedInState.Unknown;
            }
            else
            {
                SignInHelper.CheckSignedInState();
            }
        }
        
        public static SignedInState State
        {
            get
            {
                return _state;
            }
            // Setting the current value again raises no event; listeners see only real
            // transitions, each with the state it replaced.
            private set
            {
                if (_state != value)
                {
                    _prevState = _state;
                    _state = value;

                    if (UserSignInOut != null)
                    {
                        UserSignInOut(_prevState, _state);
                    }
                }
            }
        }

        public static void SignIn()
        {
            // Assumes the root frame currently shows MainPage; any other page makes mainPage
            // null and this throws.
            var mainPage = (Application.Current.RootVisual as PhoneApplicationFrame).Content as MainPage;
            WebBrowser signInBrowser = mainPage.SignInBrowser;
            signInBrowser.Navigate(new Uri(userData.SignInUri, UriKind.Absolute));
        }

        public static void SignOut()
        {
            var mainPage = (Application.Current.RootVisual as PhoneApplicationFrame).Content as MainPage;
            WebBrowser signInBrowser = mainPage.SignInBrowser;
            signInBrowser.Navigate(new Uri(userData.SignOutUri, UriKind.Absolute));
        }

        public static void CheckSignedInState()
        {
            try
            {
                var mainPage = (Application.Current.RootVisual as PhoneApplicationFrame).Content as MainPage;
                WebBrowser signInBrowser = mainPage.SignInBrowser;
                // For a search domain D this builds "D?client=mobilesearchapp", so D is expected
                // to end with a path separator.
                string url = String.Format("{0}?{1}={2}", SearchManager.sharedInstance().SearchDomain, "client",
                   "mobilesearchapp");
                signInBrowser.Navigate(new Uri(url, UriKind.Absolute));
            }
            catch(Exception e)
            {
                // Failures, such as MainPage not being shown, are only logged, and State stays as
                // it was.
                Debug.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// A null message counts as signed out. A signed-out message without a sign-in address
        /// keeps the one cached earlier, and a signed-in message without a sign-out address
        /// likewise keeps the earlier one.
        /// </summary>
        public static void ProcessLoginInfo(SignInStateMessage jsMsg)
        {
            try
            {
                if (jsMsg == null)
                {
                    State = SignedInState.SignedOut;
                    return;
                }

                if (!jsMsg.SignedIn)
                {
                    if (!String.IsNullOrEmpty(jsMsg.SignInUri))
                    {
                        userData.SignInUri = jsMsg.SignInUri;
                    }
                    State = SignedInState.SignedOut;
                }
                else
                {
                    if (!String.IsNullOrEmpty(jsMsg.SignOutUri))
                    {
                        userData.SignOutUri = jsMsg.SignOutUri;
                    }

                    if (String.IsNullOrEmpty(jsMsg.Email))
                    {
                        userData.Email = AppResources.SignedIn;
                    }
                    else
                    {
                        userData.Email = jsMsg.Email;
                    }
                    State = SignedInState.SignedIn;
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
            }
        }
    }
}
