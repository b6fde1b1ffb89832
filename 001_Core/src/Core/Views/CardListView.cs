/*
 * Shows the view model's Cards in a pull-to-refresh list, where each row's layout is chosen by the
 * type of the card's view model. A bottom button view is laid over the list in the same grid cell.
 * Selection, the refresh command and the refreshing state are bound to the view model.
 */
using Core.ViewModels;
using Xamarin.Forms;

namespace Core.Views
{
	/// <summary>
	/// Pull-to-refresh list of the view model's Cards, each drawn by the view of its card view model.
	/// </summary>
	public class CardListView : BaseView
	{
		public CardListView ()
		{
			var list = new ExtendedListView {
				HasUnevenRows = true,
				SeparatorVisibility = SeparatorVisibility.None,
				IsPullToRefreshEnabled = true,
				VerticalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = Theme.Current.LightBackgroundColor,
			};
			// The first template is the default, used for a card whose type matches no wrapper;
			// the small left-image model reuses the left-image card view.
			list.ItemTemplates.Add (Card<CardViewImageLeftModel, CardViewImageLeft> (true));
			list.ItemTemplates.Add (Card<CardViewImageRightModel, CardViewImageRight> ());
			list.ItemTemplates.Add (Card<CardViewImageLeftSmallModel, CardViewImageLeft> ());
			list.ItemTemplates.Add (Card<CardViewImageTopModel, CardViewImageTop> ());
			list.ItemTemplates.Add (Card<CardViewImageTopListModel, CardViewImageTopList> ());
			list.ItemTemplates.Add (Card<CardViewHorizontalListModel, CardViewHorizontalListView> ());

			list.SetBinding (ListView.ItemsSourceProperty, "Cards");
			list.SetBinding (ListView.SelectedItemProperty, "SelectedItem", BindingMode.TwoWay);
			list.SetBinding (ListView.RefreshCommandProperty, "RefreshCommand");
			list.SetBinding (ListView.IsRefreshingProperty, "IsRefreshing");

			var grid = new Grid { Padding = 0 };
			grid.Children.Add (list);
			grid.Children.Add (new BottomButtonView ());
			Content = grid;
		}

		/// <summary>
		/// Wraps a new TView in a view cell for rows whose item is a TViewModel.
		/// </summary>
		static IDataTemplateWrapper Card<TViewModel, TView> (bool isDefault = false) where TView : View, new()
		{
			return new DataTemplateWrapper<TViewModel> {
				IsDefault = isDefault,
				WrappedTemplate = new DataTemplate (() => new ViewCell { View = new TView () }),
			};
		}
	}
}
