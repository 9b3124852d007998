/*
 * A settings page bound to the shared SettingsViewModel instance, so other pages that use
 * sharedInstance see the changes made here; each navigation to the page plays a slide-up fade-in.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using SyneTor.ViewModel;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Net.NetworkInformation;
using System.Windows.Resources;
using Windows.System;

namespace SyneTor.View.settings
{
    public partial class Settings : PhoneApplicationPage
    {
        private SettingsViewModel viewModel;
        
        public Settings()
        {
            InitializeComponent();
            
            viewModel = SettingsViewModel.sharedInstance();
            DataContext = viewModel;
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            var transition = new SlideTransition {Mode = SlideTransitionMode.SlideUpFadeIn}.GetTransition(this);
            // Stopping the transition once it completes ends the storyboard after a single run.
            transition.Completed += (sender, args) => transition.Stop();
            transition.Begin();
        }

        private SlideTransition SlideTransitionElement(string mode)
        {
            // Parsing is case-sensitive because ignoreCase is false, and a name that isn't a
            // SlideTransitionMode member throws.
            var slideTransition = (SlideTransitionMode)Enum.Parse(typeof(SlideTransitionMode), mode, false);
            var transition = new SlideTransition { Mode = slideTransition };
            return transition;
        }

    }
}
