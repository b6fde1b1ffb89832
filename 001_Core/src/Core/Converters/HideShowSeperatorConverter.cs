using System;
using System.Globalization;
using System.Reflection;
using Xamarin.Forms;

namespace Core.Converters
{
	/// <summary>
	/// Shows the separator above a card's action row only when the descriptor has an Action1.
	/// </summary>
	public class HideShowSeperatorConverter : IValueConverter
	{
		Type descriptorType;

		public HideShowSeperatorConverter (Type descriptorType)
		{
			this.descriptorType = descriptorType;
		}

		public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
		{
			return descriptorType.IsInstanceOfType (value) && descriptorType.GetRuntimeProperty ("Action1")?.GetValue (value) != null;
		}

		public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException ();
		}
	}
}
