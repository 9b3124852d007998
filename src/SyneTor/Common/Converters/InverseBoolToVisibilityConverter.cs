using System;
using System.Windows;
using System.Windows.Data;

namespace SyneTor.Common.Converters
{

    /// <summary>
    /// Maps true to Collapsed and false to Visible, the opposite of BoolToVisibilityConverter.
    /// </summary>
    public class InverseBoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return ((bool)value) ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Only Collapsed maps back to true.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (Visibility)value == Visibility.Collapsed;
        }
    }
}
