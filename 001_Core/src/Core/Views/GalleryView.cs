/*
 * Shows a gallery as rows of two thumbnails, each about half the screen width and as tall as the
 * row. The list is bound to the rows in Items. Tapping a thumbnail runs the view model's
 * ItemSelectedCommand with that thumbnail's photo.
 */
using Xamarin.Forms;

namespace Core.Views
{
	/// <summary>
	/// The gallery's photos in rows of two thumbnails; tapping one runs ItemSelectedCommand with it.
	/// </summary>
	public class GalleryView : BaseView
	{
		public GalleryView ()
		{
			var size = App.Instance.ScreenSize.Width / 2;
			var list = new ListView {
				RowHeight = (int)size,
				SeparatorVisibility = SeparatorVisibility.None,
				SelectionMode = ListViewSelectionMode.None,
				ItemTemplate = new DataTemplate (() => {
					var row = new Grid { Padding = 1, ColumnSpacing = 2 };
					row.AddColumn ();
					row.AddColumn ();
					row.AddView (CreateThumb ("Item1"), 0, 0);
					row.AddView (CreateThumb ("Item2"), 0, 1);
					return new ViewCell { View = row };
				}),
			};
			list.SetBinding (ListView.ItemsSourceProperty, "Items");
			Content = list;
		}

		View CreateThumb (string item)
		{
			var image = new RemoteImage {
				Aspect = Aspect.AspectFill,
				Placeholder = "placeholder.png",
			};
			image.SetBinding (RemoteImage.UrlProperty, item + ".Thumb");
			// Visibility follows whether the row has this photo, as Item2 does not on a short last
			// row.
			image.SetBinding (IsVisibleProperty, item, converter: new HasValueConverter ());
			var tap = new TapGestureRecognizer ();
			// The command is read through this view's binding context, since each thumbnail's own
			// context is its row.
			tap.SetBinding (TapGestureRecognizer.CommandProperty, new Binding ("BindingContext.ItemSelectedCommand", source: this));
			tap.SetBinding (TapGestureRecognizer.CommandParameterProperty, item);
			image.GestureRecognizers.Add (tap);
			return image;
		}
	}
}
