using System;
using System.Globalization;
using System.Reflection;
using Xamarin.Forms;

namespace Core.Converters
{
	/// <summary>
	/// For a descriptor with Image and Icon: true for the Image view when it has an image, true for
	/// the Label view when it has no image but an icon.
	/// </summary>
	public class ShowImageOrIconConverter : IValueConverter
	{
		Type descriptorType;
		Type viewType;

		public ShowImageOrIconConverter (Type descriptorType, Type viewType)
		{
			this.descriptorType = descriptorType;
			this.viewType = viewType;
		}

		public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (!descriptorType.IsInstanceOfType (value))
				return false;
			var image = descriptorType.GetRuntimeProperty ("Image")?.GetValue (value) as string;
			var icon = descriptorType.GetRuntimeProperty ("Icon")?.GetValue (value) as string;
			if (typeof(Image).IsAssignableFrom (viewType))
				return image.HasValue ();
			return !image.HasValue () && icon.HasValue ();
		}

		public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException ();
		}
	}
}
