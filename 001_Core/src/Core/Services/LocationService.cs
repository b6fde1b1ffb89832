using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace Core.Services
{
	/// <summary>
	/// The device's position, asked of the host's ILocationProvider when it has one.
	/// </summary>
	public class LocationService
	{
		public Position? LastPosition { get; private set; }

		public async Task<Position?> GetLocationAsync ()
		{
			var provider = DependencyService.Get<ILocationProvider> ();
			if (provider != null)
				LastPosition = await provider.GetPositionAsync ();
			return LastPosition;
		}
	}

	/// <summary>
	/// The host's location source; null when the position is unknown.
	/// </summary>
	public interface ILocationProvider
	{
		Task<Position?> GetPositionAsync ();
	}
}
