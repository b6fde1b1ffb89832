namespace Core.Models
{
	/// <summary>
	/// The answer to a guest book entry post.
	/// </summary>
	public class GuestBookResponse
	{
		public bool Success { get; set; }

		public string ErrorMessage { get; set; }
	}
}
