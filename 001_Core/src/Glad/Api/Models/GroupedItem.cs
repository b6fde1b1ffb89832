using System.Collections.Generic;

namespace Glad.Api.Models
{
	/// <summary>
	/// A titled group of items.
	/// </summary>
	public class GroupedItem<T>
	{
		public GroupedItem()
		{
		}

		public string Title { get; set; }
		public List<T> Items { get; set; }
	}
}
