/*
 * Binding converter that returns the parameter brush for a selected (true) item and the
 * ItemListColor resource otherwise.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace SyneTor.Common.Converters
{
    public class SelectedItemColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return ((bool)value) ? parameter : Application.Current.Resources["ItemListColor"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Compares colors rather than brush instances, and it compares against
            // SelectedItemListColor, not the ItemListColor resource that Convert returns.
            return (((SolidColorBrush)value).Color == (Application.Current.Resources["SelectedItemListColor"] as SolidColorBrush).Color) ? true : false;
        }
    }
}
