using Xamarin.Forms;

namespace Core.Views
{
	/// <summary>
	/// A thin full-width line in the border colour.
	/// </summary>
	public class SeparatorView : BoxView
	{
		public SeparatorView ()
		{
			HeightRequest = 1;
			Color = Theme.Current.BorderColor;
			HorizontalOptions = LayoutOptions.FillAndExpand;
			VerticalOptions = LayoutOptions.Start;
		}
	}
}
