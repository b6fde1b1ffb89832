using System.Collections.Generic;

namespace Glad.Api.Models
{
	[View(Type = "simple-list")]
	public class ListViewDescriptor : ViewDescriptor
	{
		public ListViewDescriptor()
		{
		}

		public List<ListItem> Items { get; set; }
	}

	/// <summary>
	/// A searchable list whose items can be narrowed to one of the filter groups.
	/// </summary>
	[View(Type = "image-list")]
	public class ImageListViewDescriptor : ViewDescriptor
	{
		public ImageListViewDescriptor()
		{
		}

		public List<ListItem> Items { get; set; }
		public List<FilterGroup> FilterGroups { get; set; }
	}
}
