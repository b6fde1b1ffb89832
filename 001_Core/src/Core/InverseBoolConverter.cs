using System;
using Xamarin.Forms;

namespace Core
{
	public class InverseBoolConverter : IValueConverter
	{
		public InverseBoolConverter()
		{
		}

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value != null)
			{
				if (value is bool)
				{
					return !((bool)value);
				}
			}

			// A null or non-bool value yields true, so an unset flag reads as false and shows the
			// inverted view.
			return true;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Inverts back the same way, so a two-way binding stores what the user chose.
			return Convert(value, targetType, parameter, culture);
		}


	}
}
