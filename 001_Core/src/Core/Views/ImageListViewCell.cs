/*
 * Lays out one fixed 72-high list row with absolute positions: a 44-unit avatar at the left and a
 * title and subtitle to its right. The avatar slot holds a remote image and a rounded icon badge.
 * Both bind visibility to Image, through HasValueConverter and InverseHasValueConverter
 * respectively.
 */
using Xamarin.Forms;
using System.Runtime.CompilerServices;
using Core.Helpers;
using Core.Controls;

namespace Core.Views
{
	public class ImageListViewCell : ViewCell
	{
		public ImageListViewCell ()
		{
			RemoteImage remoteImage = new RemoteImage () {
				WidthRequest = 44,
				HeightRequest = 44,
				Placeholder = "placeholder.png",
				Aspect = Aspect.AspectFit,
				IsRounded = true,
				VerticalOptions = LayoutOptions.Center,
				IsVisible = false
			};

			remoteImage.SetBinding (RemoteImage.UrlProperty, "Image");
			remoteImage.SetBinding (RemoteImage.IsVisibleProperty, "Image", converter:new HasValueConverter ());

			Label iconLabel = ViewExtensions.CreateIconLabel (Color.White, IconLabel.Icons, null, "Icon", null, 20);
			iconLabel.VerticalOptions = LayoutOptions.Center;
			iconLabel.HorizontalOptions = LayoutOptions.Center;
			iconLabel.HorizontalTextAlignment = TextAlignment.Center;
			iconLabel.FontSize = 22;

			RoundedContentView iconContentView = new RoundedContentView {
				BackgroundColor = Theme.Current.IconColor,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Center,
				WidthRequest = 44,
				HeightRequest = 44,
				CornerRadius = 22,
				Padding = 0,
				IsVisible = false,
				Content = iconLabel
			};

			iconContentView.SetBinding (RemoteImage.IsVisibleProperty, "Image", converter: new InverseHasValueConverter ());

			Label titleLabel = ViewExtensions.CreateLabel (null, "Title", "listTitleStyle");
			// The height is pinned because the subtitle's y position below is derived from
			// titleLabel.HeightRequest.
			titleLabel.HeightRequest = titleLabel.MinimumHeightRequest = 24;
			titleLabel.LineBreakMode = LineBreakMode.TailTruncation;

			Label subtitleLabel = ViewExtensions.CreateLabel (null, "Subtitle", "SmallTextStyle");
			subtitleLabel.HeightRequest = 20;
			subtitleLabel.LineBreakMode = LineBreakMode.TailTruncation;
			subtitleLabel.VerticalOptions = LayoutOptions.Start;

			var absoluteLayout = new AbsoluteLayout {
				Padding = new Thickness (0, 0, 0, 0),
				HeightRequest = 72,
				MinimumHeightRequest = 72
			};

			// The labels run from x = 72 to 16 short of the screen edge; a 360-wide screen gives
			// 272. The width is read once, when the cell is built.
			var lblWidth = App.Instance.ScreenSize.Width - 72 - 16;

			// Only Y is proportional: 0.5 centres the 44-high avatar in the 72-high row, with its
			// top at (72 - 44) * 0.5 = 14, while x stays 11.
			absoluteLayout.Children.Add (remoteImage, new Rectangle (11, 0.5, remoteImage.WidthRequest, remoteImage.HeightRequest), AbsoluteLayoutFlags.YProportional);
			absoluteLayout.Children.Add (iconContentView, new Rectangle (11, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize), AbsoluteLayoutFlags.YProportional);
			absoluteLayout.Children.Add (titleLabel, new Rectangle (72, 10, lblWidth, titleLabel.HeightRequest), AbsoluteLayoutFlags.None);
			// The y is 24 + 18 = 42, which is 8 below the title's bottom edge (10 + 24 = 34), and
			// the subtitle ends at 62.
			absoluteLayout.Children.Add (subtitleLabel, new Rectangle (72, (titleLabel.HeightRequest + 18), lblWidth, subtitleLabel.HeightRequest), AbsoluteLayoutFlags.None);

			View = absoluteLayout;
		}
	}
}
