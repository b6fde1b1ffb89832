namespace Glad.Api.Models
{
	/// <summary>
	/// A category that list items name in their Groups.
	/// </summary>
	public class FilterGroup
	{
		public FilterGroup()
		{
		}

		public string Id { get; set; }
		public string Title { get; set; }
	}
}
