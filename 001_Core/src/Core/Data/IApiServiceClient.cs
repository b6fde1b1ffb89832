using System.Threading.Tasks;
using Core.Models;
using Refit;

namespace Core.Data
{
	/// <summary>
	/// The Glad API; ApiServiceClient's HttpClient adds the Bearer token.
	/// </summary>
	public interface IApiServiceClient
	{
		[Get ("/mystay")]
		Task<MyStay> MyStay ();

		[Get ("/{**path}")]
		Task<string> GetView (string path, [Header ("Cache-Control")] string cacheControl = null);

		[Post ("/auth")]
		Task<AuthResponse> Auth ([Body] AuthRequest request);
	}
}
