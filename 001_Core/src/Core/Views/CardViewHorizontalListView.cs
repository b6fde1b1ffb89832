/*
 * Lays out a horizontal list card as a three-row grid of title, items and actions, wrapped in a
 * padded CardContentView. The items view binds to the view model's Items and ItemCommand and
 * renders each entry with SimpleListItem3StackView. A busy indicator is shown over the items while
 * IsBusy is true. Two small ViewCell classes wrap either a given view or a fresh item view for
 * list use.
 */
using Xamarin.Forms;
using Core.ViewModels;
using Core.Views;

namespace Core.Views
{
	public class CardViewHorizontalListView : BaseView
	{
		private Grid grid;
		public CardViewHorizontalListView()
		{

			// The width is read once when the view is built, so later changes to the screen size
			// do not resize the items view.
			var width = App.Instance.ScreenSize.Width-50;

			this.grid = new Grid()
			{
				ColumnSpacing = 15,
				RowSpacing = 5,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};

			grid.ColumnDefinitions.Add(new ColumnDefinition());

			// Rows are 40 high for the title, automatic for the items and 44 for the actions.
			grid.RowDefinitions.Add(new RowDefinition() { Height = 40 });
			grid.RowDefinitions.Add(new RowDefinition());
			grid.RowDefinitions.Add(new RowDefinition() { Height = 44 });



			var title = ViewExtensions.CreateLabel(null, "Model.SectionTitle", "TitleTextStyle");
			title.VerticalOptions = LayoutOptions.Start;


			var titleContainer = new ContentView(){Padding = new Thickness(10, 10, 0, 0),Content = title};

			grid.AddView(titleContainer, 0, 0);


			var itemsView = new TemplateItemsView()
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.StartAndExpand,
				Padding = new Thickness(0, 0, 0, 10)
			};

			itemsView.SetBinding(TemplateItemsView.ItemsSourceProperty, "Items");

			itemsView.ItemTemplate = new DataTemplate(typeof (SimpleListItem3StackView));

			itemsView.SetBinding(TemplateItemsView.ItemClickCommandProperty, "ItemCommand");

			itemsView.WidthRequest = width;

			grid.AddView(itemsView, 1, 0);


			var activity = ViewExtensions.CreateActivityIndicator("IsBusy");


			var actStackLayout = new StackLayout()
			{
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				Spacing =0,
				Padding = 5,
				InputTransparent = true,
			};
			actStackLayout.Children.Add(activity);

			actStackLayout.SetBinding(Label.IsVisibleProperty, "IsBusy");


			// The indicator shares the items cell and lies over it; InputTransparent keeps taps
			// reaching the items beneath.
			grid.AddView(actStackLayout, 1, 0);




			//bottom row

			var bottomRow = new StackLayout()
			{
				Orientation = StackOrientation.Horizontal,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(10,0,0,0),
				Spacing = 20,
				HeightRequest = 44
			};

	


			var action1 = ViewExtensions.CreateActionLabel("Model.Action1");

			bottomRow.Children.Add(action1);

			var seperatorView = new SeparatorView ();
			// Visibility is decided by a converter given the descriptor type, applied to the whole
			// Model.
			seperatorView.SetBinding (Label.IsVisibleProperty, "Model", converter: new Core.Converters.HideShowSeperatorConverter (typeof(Glad.Api.Models.CardViewHorizontalListFragmentDescriptor)));

			grid.AddView(seperatorView, 2, 0);

			// The separator and the action row share the bottom row, and the action row is added
			// later so it draws over the separator.
			grid.AddView(bottomRow, 2, 0);


	

			this.Padding = new Thickness(10, 3,10, 3);				

			this.Content = new CardContentView () { Content = this.grid };
		}



	}

	public class CardViewHorizontalListViewCell : ViewCell
	{
		public CardViewHorizontalListViewCell (View view)
		{

			this.View = view;
		}
	}

	public class SimpleListItemViewCell : ViewCell
	{
		public SimpleListItemViewCell()
		{
			this.View = new SimpleListItem3StackView ();
		}
	}

}
