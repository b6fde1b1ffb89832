using Xamarin.Forms;

namespace Core.Views
{
	/// <summary>
	/// A label whose text is HTML.
	/// </summary>
	public class HtmlLabel : Label
	{
		public HtmlLabel ()
		{
			TextType = TextType.Html;
		}
	}
}
