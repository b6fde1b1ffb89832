/*
 * Shortens string values for display: a string longer than the width given at construction is cut
 * to that many characters and followed by three dots, while null or non-string values become an
 * empty string; converting back is not supported.
 */
using System;
using Newtonsoft.Json;
using Xamarin.Forms;
using System.Globalization;

namespace Core.Converters
{
	public class TextEllipsisConverter : IValueConverter
	{
		private int width = 0;

		public TextEllipsisConverter(int width)
		{
			this.width = width;
		}

		#region IValueConverter implementation

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			string result = string.Empty;

			if (value != null && value.GetType() == typeof(string))
			{
				result = (string)value;
				if (result.Length > this.width)
				{
					// With width 5, "Hello world" becomes "Hello...", and a five-character string
					// is returned unchanged.
					result = result.Substring(0, this.width) + "...";
				}
			}

			return result;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		#endregion


	}

}
