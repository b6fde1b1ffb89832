using System.Collections.Generic;
using System.Linq;
using Core.Resx;
using Glad.Api.Models;

namespace Core.ViewModels
{
	/// <summary>
	/// The filter groups of a list with an "all" choice first; SelectedFilter starts at the group
	/// named by filterGroupId, else at "all".
	/// </summary>
	public class FilterViewModel : ObservableObject
	{
		public const string AllId = "all";

		FilterGroup _SelectedFilter;

		public FilterViewModel (List<FilterGroup> groups, string filterGroupId)
		{
			HasItems = groups != null && groups.Count > 0;
			Items = new List<FilterGroup> ();
			if (groups == null || !groups.Any (g => g.Id == AllId))
				Items.Add (new FilterGroup { Id = AllId, Title = Strings.All });
			if (groups != null)
				Items.AddRange (groups);
			_SelectedFilter = Items.FirstOrDefault (g => g.Id == filterGroupId) ?? Items.First (g => g.Id == AllId);
		}

		public List<FilterGroup> Items { get; }

		public bool HasItems { get; }

		public FilterGroup SelectedFilter {
			get { return _SelectedFilter; }
			set { SetProperty (ref _SelectedFilter, value); }
		}

		public void Clear ()
		{
			SelectedFilter = Items.First (g => g.Id == AllId);
		}

		public string GetTitle (string id)
		{
			return Items.FirstOrDefault (g => g.Id == id)?.Title ?? string.Empty;
		}
	}
}
