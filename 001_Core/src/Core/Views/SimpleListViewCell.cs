/*
 * Provides the row cell for SimpleListView and its content: a grid 44 units high with columns 40
 * wide, filling and 20 wide. The icon, title and disclosure are added with indices 0, 1 and 2. The
 * icon binds to the item's Icon and is hidden whenever HasValueConverter finds no value. The title
 * binds to Title.
 */
using Xamarin.Forms;

namespace Core.Views
{
	public class SimpleListViewCell : ViewCell
	{
		public SimpleListViewCell ()
		{
			Height = 44;
			View = new SimpleListItemView();
		}
	}

	public class SimpleListItemView : BaseView
	{
		public SimpleListItemView()
		{
			var grid = new Grid {
				HorizontalOptions = LayoutOptions.FillAndExpand, 
				Padding = new Thickness (10, 0, 10, 0), 
				VerticalOptions = LayoutOptions.Center,
				HeightRequest = 44
			};

			grid.RowDefinitions.Add (new RowDefinition ());

			grid.ColumnDefinitions.Add (new ColumnDefinition () { Width = 40 });
			grid.ColumnDefinitions.Add (new ColumnDefinition ());
			grid.ColumnDefinitions.Add (new ColumnDefinition () { Width = 20 });

			var icon = ViewExtensions.CreateIconLabel (Color.Gray, IconLabel.Icons, null, "Icon", null, 20);
			icon.VerticalOptions = LayoutOptions.Center;
			icon.SetBinding (VisualElement.IsVisibleProperty, new Binding ("Icon", converter: new HasValueConverter ()));

			var title = ViewExtensions.CreateLabel (null, "Title");
			title.VerticalOptions = LayoutOptions.Center;
			title.HorizontalOptions = LayoutOptions.FillAndExpand;

			grid.AddView (icon, 0, 0);
			grid.AddView (title, 0, 1);
			grid.AddView (ViewExtensions.CreateDisclosure (), 0, 2);
			Content = grid;
		}

		/// <summary>
		/// This overload sets the binding context directly, for use outside a list cell.
		/// </summary>
		public SimpleListItemView(object bindingContext) : this() {
			BindingContext = bindingContext;
		}
	}
}
