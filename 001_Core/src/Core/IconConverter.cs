/*
 * Binding converter that passes string values through the ToIcon extension and returns every other
 * value, null included, unchanged; converting back always returns the value as it came.
 */
using System;
using Xamarin.Forms;
using Core.Models;

namespace Core
{
	public class IconConverter:IValueConverter
	{
		public IconConverter ()
		{
		}

		public Object Convert (Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
		{
			if (value != null && value.GetType () == typeof(string)) {
				return value.ToString().ToIcon();
			}
			return value;
		}

		public Object ConvertBack (Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
		{
			return value;
		}	
	}
}
