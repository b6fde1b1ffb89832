using Xamarin.Forms;

namespace Core.Views
{
	/// <summary>
	/// A label drawn in an icon font: Icons for the app's glyphs, FontAwesome for Core.FontAwesome.
	/// </summary>
	public class IconLabel : Label
	{
		public const string Icons = "icons";
		public const string FontAwesome = "FontAwesome";

		public IconLabel ()
		{
			FontFamily = Icons;
		}
	}
}
