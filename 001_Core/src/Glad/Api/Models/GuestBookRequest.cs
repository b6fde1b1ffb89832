namespace Glad.Api.Models
{
	/// <summary>
	/// A guest book entry as submitted. The ratings are sent as strings; Image is the path of the
	/// entry's current image.
	/// </summary>
	public class GuestBookRequest
	{
		public GuestBookRequest()
		{
		}

		public string Title { get; set; }
		public string HomeTown { get; set; }
		public string Message { get; set; }
		public string Experience { get; set; }
		public string Property { get; set; }
		public string Value { get; set; }
		public string Image { get; set; }
	}
}
