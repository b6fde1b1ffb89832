/*
 * Lays out one view per item of ItemsSource in a vertical stack, made from ItemTemplate and bound
 * to its item, and runs ItemClickCommand with an item when its view is tapped. A new ItemsSource,
 * a new ItemTemplate or a change to a notifying collection rebuilds every child from scratch.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Input;
using Xamarin.Forms;

namespace Core.Views
{
	/// <summary>
	/// A stack of views made from ItemTemplate, one for each item of ItemsSource; tapping a view runs
	/// ItemClickCommand with its item. Rebuilt whenever the items or their collection change.
	/// </summary>
	public class RepeaterView<T> : StackLayout
	{
		/// <summary>
		/// Only sources that implement INotifyCollectionChanged are followed; any other source is
		/// shown as it was at the last rebuild.
		/// </summary>
		public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create ("ItemsSource", typeof(IEnumerable<T>), typeof(RepeaterView<T>), null,
			propertyChanged: (b, o, n) => ((RepeaterView<T>)b).OnItemsSourceChanged (o as INotifyCollectionChanged, n as INotifyCollectionChanged));

		public static readonly BindableProperty ItemClickCommandProperty = BindableProperty.Create ("ItemClickCommand", typeof(ICommand), typeof(RepeaterView<T>), null);

		public RepeaterView ()
		{
			Spacing = 0;
		}

		public IEnumerable<T> ItemsSource {
			get { return (IEnumerable<T>)GetValue (ItemsSourceProperty); }
			set { SetValue (ItemsSourceProperty, value); }
		}

		public ICommand ItemClickCommand {
			get { return (ICommand)GetValue (ItemClickCommandProperty); }
			set { SetValue (ItemClickCommandProperty, value); }
		}

		DataTemplate _ItemTemplate;

		public DataTemplate ItemTemplate {
			get { return _ItemTemplate; }
			set {
				if (_ItemTemplate == value)
					return;
				_ItemTemplate = value;
				Build ();
			}
		}

		void OnItemsSourceChanged (INotifyCollectionChanged oldItems, INotifyCollectionChanged newItems)
		{
			if (oldItems != null) {
				oldItems.CollectionChanged -= OnCollectionChanged;
			}
			if (newItems != null) {
				newItems.CollectionChanged += OnCollectionChanged;
			}
			Build ();
		}

		void OnCollectionChanged (object sender, NotifyCollectionChangedEventArgs e)
		{
			Build ();
		}

		void Build ()
		{
			Children.Clear ();
			// Nothing is shown until both the source and the template are set, in either order.
			if (ItemsSource == null || ItemTemplate == null)
				return;
			foreach (var item in ItemsSource) {
				var content = ItemTemplate.CreateContent ();
				// A template may yield a ViewCell, as list templates do, and its inner view is
				// then used; any other content must be a View.
				var view = (content as ViewCell)?.View ?? (View)content;
				view.BindingContext = item;
				var tap = new TapGestureRecognizer ();
				tap.Tapped += (sender, e) => {
					// CanExecute is checked with the item at tap time, so the command can refuse
					// some items.
					if (ItemClickCommand != null && ItemClickCommand.CanExecute (item)) {
						ItemClickCommand.Execute (item);
					}
				};
				view.GestureRecognizers.Add (tap);
				Children.Add (view);
			}
		}
	}
}
