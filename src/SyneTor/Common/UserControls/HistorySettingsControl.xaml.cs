/*
 * Code-behind for a user control; its constructor only loads the XAML-defined content.
 */
using Microsoft.Phone.Controls;
using System.Windows;
using System.Windows.Controls;

namespace SyneTor.Common.UserControls
{
    public partial class HistorySettingsControl : UserControl
    {
        public HistorySettingsControl()
        {
            InitializeComponent();
        }
    }

}
