using Xamarin.Forms;

namespace Core.Pages
{
	/// <summary>
	/// Base of the app's content pages.
	/// </summary>
	public class BasePage : ContentPage
	{
		/// <summary>
		/// The style of that key in the app's resources, or null.
		/// </summary>
		public Style GetStyle (string key)
		{
			object style = null;
			Application.Current?.Resources?.TryGetValue (key, out style);
			return style as Style;
		}
	}
}
