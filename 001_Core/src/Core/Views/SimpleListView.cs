/*
 * Lists Model.Items in SimpleListViewCell rows, with SelectedItem bound both ways so a tap reaches
 * the view model.
 */
using Xamarin.Forms;

namespace Core.Views
{
	public class SimpleListView : BaseView
	{
		public SimpleListView ()
		{
			var grid = new Grid {
				VerticalOptions = LayoutOptions.FillAndExpand,
				Padding = 0,
			};

			var list = new ListView {
				RowHeight = 50,
				SeparatorVisibility = SeparatorVisibility.None,
				ItemTemplate = new DataTemplate(typeof(SimpleListViewCell)),
			};
			list.SetBinding (ListView.ItemsSourceProperty, "Model.Items");
			list.SetBinding (ListView.SelectedItemProperty, "SelectedItem", BindingMode.TwoWay);
			// The "." path gives the footer the page's whole binding context, which its
			// NoResultsView template receives.
			list.SetBinding (ListView.FooterProperty, new Binding ("."));
			list.FooterTemplate = new DataTemplate (() => {
				return new NoResultsView (0);
			});
			grid.Children.Add (list);

			Content = grid;
		
		}
		}
}
