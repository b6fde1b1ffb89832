using System.Collections.Generic;

namespace Glad.Api.Models
{
	/// <summary>
	/// A screen of tabs, each opening the view at its Path.
	/// </summary>
	[View(Type = "tab-view")]
	public class TabViewDescriptor : ViewDescriptor
	{
		public TabViewDescriptor()
		{
		}

		public List<TabItem> Tabs { get; set; }
	}

	public class TabItem
	{
		public TabItem()
		{
		}

		public string Title { get; set; }
		public string Icon { get; set; }
		public string Path { get; set; }
	}
}
