/*
 * Turns a bound value into a bool for visibility bindings: a string counts only when it holds
 * non-whitespace text, and any other value counts when it is not null.
 */
using System;
using Xamarin.Forms;
using System.Globalization;
namespace Core
{
    public class HasValueConverter : IValueConverter
    {
        public HasValueConverter()
        {
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Example: "  " gives false and "a" gives true, while an int 0 gives true because only
            // null is false for non-strings.
            if (value != null && value.GetType() == typeof(string))
                return !string.IsNullOrWhiteSpace(value.ToString());
            return value != null;
                
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
