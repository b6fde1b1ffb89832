/*
 * Upper-cases string values for display in a binding; any other value, null included, passes
 * through unchanged, and converting back throws.
 */
using System;
using Xamarin.Forms;

namespace Core
{
	public class UppercaseConverter : IValueConverter
	{
		public UppercaseConverter()
		{
		}

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value != null)
			{
				if (value.GetType() == typeof(string))
				{
					// ToUpper uses the current culture, not the culture argument.
					return value.ToString().ToUpper();
				}
			}

			return value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}


	}
}
