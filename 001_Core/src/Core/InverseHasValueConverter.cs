/*
 * A binding converter that returns true when a value is missing: null, or a string that is empty
 * or only whitespace. Any other non-null value gives false, and converting back throws.
 */
using Xamarin.Forms;
using System.Globalization;
using System;

namespace Core
{
    public class InverseHasValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value != null && value.GetType() == typeof(string))
            {
                return string.IsNullOrWhiteSpace(value.ToString());
            }
            else
            {
                return value == null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
