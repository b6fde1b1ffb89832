/*
 * Builds a search-and-list screen whose bindings all resolve against the view model used as
 * binding context. The search bar feeds SearchText, and the list shows Items with two-way
 * SelectedItem and pull-to-refresh. The header and footer templates receive the view model itself.
 * A bottom button view shares the grid with the stack.
 */
using Xamarin.Forms;
using Glad.Api.Models;

namespace Core.Views
{
	public class ImageListView : BaseView
	{
		public ImageListView ()
		{
			var grid = new Grid { 
				VerticalOptions = LayoutOptions.FillAndExpand, 
				Padding = 0 
			};

			var stack = new StackLayout { Spacing = 0, Padding = 0, VerticalOptions = LayoutOptions.FillAndExpand };

			var searchBar = new SearchBar { Placeholder = "Search", BackgroundColor = Theme.Current.LightBackgroundColor };
			searchBar.SetBinding (SearchBar.TextProperty, "SearchText");

			stack.Children.Add (searchBar);

			// Rows are a fixed 72 high to match the cell layout, and the separator indent of 72
			// lines up with where the cell's text starts.
			var list = new ExtendedListView {
				RowHeight = 72,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HasUnevenRows = false,
				SeparatorVisibility = SeparatorVisibility.Default,
				SeparatorColor = Theme.Current.BorderColor,
				IsPullToRefreshEnabled = true,
				SeparatorIndent = 72,
				BackgroundColor = Color.White
			};
			
			list.ItemTemplate = new DataTemplate (typeof(ImageListViewCell));

			list.SetBinding (ItemsView<Cell>.ItemsSourceProperty, "Items");
			list.SetBinding (ListView.SelectedItemProperty, "SelectedItem", BindingMode.TwoWay);
			list.SetBinding (ListView.RefreshCommandProperty, "RefreshCommand");
			list.SetBinding (ListView.IsRefreshingProperty, "IsRefreshing");
			list.SetBinding (ListView.HeaderProperty, new Binding ("."));
			//binding context is viewModel in view - therefore, we need the "." binding context to bind to the ViewModel itself
			list.HeaderTemplate = new DataTemplate (() => {
				var filterPicker = new FilterPicker ();
				// The filter row starts collapsed, with zero height and hidden. The trigger below
				// expands it to 40 high with padding 10 only while Filter.HasItems is true.
				var filterStack = new StackLayout { Padding = 0, HeightRequest = 0, IsVisible = false };
				filterStack.Children.Add (filterPicker);

				var dt = new DataTrigger (typeof(StackLayout));
				dt.Binding = new Binding ("Filter.HasItems");
				dt.Value = true;
				dt.Setters.Add (new Setter { Property = StackLayout.PaddingProperty, Value = 10 });
				dt.Setters.Add (new Setter { Property = StackLayout.HeightRequestProperty, Value = 40 });
				dt.Setters.Add (new Setter { Property = StackLayout.IsVisibleProperty, Value = true });

				filterStack.Triggers.Add (dt);

				return filterStack;
			});

			list.SetBinding (ListView.FooterProperty, new Binding ("."));
			list.FooterTemplate = new DataTemplate (() => {

				return new NoResultsView (40);
			});

			stack.Children.Add (list);

			grid.Children.Add (stack);
			// It is added with no row or column set, so it shares cell 0,0 with the stack and
			// draws above it.
			grid.Children.Add (new BottomButtonView());

			Content = grid;
		}
	}
}
