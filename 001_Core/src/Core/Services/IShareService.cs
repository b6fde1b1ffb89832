using System.Threading.Tasks;

namespace Core.Services
{
	/// <summary>
	/// The host's share sheet.
	/// </summary>
	public interface IShareService
	{
		Task Share (string message, string url);
	}
}
