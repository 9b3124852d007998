/*
 * A sub-settings page that shares the SettingsViewModel instance with Settings and WelcomePage and
 * plays the same slide-up fade-in on each navigation to it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using SyneTor.Common.UserControls;
using SyneTor.ViewModel;
using Microsoft.Phone.Controls;

namespace SyneTor.View.settings
{
    public partial class SubSettings : PhoneApplicationPage
    {
        public SubSettings()
        {
            InitializeComponent();
            DataContext = SettingsViewModel.sharedInstance();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            var transition = new SlideTransition { Mode = SlideTransitionMode.SlideUpFadeIn }.GetTransition(this);
            // Stopping on Completed ends the storyboard after its single run.
            transition.Completed += (sender, args) => transition.Stop();
            transition.Begin();
        }

        private SlideTransition SlideTransitionElement(string mode)
        {
            // Parsing is case-sensitive, so "slideupfadein" throws where "SlideUpFadeIn" parses.
            var slideTransition = (SlideTransitionMode)Enum.Parse(typeof(SlideTransitionMode), mode, false);
            var transition = new SlideTransition { Mode = slideTransition };
            return transition;
        }
    }
}
