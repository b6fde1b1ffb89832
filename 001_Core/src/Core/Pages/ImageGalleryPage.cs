/*
 * Builds the gallery layout in code and keeps it in step with the bound view model. Swipes change
 * the view model's SelectedIndex through Move. That raises the view model's PropertyChanged, which
 * calls Show, and Show redraws the image and the position label. The page keeps no index of its
 * own.
 */
using System;
using System.ComponentModel;
using Core.ViewModels;
using Core.Views;
using Xamarin.Forms;

namespace Core.Pages
{
	/// <summary>
	/// Full-screen photos of an ImageGalleryViewModel, starting at SelectedIndex; swipe to move
	/// between them. Close raises CloseRequested for the opener to dismiss the page.
	/// </summary>
	public class ImageGalleryPage : BasePage
	{
		RemoteImage image;
		Label position;
		ImageGalleryViewModel viewModel;

		public event EventHandler CloseRequested;

		public ImageGalleryPage ()
		{
			BackgroundColor = Color.Black;

			image = new RemoteImage {
				Aspect = Aspect.AspectFit,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
			};
			var next = new SwipeGestureRecognizer { Direction = SwipeDirection.Left };
			next.Swiped += (sender, e) => Move (1);
			var previous = new SwipeGestureRecognizer { Direction = SwipeDirection.Right };
			previous.Swiped += (sender, e) => Move (-1);
			image.GestureRecognizers.Add (next);
			image.GestureRecognizers.Add (previous);

			var close = new Button { Text = "Close", TextColor = Color.White, BackgroundColor = Color.Transparent, HorizontalOptions = LayoutOptions.End };
			close.Clicked += (sender, e) => CloseRequested?.Invoke (this, EventArgs.Empty);

			position = new Label { TextColor = Color.White, HorizontalOptions = LayoutOptions.Center };

			Content = new StackLayout {
				Padding = new Thickness (0, 20, 0, 10),
				Children = { close, image, position },
			};
		}

		protected override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged ();
			// The previous view model is unhooked before the new one is taken, so a replaced
			// binding context no longer redraws this page.
			if (viewModel != null) {
				viewModel.PropertyChanged -= ViewModel_PropertyChanged;
			}
			viewModel = BindingContext as ImageGalleryViewModel;
			if (viewModel != null) {
				viewModel.PropertyChanged += ViewModel_PropertyChanged;
			}
			Show ();
		}

		/// <summary>
		/// Any property change triggers a redraw, not only changes to SelectedIndex or Images.
		/// </summary>
		void ViewModel_PropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			Show ();
		}

		void Move (int step)
		{
			var index = viewModel.SelectedIndex + step;
			// Steps that leave the list are ignored, so swiping past the first or last photo does
			// nothing.
			if (viewModel.Images != null && index >= 0 && index < viewModel.Images.Count) {
				viewModel.SelectedIndex = index;
			}
		}

		void Show ()
		{
			var images = viewModel?.Images;
			var index = viewModel?.SelectedIndex ?? -1;
			// With 3 images and SelectedIndex 1, the second image shows and the label reads "2 /
			// 3". With no view model or an out-of-range index, both are cleared.
			var shown = images != null && index >= 0 && index < images.Count;
			image.Url = shown ? images [index] : null;
			position.Text = shown ? string.Format ("{0} / {1}", index + 1, images.Count) : null;
		}
	}
}
