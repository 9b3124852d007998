/*
 * The main search page's code-behind: it forwards search-box, orientation, Back-key and sign-in
 * web view events to a MainPageViewModel that it takes from its DataContext in OnNavigatedTo. It
 * shows either the sign-in button or the profile email to match SignInHelper.State. On the first
 * navigation after a launch it starts the config, search-domain and browser setup, and after a
 * tombstone it refetches RLZ and reloads pages, using flags that App sets. It also binds to the
 * root frame's translation so that the layout can offset itself when the frame shifts.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using System.Windows.Threading;
using SyneTor.Common;
using SyneTor.Managers;
using SyneTor.InfraStructure.Utilities;
using SyneTor.ViewModel;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Net.NetworkInformation;
using Microsoft.Phone.Shell;
using System.Windows.Input;

namespace SyneTor
{
	public partial class MainPage : PhoneApplicationPage
	{
		/// <summary>
		/// Set in OnNavigatedTo from the inherited DataContext, which App assigns to the root
		/// frame; the event handlers below all dereference it.
		/// </summary>
		MainPageViewModel viewModel;

		public MainPage()
		{
			InitializeComponent();
			
			//Bind events
			txtSearch.TextChanged += txtSearch_TextChanged;
			// KeyDown submits the search and KeyUp of the same Enter then drops focus, so the text
			// is sent before the keyboard closes.
			txtSearch.KeyDown += txtSearch_OnKeyDown;
            txtSearch.KeyUp += txtSearch_OnKeyUp;
            txtSearch.LostFocus += txtSearch_OnLostFocus;
            txtSearch.GotFocus += txtSearch_OnGotFocus;
			
            // Static event: the helper keeps this page alive and keeps calling it until the
            // handler is removed when Back leaves the page.
            SignInHelper.UserSignInOut += SignInHelper_UserSignInOut;

			// The page starts with neither the sign-in button nor the email visible;
			// DisplaySignedInState reveals one of them once SignInHelper reports a state.
			HideSignInButton();
			HideProfileInfo();
            
            OrientationChanged += OnOrientationChanged;
            Loaded += MainPageLoaded;
		}

        private void MainPageLoaded(object sender, RoutedEventArgs e)
        {
            BindToKeyboardFocus();

            viewModel.InitializeMainPage();
        }

        /// <summary>
        /// Binds TranslateY to the Y of the first child of the root frame's TransformGroup, so any
        /// vertical shift of the frame reaches UpdateTopMargin; if the frame or the group is
        /// missing, nothing is bound and the margin stays as it is.
        /// </summary>
        private void BindToKeyboardFocus()
        {
            PhoneApplicationFrame rootFrame = Application.Current.RootVisual as PhoneApplicationFrame;
            if (rootFrame != null)
            {
                TransformGroup group = rootFrame.RenderTransform as TransformGroup;

                if (group != null)
                {
                    TranslateTransform transform = group.Children[0] as TranslateTransform;

                    Binding b = new Binding("Y");
                    b.Source = transform;

                    SetBinding(TranslateYProperty, b);
                }
            }
        }

        public static readonly DependencyProperty TranslateYProperty = DependencyProperty.Register("TranslateY", typeof(double), typeof(MainPage), new PropertyMetadata(0.0, OnTranslateYPropertyChanged));

        public double TranslateY
        {
            get { return (double)GetValue(TranslateYProperty); }
            set { SetValue(TranslateYProperty, value); }
        }

        private static void OnTranslateYPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MainPage)d).UpdateTopMargin((double)e.NewValue);
        }

        /// <summary>
        /// Offsets the layout by the opposite of the frame's translation: a frame Y of -200 gives a
        /// top margin of 200, which cancels the shift for the page content.
        /// </summary>
        private void UpdateTopMargin(double translateY)
        {
            LayoutRoot.Margin = new Thickness(0, -translateY, 0, 0);
        }

        private void txtSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            viewModel.SearchTextChanged(txtSearch.Text);
        }

		private void txtSearch_OnKeyDown(object sender, KeyEventArgs e)
		{
			// An Enter on an empty box submits nothing.
			if (e.Key == Key.Enter && txtSearch.Text.Length != 0) 
			{
				viewModel.SearchTextCompleted(txtSearch.Text, false);
			}
		}

        private void txtSearch_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // remove focus to close the keyboard
                Focus();                
                
            }
        }

        private void txtSearch_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // Clears the offset that UpdateTopMargin set, so the page doesn't stay shifted after
            // the box loses focus.
            LayoutRoot.Margin = new Thickness(0, 0, 0, 0);
            viewModel.SearchTextIsFocused = false;
        }

        private void txtSearch_OnGotFocus(object sender, RoutedEventArgs e)
        {
            viewModel.SearchTextIsFocused = true;
        }
        
        protected void OnOrientationChanged(object sender, OrientationChangedEventArgs e)
        {
            viewModel.OnOrientationChanged(e.Orientation);
        }

		/// <summary>
		/// When the view model reports that it handled Back, navigation is cancelled; otherwise the
		/// default Back behaviour runs.
		/// </summary>
		protected override void OnBackKeyPress(CancelEventArgs e)
		{
			if(viewModel.HandleBackKey())
			{
				e.Cancel = true;
			}
		}

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Removes the single entry this page was reached from (for example WelcomePage), so
            // Back from here doesn't return to it; a NullReferenceException from the navigation
            // service is ignored.
            try
            {
                if(NavigationService.CanGoBack)
                {
                    NavigationService.RemoveBackEntry();
                }
            }
            catch ( NullReferenceException )
            {
            }

            // Any exception from here on is discarded, so a failure in one step skips the rest of
            // the block, including the clearing of the App flags.
            try
            {
                viewModel = DataContext as MainPageViewModel;
				viewModel.Restore();

                var app = (App) Application.Current;
                // App sets IsLaunching only in Application_Launching and clears it in
                // Application_Activated, so this setup runs once per fresh launch; clearing it
                // here keeps a later return to the page from repeating it.
                if(app.IsLaunching)
                {
                    //Check for updates
					ConfigManager.CheckUpdates ();
					ConfigManager.FetchRLZ ();

                    //grab search domain
                    SearchManager.sharedInstance().FetchSearchDomain();
                    
                    //getBrowser creates the singleton webview and permorms a navigate to initialize
                    WebViewManager.getBrowser();
                    
					app.IsLaunching = false;
                }
                else if (app.WasStoned)
                {
                    // A tombstone ends the process, so the stored RLZ code is read again for the
                    // reloaded and later searches.
                    ConfigManager.FetchRLZ ();
                    // App sets WasStoned when activation finds that the instance was not
                    // preserved; clearing it after the reload limits the reload to the first
                    // navigation after a tombstone.
                    viewModel.ReloadAllPages();
                    app.WasStoned = false;
                }
            }
            catch (Exception)
            {
            }
			
        }

		protected override void OnNavigatedFrom(NavigationEventArgs e)
		{
			// Speak-now is hidden on every departure, forward or back.
			viewModel.IsSpeakNowVisible = false;
			// Forward navigation keeps this page on the back stack, so the subscription stays in
			// place for when the page returns.
			if (e.NavigationMode == NavigationMode.Back)
			{
				SignInHelper.UserSignInOut -= SignInHelper_UserSignInOut;
			}
			
			base.OnNavigatedFrom(e);
		}

		private void SignIn_Click( object sender, RoutedEventArgs e )
		{
            viewModel.OnSignInClick();
		}

        void SignInHelper_UserSignInOut(SignInHelper.SignedInState oldState, SignInHelper.SignedInState newState)
        {
            DisplaySignedInState();
        }
		
		/// <summary>
		/// Maps SignInHelper.State to the header: SignedOut and Error both show the sign-in button,
		/// SignedIn shows the email, Unknown hides both, and any other value changes nothing.
		/// </summary>
		public void DisplaySignedInState()
		{
			switch ( SignInHelper.State )
			{
				case SignInHelper.SignedInState.SignedOut:
					ShowSignedOut();
					break;

				case SignInHelper.SignedInState.SignedIn:
					ShowSignedIn();
					break;

				case SignInHelper.SignedInState.Unknown:
                    HideSignInButton();
					HideProfileInfo();
					break;

				case SignInHelper.SignedInState.Error:
					ShowSignedOut ();
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Shows the account email from SignInHelper at full opacity and hides the sign-in button
		/// and the placeholder.
		/// </summary>
		private void ShowSignedIn()
		{
			Email.Content = SignInHelper.getUserEmail();
			Email.Opacity = 1;
			Email.Visibility = Visibility.Visible;
			HideSignInButton();
			HideSignInPlaceholder();
		}

		/// <summary>
		/// These helpers set Opacity and Visibility together, so each element is either fully shown
		/// or collapsed.
		/// </summary>
		private void HideSignInButton()
		{
			SignIn.Opacity = 0;
			SignIn.Visibility = Visibility.Collapsed;
		}

		private void ShowSignInButton()
		{
			SignIn.Opacity = 1;
			SignIn.Visibility = Visibility.Visible;
		}

		private void ShowSignedOut()
		{
			if (SignIn.Visibility != Visibility.Visible)
				SignIn.Visibility = Visibility.Visible;
			
			HideProfileInfo();
			HideSignInPlaceholder();
			ShowSignInButton();
		}

		private void HideProfileInfo()
		{
			Email.Opacity = 0;
			Email.Visibility = Visibility.Collapsed;
		}

		private void HideSignInPlaceholder()
		{
			PlaceHolder.Opacity = 0;
			PlaceHolder.Visibility = Visibility.Collapsed;
		}

		private void ShowSignInPlaceholder()
		{
			PlaceHolder.Opacity = 1;
			PlaceHolder.Visibility = Visibility.Visible;
		}

		private void SignOut_Click( object sender, RoutedEventArgs e )
		{
			viewModel.OnSignOutClick();
		}

		/// <summary>
		/// Builds a new one-item context menu on each tap, wires it to SignOut_Click and opens it
		/// at once.
		/// </summary>
		private void Profile_Tap( object sender, System.Windows.Input.GestureEventArgs e )
		{
			ContextMenu SignOutScrim = new ContextMenu();
			MenuItem NewSignOutItem = new MenuItem();
			NewSignOutItem.Header = AppResources.SignOut;
			NewSignOutItem.Margin = new Thickness(0, 5, 0, 0);
			NewSignOutItem.Click += SignOut_Click;
			SignOutScrim.Items.Add(NewSignOutItem);
			SignOutScrim.IsOpen = true;
		}
        
		/// <summary>
		/// The SignInWebView handlers only forward their arguments to the matching view model
		/// methods.
		/// </summary>
		public void SignInWebView_Navigating(object sender, NavigatingEventArgs e)
		{
			viewModel.OnSignInWebViewNavigating(sender, e);
		}

		public void SignInWebView_Navigated(object sender, NavigationEventArgs e)
		{
			viewModel.OnSignInWebViewNavigated(sender, e);
		}

		public void SignInWebView_LoadCompleted(object sender, NavigationEventArgs e)
		{
		
			viewModel.OnSignInWebViewLoadCompleted(sender, e);
		}

		public void SignInWebView_ScriptNotify(object sender, NotifyEventArgs e)
		{
			viewModel.OnSignInWebViewScriptNotify(sender, e);
		}

		public void SignInWebView_NavigationFailed(object sender, NavigationFailedEventArgs e)
		{
			viewModel.OnSignInWebViewNavigationFailed(sender, e);
        }
    }
}
