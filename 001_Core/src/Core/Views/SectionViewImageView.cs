/*
 * Shows a header image from Model.Image at a fixed height of 160. ScrollView_Scrolled, fed by an
 * outside scroll view, zooms the image when the user pulls past the top and moves it for a
 * parallax effect when scrolling.
 */
using System;
using Glad.Api.Models.Actions;
using Xamarin.Forms;
using Core.ViewModels;
using Glad.Api.Models;

namespace Core.Views
{
	public class SectionViewImageView : BaseView
    {
		RemoteImage image;
        public SectionViewImageView()
        {
			image = new RemoteImage()
			{
				HeightRequest = 160,
				Placeholder = "placholder_large.png",
				BackgroundColor = Theme.Current.LightBackgroundColor,
				AnchorY = 0,
				Aspect = Aspect.AspectFill,
			};
			image.SetBinding(RemoteImage.UrlProperty, "Model.Image");
			// The view copies the image's height request so the header stays 160 high.
			HeightRequest = image.HeightRequest;
			IsClippedToBounds = true;
			Content = image;
		}

		public void ScrollView_Scrolled(object sender, ScrolledEventArgs e)
		{
			if (e.ScrollY < 0)
			{
				double pullDistance = -e.ScrollY;
				image.TranslationY = 0;
				// The scale is (height + pull) / height, capped at 2. For example, a 160-high view
				// pulled down 40 scales to 1.25. Clipping is turned off so the image can grow past
				// its bounds.
				image.Scale = Math.Min((Height + pullDistance) / Height, 2);
				IsClippedToBounds = false;
			}
			else
			{
				// The image moves up at 1/2.5 of the scroll speed, so a scroll of 100 gives -40.
				// The int cast drops any fraction.
				var translation = -(int)((float)e.ScrollY / 2.5f);
				image.Scale = 1;
				image.TranslationY = translation;
				IsClippedToBounds = true;
			}
		}
	}
}
