/*
 * Backs a searchable, filterable item list with an optional map button whose points and title
 * follow the list. ViewLoaded builds the filter, picks up the map action and fills Items. Later
 * changes to SearchText, or to the filter's selected group, rebuild Items from Model.Items and
 * narrow or reset the map points to match. Selecting an item opens its page and clears the
 * selection. ViewLoaded must run before any search, since the search path uses Filter and Items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Text;
using Glad.Api.Models;
using Glad.Api.Models.Actions;
using Xamarin.Forms;
using Core.Models;
using Core.Resx;

namespace Core.ViewModels
{
	public class ImageListViewModel : ViewPageViewModel<ImageListViewDescriptor>
	{
		ObservableList<ListItem> _Items;
		ListItem _SelectedItem;
		FilterViewModel _Filter;
		string _SearchText;
		string _SearchTextResultMapHeader;
		MapAction _FilteredMapAction;
		string _DefaultMapTitle;

		public ImageListViewModel ()
		{
		}

		protected override async void OnPropertyChanged (PropertyChangedEventArgs e)
		{
			base.OnPropertyChanged (e);
			if (e.PropertyName == "SelectedItem") {
				if (SelectedItem != null) {
					await PushViewPageAsync (SelectedItem.Path, SelectedItem.Title);
					// Clearing the selection lets the same item be tapped again, because the
					// setter ignores an unchanged value; the notice this raises for null is
					// skipped by the check above.
					SelectedItem = null;
				}
			} else if ("SearchText".Equals(e.PropertyName)) {
				var filteredList =  new List<ListItem>();
				if(SearchText.HasValue()) {
					for (var i = 0; i < Model.Items.Count; i++) {
						var listItem = Model.Items [i];
						string tags = GetTags (listItem.Groups);						
						// Case-insensitive substring match on title, subtitle, keywords, content
						// and group titles; for example a search of park matches a title of
						// Central Park.
						if (listItem.Title.ToLower().Contains (SearchText.ToLowerInvariant ()) ||
						    (listItem.Subtitle.HasValue() && listItem.Subtitle.ToLower().Contains (SearchText.ToLowerInvariant ())) ||
						    (listItem.SearchKeywords.HasValue() && listItem.SearchKeywords.ToLower().Contains (SearchText.ToLowerInvariant ())) ||
						    (listItem.Content.HasValue() && listItem.Content.ToLower().Contains (SearchText.ToLowerInvariant ()))||
						    tags.ToLower().Contains (SearchText.ToLowerInvariant ())) {
							filteredList.Add (listItem);
						}
					}
					int[] filteredItemIds = filteredList.Select (i => i.ItemId).ToArray ();
					// The header is a format string whose {0} receives the search text, so the map
					// shows only the matched items under that heading.
					ChangeMapActionPointsAndTitle (String.Format (SearchTextResultMapHeader, SearchText), filteredItemIds);
				} else {
					filteredList.AddRange (Model.Items);
					ResetMapActionPointsAndTitle ();
				}

				// A selected group other than All narrows the search result further, and its title
				// replaces the search heading on the map.
				if (Filter.SelectedFilter != null && Filter.SelectedFilter.Id != FilterViewModel.AllId) {
					filteredList = filteredList.Where (i => i.Groups.Any (g => g.Equals (Filter.SelectedFilter.Id))).ToList ();

					int[] filteredItemIds = filteredList.Select (i => i.ItemId).ToArray ();
					ChangeMapActionPointsAndTitle (Filter.SelectedFilter.Title, filteredItemIds);
				}


				// Search results are sorted by title, unlike FilterItems, which keeps model order.
				var sortedList = filteredList.OrderBy (r => r.Title).ToList ();
				Items.Clear ();
				Items.AddRange (sortedList);
				
			}
		}


		/// <summary>
		/// Appends each group's title from Filter.GetTitle followed by a bar, so two groups give
		/// first|second|, letting search text match a group title.
		/// </summary>
		private string GetTags(List<string> groups){
			var tags = new StringBuilder ();
			foreach (string filterGroup in groups) {
				tags.AppendFormat ("{0}|", Filter.GetTitle(filterGroup));
			}
			return tags.ToString ();
		}

		public async override Task BeforeViewLoadedAsync ()
		{
			await App.Instance.Location.GetLocationAsync();
		}

		public override void ViewLoaded ()
		{
			// Filter is rebuilt on each load; on a refresh Clear runs before the handler is
			// attached, so it cannot trigger a rebuild here.
			Filter = new FilterViewModel (Model.FilterGroups, FilterGroupId);
			SearchTextResultMapHeader = Strings.MapTitleSearchResults;
			if (IsRefreshing) {
				Filter.Clear ();
			}

			Filter.PropertyChanged += Filter_PropertyChanged;
			var bottomButtons = Model.BottomButtons;
			if(bottomButtons != null) {
				// Only the first map-action button is used; its FilteredPoints start as all points
				// and its title is saved so resets can restore it.
				var mapButton = bottomButtons.Where(b => b.Type == "map-action").FirstOrDefault();
				if(mapButton != null) {
					var mapAction = mapButton as MapAction;
					mapAction.FilteredPoints = mapAction.Points;
					FilteredMapAction = mapAction;
					DefaultMapTitle = mapAction.PathTitle;
				}
			}

			// First fill of Items, creating the list instance that the search path later clears
			// and refills.
			FilterItems ();
		}

		void Filter_PropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "SelectedFilter") {
				// With a search in the box, the search runs again: it narrows by the filter too.
				if (SearchText.HasValue ()) {
					OnPropertyChanged (new PropertyChangedEventArgs ("SearchText"));
				} else {
					FilterItems ();
				}
			}
		}

		void FilterItems ()
		{
			// Applies only the group filter and ignores search text; a null selection or the All
			// id shows every model item.
			List<ListItem> items;
			if (Filter.SelectedFilter == null || Filter.SelectedFilter.Id == FilterViewModel.AllId) {
				items = Model.Items.ToList ();

				if (FilteredMapAction != null) {
					ResetMapActionPointsAndTitle ();
				}
			} else {
				items = Model.Items.Where (i => i.Groups.Any (g => g.Equals (Filter.SelectedFilter.Id))).ToList ();

				if (FilteredMapAction != null) {
					int[] filteredItemIds = items.Select (i => i.ItemId).ToArray ();
					ChangeMapActionPointsAndTitle (Filter.SelectedFilter.Title, filteredItemIds);
				}
			}

			// After the first call the same list instance is reused, so bound views keep their
			// reference.
			if (Items == null) {
				Items = new ObservableList<ListItem> (items);
			} else {
				Items.Clear ();
				Items.AddRange (items);
			}
		}

		/// <summary>
		/// Keeps points whose ItemId is in the ids: with points for items 1, 2 and 3 and ids [2],
		/// one remains and the notice is off; with empty ids none remain and it is on. Null ids or
		/// points leave the previous FilteredPoints.
		/// </summary>
		private void ChangeMapActionPointsAndTitle(string mapTitle, int[] filteredItemIds)
		{
			if (FilteredMapAction != null) {
				if(filteredItemIds != null && FilteredMapAction.Points != null) {
					FilteredMapAction.FilteredPoints = FilteredMapAction.Points.Where (f => filteredItemIds.Any (i => f.ItemId == i)).ToArray ();
				}
				FilteredMapAction.PathTitle = mapTitle;
				if(FilteredMapAction.FilteredPoints == null || FilteredMapAction.FilteredPoints.Count() == 0) {
					FilteredMapAction.ShowEmptyMapNotice = true;
				} else {
					FilteredMapAction.ShowEmptyMapNotice = false;
				}
			}
		}
		/// <summary>
		/// Restores all points and the title saved in ViewLoaded, and hides the empty notice.
		/// </summary>
		private void ResetMapActionPointsAndTitle()
		{
			if (FilteredMapAction != null) {
				FilteredMapAction.FilteredPoints = FilteredMapAction.Points;
				FilteredMapAction.PathTitle = DefaultMapTitle;
				FilteredMapAction.ShowEmptyMapNotice = false;
			}
		}

		public ObservableList<ListItem> Items {
			get { return _Items; }
			set {               
				// Setters return early on an unchanged value so no notification fires; the string
				// properties below compare ordinally, so a case-only change still counts.
				if (_Items == value) {
					return;
				}
				SetProperty (ref _Items, value);
			}
		}

		public ListItem SelectedItem {
			get
			{
				return _SelectedItem;
			}
			set
			{               
				if (_SelectedItem == value) {
					return;
				}
				SetProperty (ref _SelectedItem, value);
			}
		}


		public FilterViewModel Filter {
			get { return _Filter; }
			set {               
				if (_Filter == value) {
					return;
				}
				SetProperty (ref _Filter, value);
			}
		}

		public string SearchText {
			get {
				return _SearchText;
			}
			set {               
				if (String.Equals(_SearchText, value, StringComparison.Ordinal)) {
					return;
				}
				SetProperty (ref _SearchText, value);
			}
		}
		public string SearchTextResultMapHeader {
			get {
				return _SearchTextResultMapHeader;
			}
			set {               
				if (String.Equals(_SearchTextResultMapHeader, value, StringComparison.Ordinal)) {
					return;
				}
				SetProperty (ref _SearchTextResultMapHeader, value);
			}
		}



		public MapAction FilteredMapAction {
			get {
				return _FilteredMapAction;
			}
			set {
				if (_FilteredMapAction == value) {
					return;
				}
				SetProperty (ref _FilteredMapAction, value);
			}
		}

		public string DefaultMapTitle {
			get {
				return _DefaultMapTitle;
			}
			set {
				if (String.Equals(_DefaultMapTitle, value, StringComparison.Ordinal)) {
					return;
				}
				SetProperty (ref _DefaultMapTitle, value);
			}
		}
	}
}
