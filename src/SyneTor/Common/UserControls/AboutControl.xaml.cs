/*
 * Code-behind for a user control; its constructor only loads the XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;
using SyneTor.Common;

namespace SyneTor.Common.UserControls
{
    public partial class AboutControl : UserControl
    {
        public AboutControl()
        {
            InitializeComponent();
        }

    }
}
