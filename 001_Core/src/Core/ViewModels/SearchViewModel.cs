/*
 * Narrows the list items of the screen it was opened from by a search text, and opens the item the
 * user picks. Setting PreviousViewModel loads the source list, and each change of SearchText
 * rebuilds Items through Search. Picking an item pushes its page and then clears the selection.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Core.Models;
using Core.Resx;
using Glad.Api.Models;

namespace Core.ViewModels
{
	/// <summary>
	/// Searches the list items of the screen it was opened from (PreviousViewModel); the search
	/// text narrows Items by title, subtitle, keywords and content.
	/// </summary>
	public class SearchViewModel : ViewModel
	{
		List<ListItem> source = new List<ListItem> ();
		ObservableList<ListItem> _Items = new ObservableList<ListItem> ();
		ListItem _SelectedItem;
		string _SearchText;

		public SearchViewModel ()
		{
			Title = Strings.Search;
		}

		public ObservableList<ListItem> Items {
			get { return _Items; }
			set { SetProperty (ref _Items, value); }
		}

		public ListItem SelectedItem {
			get { return _SelectedItem; }
			set { SetProperty (ref _SelectedItem, value); }
		}

		public string SearchText {
			get { return _SearchText; }
			set { SetProperty (ref _SearchText, value); }
		}

		protected override async void OnPropertyChanged (PropertyChangedEventArgs e)
		{
			base.OnPropertyChanged (e);
			if (e.PropertyName == "PreviousViewModel") {
				var descriptor = PreviousViewModel?.ViewFragmentDescriptor;
				// Only image-list and list descriptors supply items; any other screen gives an
				// empty source, so nothing is shown.
				source = (descriptor as ImageListViewDescriptor)?.Items ?? (descriptor as ListViewDescriptor)?.Items ?? new List<ListItem> ();
				Search ();
			} else if (e.PropertyName == "SearchText") {
				Search ();
			} else if (e.PropertyName == "SelectedItem" && SelectedItem != null) {
				var item = SelectedItem;
				await PushViewPageAsync (item.Path, item.PathTitle.HasValue () ? item.PathTitle : item.Title, item.View, item.FilterGroupId);
				// Clearing lets the same row be picked again; it raises this handler once more,
				// and the null check stops it there.
				SelectedItem = null;
			}
		}

		void Search ()
		{
			// The text is trimmed and lower-cased once so that Matches compares without case; when
			// it has no value the whole source is shown.
			var text = SearchText?.Trim ().ToLowerInvariant ();
			Items = new ObservableList<ListItem> (text.HasValue () ? source.Where (i => Matches (i, text)) : source);
		}

		static bool Matches (ListItem item, string text)
		{
			// An item matches when any of these four fields contains the text, e.g. "bea" matches
			// a title "Beach Walk".
			return new[] { item.Title, item.Subtitle, item.SearchKeywords, item.Content }
				.Any (s => s != null && s.ToLowerInvariant ().Contains (text));
		}
	}
}
