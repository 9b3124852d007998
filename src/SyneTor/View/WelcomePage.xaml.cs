/*
 * A welcome page bound to the shared SettingsViewModel; pressing Back turns off LocationSearch on
 * that shared instance, and because the Back press isn't cancelled, the default Back handling
 * still runs.
 */
using System.Windows;
using System.Windows.Controls;
using SyneTor.Common.UserControls;
using SyneTor.ViewModel;
using Microsoft.Phone.Controls;
using SyneTor.InfraStructure.Utilities;
using SyneTor.Managers;

namespace SyneTor.View
{
    public partial class WelcomePage : PhoneApplicationPage
    {
        public WelcomePage()
        {
            InitializeComponent();
            DataContext = SettingsViewModel.sharedInstance();
        }

        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            SettingsViewModel.sharedInstance().LocationSearch = false;
            
        }
    }
}
