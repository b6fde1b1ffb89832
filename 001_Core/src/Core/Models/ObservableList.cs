using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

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
			var items = en.ToList();
			var index = this.Count;
			foreach (var item in items) 
			{
				this.Items.Add(item);
			}

			// The event lists the added items and where they start, not the enumerable as one item.
			this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, items, index));
		}
	}
}
