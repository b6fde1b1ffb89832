namespace Core.Models
{
	/// <summary>
	/// The sign-in request sent to /auth.
	/// </summary>
	public class AuthRequest
	{
	}
}
