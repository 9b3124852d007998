/*
 * Code-behind for a user control; its constructor only loads the XAML-defined content.
 */
using Microsoft.Phone.Controls;
using System.Windows;

namespace SyneTor.Common.UserControls
{
    public partial class LocationSettingsControl : System.Windows.Controls.UserControl
    {
        public LocationSettingsControl()
        {
            InitializeComponent();
        }
    }
}
