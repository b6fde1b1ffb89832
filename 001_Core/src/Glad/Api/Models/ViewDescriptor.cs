namespace Glad.Api.Models
{
	/// <summary>
	/// Base type for a whole screen, as opposed to a fragment placed inside one.
	/// </summary>
	public class ViewDescriptor : ViewFragmentDescriptor
	{
		public ViewDescriptor()
		{
		}

		public string Title { get; set; }
	}
}
