/*
 * Builds a list cell that shows one area as a full-width image with a darkened title strip along
 * its bottom edge. Image URL, title and tap parameter come from Item1 on the cell's own binding
 * context, while the tap command is bound to ItemSelectedCommand on the parent binding context
 * passed in. Taps on the image therefore reach the selector's command with the row's area as
 * parameter.
 */
using Xamarin.Forms;
using Core.ViewModels;

namespace Core.Views
{
	public class AreaSelectorViewCell : ViewCell
	{
		public const int Spacing = 10;

		public AreaSelectorViewCell(object parentBindingContext)
		{
			// The cell and its image share the fixed height from GetHeight, 170.
			var height = GetHeight();

			Height = height;

			var image = new RemoteImage()
			{
				HeightRequest = height,
				Aspect = Aspect.AspectFill,
				Placeholder = "placeholder.png"
			};

			image.SetBinding(RemoteImage.UrlProperty, "Item1.ImageUrl");

			var imageTap = new TapGestureRecognizer();

			// Only the command binding uses the parent context as its source; the parameter
			// binding below still resolves against the cell's own context.
			imageTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ItemSelectedCommand", source: parentBindingContext));
			imageTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, "Item1");

			image.GestureRecognizers.Add(imageTap);

			var sl = new StackLayout()
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				Spacing = AreaSelectorViewCell.Spacing,
				Padding = 0,
			};

			var stackItem = new RelativeLayout() { HeightRequest = height};
			stackItem.Children.Add(
				image,
				Constraint.Constant(0),
				Constraint.Constant(0),
				Constraint.RelativeToParent((parent) =>
											{
												return parent.Width;
											}),
				Constraint.RelativeToParent((parent) =>
											{
												return parent.Height;
											}));

			// Black at 0.6 alpha dims the image behind the title, and InputTransparent lets taps
			// fall through to the image's recognizer.
			var titleOverlay = new ContentView()
			{
				Padding = 4,
				BackgroundColor = Color.FromRgba(0, 0, 0, 0.6),
				InputTransparent = true
			};

	
			var titleLabel = ViewExtensions.CreateLabel(null, "Item1.Title", "TitleTextStyle");
			titleLabel.InputTransparent = true;
			titleLabel.TextColor = Color.White;
			titleLabel.LineBreakMode = LineBreakMode.TailTruncation;
			titleLabel.VerticalTextAlignment = TextAlignment.Center;

			titleOverlay.Content = titleLabel;

			stackItem.Children.Add(
				titleOverlay, 
				Constraint.Constant(0),
				Constraint.RelativeToParent((parent) =>
											{
												// The strip is Spacing*4 = 40 tall, so with a 170
												// height its top sits at 130 and it fills the bottom
												// of the image.
												return parent.Height - AreaSelectorViewCell.Spacing*4;
											}),
				Constraint.RelativeToParent((parent) =>
											{
												return parent.Width;
											}),
				Constraint.Constant(AreaSelectorViewCell.Spacing*4));
			
			sl.Children.Add(stackItem);

			View = sl;
		}
			

		public static int GetHeight ()
		{
			return 170;
		}
	}
}
