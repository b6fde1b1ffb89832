namespace Core.Models
{
	/// <summary>
	/// The /auth answer.
	/// </summary>
	public class AuthResponse
	{
		public string access_token { get; set; }
	}
}
