using Xamarin.Forms;

namespace Core.Views
{
	/// <summary>
	/// One of three items side by side: a ListItem's image over its title.
	/// </summary>
	public class SimpleListItem3StackView : StackLayout
	{
		public SimpleListItem3StackView ()
		{
			var width = (App.Instance.ScreenSize.Width - 50 - 20) / 3;
			WidthRequest = width;
			Spacing = 4;
			Padding = 0;

			var image = new RemoteImage {
				WidthRequest = width,
				HeightRequest = width * 0.75,
				Aspect = Aspect.AspectFill,
				Placeholder = "placeholder.png",
			};
			image.SetBinding (RemoteImage.UrlProperty, "Image");

			var title = ViewExtensions.CreateLabel (null, "Title", "SmallTextStyle");
			title.MaxLines = 2;
			title.LineBreakMode = LineBreakMode.TailTruncation;

			Children.Add (image);
			Children.Add (title);
		}
	}
}
