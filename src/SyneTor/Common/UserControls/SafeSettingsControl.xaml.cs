/*
 * Code-behind of a user control whose constructor only runs InitializeComponent, which loads the
 * layout and named elements from its markup; it adds no behaviour of its own.
 */
using SyneTor.Constants;
using SyneTor.InfraStructure.Utilities.DataStorage;
using SyneTor.Managers;
using Microsoft.Phone.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace SyneTor.Common.UserControls
{
    public partial class SafeSettingsControl : UserControl
    {
        public SafeSettingsControl()
        {
            InitializeComponent();
        }
    }
}
