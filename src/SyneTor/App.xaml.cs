using System;
using System.Windows;
using System.Windows.Navigation;
using SyneTor.InfraStructure.Utilities;
using SyneTor.InfraStructure.Utilities.DataStorage;
using SyneTor.ViewModel;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace SyneTor
{
    public partial class App : Application
    {
        /// <summary>
        /// Provide easy access to the root frame of the Phone Application.
        /// </summary>
        /// <returns>The root frame of the Phone Application.</returns>
        public PhoneApplicationFrame RootFrame { get; private set; }
    	public MainPageViewModel ViewModel { get; private set; }
	    
    	/// <summary>
    	/// Lifecycle flags set by the application events and read by MainPage to choose its
    	/// start-up work.
    	/// </summary>
    	public bool WasDormant = false;
		public bool WasStoned = false;
		public bool IsLaunching = false;

		/// <summary>
		/// Key for the view model in transient storage; saving and restoring must both use it.
		/// </summary>
		private readonly string ModelKey = "Key";

        /// <summary>
        /// Constructor for the Application object.
        /// </summary>
        public App()
        {
            // Global handler for uncaught exceptions. 
            UnhandledException += Application_UnhandledException;

            // Standard Silverlight initialization
            InitializeComponent();

			//Standard WP7 initialization
            InitializePhoneApplication();

            // Show graphics profiling information while debugging.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                // Display the current frame rate counters.
                Application.Current.Host.Settings.EnableFrameRateCounter = false;

                // Show the areas of the app that are being redrawn in each frame.
                Application.Current.Host.Settings.EnableRedrawRegions = false;

                // Enable non-production analysis visualization mode, 
                // which shows areas of a page that are handed off to GPU with a colored overlay.
                Application.Current.Host.Settings.EnableCacheVisualization = false;

                // Disable the application idle detection by setting the UserIdleDetectionMode property of the
                // application's PhoneApplicationService object to Disabled.
                // Caution:- Use this under debug mode only. Application that disables user idle detection will continue to run
                // and consume battery power when the user is not using the phone.
                PhoneApplicationService.Current.UserIdleDetectionMode = IdleDetectionMode.Disabled;
            }
		}

        // Code to execute when the application is launching (eg, from Start)
        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
			// Fresh launch: a new view model is created, and MainPage gets it as DataContext once
			// it is the root content.
			IsLaunching = true;
            //set the viewmodel object so its available for mainpage to assign datacontext
            ViewModel = new MainPageViewModel();
        }

        // Code to execute when the application is activated (brought to foreground)
        // This code will not execute when the application is first launched
        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
			IsLaunching = false;
            // A preserved instance still has its view model in memory, so nothing needs reloading.
            if (e.IsApplicationInstancePreserved)
            {
				WasDormant = true;
                //The app was dormant
            }
            else
            {
				WasStoned = true;
                //The app was tombstoned, load the model from the transient storage
                ViewModel = TransientDataStorage.Select<MainPageViewModel>(ModelKey);
                ViewModel.Update();
            }
        }

        // Code to execute when the application is deactivated (sent to background)
        // This code will not execute when the application is closing
        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
			//Save the model to the transient storage
			TransientDataStorage.Insert(ModelKey, ViewModel);
        }

        // Code to execute when the application is closing (eg, user hit Back)
        // This code will not execute when the application is deactivated
        private void Application_Closing(object sender, ClosingEventArgs e)
        {
		}

        // Code to execute if a navigation fails
        private void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                // A navigation has failed; break into the debugger
                System.Diagnostics.Debugger.Break();
            }
        }

        // Code to execute on Unhandled Exceptions
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                // An unhandled exception has occurred; break into the debugger
                System.Diagnostics.Debugger.Break();
            }
        }
        #region Phone application initialization

        // Avoid double-initialization
        private bool phoneApplicationInitialized = false;

        // Do not add any additional code to this method
        private void InitializePhoneApplication()
        {
            // Guards against setting up the frame twice.
            if (phoneApplicationInitialized)
                return;

            // Create the frame but don't set it as RootVisual yet; this allows the splash
            // screen to remain active until the application is ready to render.
            RootFrame = new PhoneApplicationFrame();

            // Set Mapper
            var mapper = Application.Current.Resources["Mapper"] as UriMapper;
            RootFrame.UriMapper = mapper;
            try
            {
                // The first mapping sends first-time users to the welcome page until the
                // "Activated" flag is stored as true.
                if (PersistentDataStorage.Select<bool>("Activated"))
                {
                    mapper.UriMappings[0].MappedUri = new Uri("/View/MainPage.xaml", UriKind.Relative);
                }
                else
                {
                    mapper.UriMappings[0].MappedUri = new Uri("/View/WelcomePage.xaml", UriKind.Relative);
                }
            }
            catch (System.IO.IsolatedStorage.IsolatedStorageException)
            {
                // If storage cannot be read, the app falls back to the welcome page.
                mapper.UriMappings[0].MappedUri = new Uri("/View/WelcomePage.xaml", UriKind.Relative);
            }
            
            // Handle navigation failures
            RootFrame.Navigated += CompleteInitializePhoneApplication;
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;
            
            phoneApplicationInitialized = true;
            
        }

        // Do not add any additional code to this method
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            // Set the root visual to allow the application to render
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            // Remove this handler since it is no longer needed
            if (RootFrame.Content is MainPage)
            {
                RootFrame.DataContext = ViewModel;
                RootFrame.Navigated -= CompleteInitializePhoneApplication;
            }
        }
        
		#endregion
    }
}
