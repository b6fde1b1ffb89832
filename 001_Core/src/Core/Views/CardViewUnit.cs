/*
 * Builds a fixed-height card row with two parts: on the left, a remote image bound to Image; on
 * the right, a styled label bound to Title. The row sits inside a card container, and its bindings
 * resolve against the item set as BindingContext.
 */
using Xamarin.Forms;

namespace Core.Views
{
	public class CardViewUnit : BaseView
	{
		public CardViewUnit()
		{
			HeightRequest = 125;

			var grid = new Grid()
			{
				ColumnSpacing = 15,
				RowSpacing = 0,
				Padding = 0
			};

			grid.ColumnDefinitions.Add(new ColumnDefinition
				{
					Width = 75
				});

			// With no width set, this column takes the default star size and fills the rest of the
			// row.
			grid.ColumnDefinitions.Add(new ColumnDefinition
				{
				});

			grid.RowDefinitions.Add(new RowDefinition
				{
				});

			var img = new RemoteImage() 
			{
				WidthRequest = 75,
				HeightRequest = 115,
				Aspect = Aspect.AspectFill,
				Placeholder = "placeholder-75.png"
			};
			img.SetBinding(RemoteImage.UrlProperty, "Image");

			grid.AddView(img, row: 0, column: 0);

			var stackLayout = new StackLayout() {
				Padding = new Thickness(0, 10, 10, 0)
			};

			stackLayout.Children.Add(ViewExtensions.CreateLabel(null, "Title", "TitleTextStyle"));

			grid.AddView(stackLayout, 0, 1);

			// Vertical padding of 5 plus 5 leaves 115 of the 125 height, which matches the image
			// height.
			Padding = new Thickness(10, 5, 10, 5);

			Content = new CardContentView()
			{
				Content = grid
			};
		}
	}
}
