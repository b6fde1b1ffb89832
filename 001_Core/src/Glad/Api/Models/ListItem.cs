using System.Collections.Generic;

namespace Glad.Api.Models
{
	/// <summary>
	/// One row of a list. Tapping it opens Path, titled PathTitle when given, or the inline View.
	/// Groups holds the ids of the filter groups the item belongs to.
	/// </summary>
	public class ListItem
	{
		public ListItem()
		{
		}

		public int ItemId { get; set; }
		public string Title { get; set; }
		public string Subtitle { get; set; }
		public string Content { get; set; }
		public string Image { get; set; }
		public string Icon { get; set; }
		public string SearchKeywords { get; set; }
		public List<string> Groups { get; set; }
		public string Path { get; set; }
		public string PathTitle { get; set; }
		public ViewFragmentDescriptor View { get; set; }
		public string FilterGroupId { get; set; }
	}
}
