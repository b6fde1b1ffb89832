/*
 * Shows a "No results" label under a list while the list's items source is set but empty. Once its
 * parent is a ListView, it follows that list's ItemsSource and, when the source can notify, its
 * collection changes. It moves its handlers off the old list or collection first.
 */
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace Core.Views
{
	/// <summary>
	/// A list footer that shows "No results" while its list's items are loaded but empty.
	/// </summary>
	public class NoResultsView : StackLayout
	{
		ListView list;
		INotifyCollectionChanged items;

		public NoResultsView (int topPadding)
		{
			Padding = new Thickness (10, topPadding, 10, 10);
			IsVisible = false;
			Children.Add (new Label {
				Text = "No results",
				TextColor = Color.Gray,
				HorizontalOptions = LayoutOptions.Center,
			});
		}

		protected override void OnParentSet ()
		{
			base.OnParentSet ();
			if (list != null) {
				list.PropertyChanged -= List_PropertyChanged;
			}
			list = Parent as ListView;
			if (list != null) {
				list.PropertyChanged += List_PropertyChanged;
			}
			WatchItems ();
		}

		void List_PropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == ListView.ItemsSourceProperty.PropertyName) {
				WatchItems ();
			}
		}

		void WatchItems ()
		{
			if (items != null) {
				items.CollectionChanged -= Items_CollectionChanged;
			}
			items = list?.ItemsSource as INotifyCollectionChanged;
			if (items != null) {
				items.CollectionChanged += Items_CollectionChanged;
			}
			// Called without arguments so that visibility matches the current source at once, not
			// only after the next change.
			Items_CollectionChanged (null, null);
		}

		void Items_CollectionChanged (object sender, NotifyCollectionChangedEventArgs e)
		{
			// A null source keeps it hidden, so a list not yet loaded does not say "No results".
			IsVisible = list?.ItemsSource != null && !list.ItemsSource.Cast<object> ().Any ();
		}
	}
}
