using Glad.Api.Models;

namespace Core.ViewModels
{
	/// <summary>
	/// One gallery row of two photos; Item2 is null on a short last row.
	/// </summary>
	public class GalleryRowViewModel
	{
		public Media Item1 { get; set; }

		public Media Item2 { get; set; }
	}
}
