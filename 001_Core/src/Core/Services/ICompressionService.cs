using System.Threading.Tasks;

namespace Core.Services
{
	/// <summary>
	/// The host's image compression; rewrites the file at path in place.
	/// </summary>
	public interface ICompressionService
	{
		Task CompressImageAsync (string path, int quality, int width, int height);
	}
}
