/*
 * Lays a search bar, bound two-way to SearchText, over a list of the matching Items. Selecting a
 * row sets SelectedItem, which the view model uses to open that item. A footer says so when the
 * list is empty.
 */
using Xamarin.Forms;

namespace Core.Views
{
	/// <summary>
	/// A search bar over the list of matching items; tapping one opens it.
	/// </summary>
	public class SearchView : BaseView
	{
		public SearchView ()
		{
			var searchBar = new SearchBar { Placeholder = "Search", BackgroundColor = Theme.Current.LightBackgroundColor };
			searchBar.SetBinding (SearchBar.TextProperty, "SearchText", BindingMode.TwoWay);

			var list = new ExtendedListView {
				RowHeight = 72,
				VerticalOptions = LayoutOptions.FillAndExpand,
				SeparatorColor = Theme.Current.BorderColor,
				SeparatorIndent = 72,
				BackgroundColor = Color.White,
				ItemTemplate = new DataTemplate (typeof(ImageListViewCell)),
			};
			list.SetBinding (ListView.ItemsSourceProperty, "Items");
			list.SetBinding (ListView.SelectedItemProperty, "SelectedItem", BindingMode.TwoWay);
			list.Footer = new NoResultsView (40);

			Content = new StackLayout {
				Spacing = 0,
				Padding = 0,
				Children = { searchBar, list },
			};
		}
	}
}
