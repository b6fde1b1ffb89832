using System;
using System.Globalization;
using Xamarin.Forms;

namespace Core.Converters
{
	/// <summary>
	/// A height from the model; 0 or none gives -1, the automatic height.
	/// </summary>
	public class HeightValueConverter : IValueConverter
	{
		public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
		{
			var height = value == null ? 0 : System.Convert.ToDouble (value, CultureInfo.InvariantCulture);
			return height > 0 ? height : -1.0;
		}

		public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException ();
		}
	}
}
