using System;
using System.Globalization;
using System.Windows.Data;

namespace MoreMaps
{
    /// <summary>
    /// Converts bool to background depending on what the parameter is.
    /// For parameter "Background" if the value is True, AccentBrush is returned, otherwise BackgroundBrush.
    /// For parameter "Foreground" if the value is True, AccentBrush is returned, otherwise ForegroundBrush.
    /// </summary>
    public class CurrentRouteItemConverter : IValueConverter
    {
        /// <summary>
        /// Returns null when value is not a bool or the parameter is neither "Background" nor
        /// "Foreground". Brushes come from the application's theme resources, and the accent brush
        /// marks the current item.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            object result = null;
            if (value is bool && !string.IsNullOrEmpty(parameter as string))
                switch ((string)parameter)
                {
                    case "Background":
                        result = (!(bool)value) ? System.Windows.Application.Current.Resources["PhoneBackgroundBrush"] : System.Windows.Application.Current.Resources["PhoneAccentBrush"];
                        break;
                    case "Foreground":
                        result = ((bool)value) ? System.Windows.Application.Current.Resources["PhoneAccentBrush"] : System.Windows.Application.Current.Resources["PhoneForegroundBrush"];
                        break;
                }
            return result;
        }

        /// <summary>
        /// Only one-way bindings are supported; converting back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
