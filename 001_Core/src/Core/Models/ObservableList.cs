using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Core.Models
{
	public class ObservableList<T> : ObservableCollection<T> 
	{
		public ObservableList() : base() {}

		public ObservableList(IEnumerable<T> en) : base (en) { }

		/// <summary>
		/// Adds every item without per-item notifications, then raises a single Add event for the
		/// whole batch.
		/// </summary>
		public void AddRange(IEnumerable<T> en) 
		{
			foreach (var item in en) 
			{
				this.Items.Add(item);
			}

			// en is enumerated twice, so it should yield the same items on both passes.
			this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, en));
		}
	}
}
