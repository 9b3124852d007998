/*
 * Binding converter that shows an element only when the bound FilterItem's FilterType equals the
 * filter named by the converter parameter. Converting back selects the view model's filter of that
 * type when the element is Visible, and otherwise keeps the current SelectedFilter. ConvertBack
 * reads the view model from the running App, so it depends on App.ViewModel being set.
 */
using System;
using System.Windows;
using System.Windows.Data;
using SyneTor.Model;
using SyneTor.Constants;

namespace SyneTor.Common.Converters
{
    public class FilterToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The parameter is parsed case-insensitively against SearchConstants.Filter names; an
            // unknown name throws ArgumentException.
            SearchConstants.Filter enumMenuType = (SearchConstants.Filter)Enum.Parse(typeof(SearchConstants.Filter), parameter.ToString(), true);
            // A value that is not a FilterItem makes the as-cast null, and reading FilterType then
            // throws.
            SearchConstants.Filter itemMenuType = (value as FilterItem).FilterType;

            return itemMenuType == enumMenuType ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Visibility visibilityValue = (Visibility)value;
            var viewModel = (Application.Current as App).ViewModel;
            var previuosMenuType = viewModel.SelectedFilter;
            FilterItem selectedMenuItem = null; // Default
            
            SearchConstants.Filter enumMenuType = (SearchConstants.Filter)Enum.Parse(typeof(SearchConstants.Filter), parameter.ToString(), true);
            
            // When several filters share a type, the first one wins.
            foreach (var menuItem in viewModel.Filters)
            {
                if (menuItem.FilterType == enumMenuType)
                {
                    selectedMenuItem = menuItem;
                    break;
                }
            }

            // Falling back to the previous selection means a Collapsed value, or a type with no
            // filter, leaves the selection unchanged.
            return (visibilityValue == Visibility.Visible && selectedMenuItem != null) ? selectedMenuItem : previuosMenuType;
        }
    }
}
