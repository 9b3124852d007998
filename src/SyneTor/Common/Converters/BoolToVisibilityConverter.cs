/*
 * Binding converter that maps true to Visible and false to Collapsed, and back again.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace SyneTor.Common.Converters
{

    public class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxing cast, so a null or non-bool value throws instead of mapping to Collapsed.
            var booleanValue = (bool)value;
            return (booleanValue) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Visibility visibilityValue = (Visibility)value;
            // Any value other than Visible converts back to false.
            return (visibilityValue == Visibility.Visible) ? true : false;
        }
    }
}
