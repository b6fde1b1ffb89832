/*
 * A titled area paired with the address of its image.
 */
namespace Glad.Api.Models
{
	public class LocalArea
	{
		public LocalArea()
		{
		}

		public string Title { get; set; }
		public string ImageUrl { get; set; }
	}
}
