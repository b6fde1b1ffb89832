// Stand-ins for the phone's app services that the host hands the app through DependencyService: the loading HUD,
// analytics, image compression, the share sheet and the GPS. Each records what the app asked of it in Host's lists.
using System.Threading.Tasks;
using Core.Services;
using Xamarin.Forms.Maps;

namespace Glad.Stubs
{
	sealed class LoadingService : ILoadingService
	{
		public void Show (string text)
		{
			Host.HudText = text ?? "";
			Host.Record (Host.HudLog, "show " + text);
		}

		public void Hide ()
		{
			Host.HudText = null;
			Host.Record (Host.HudLog, "hide");
		}
	}

	sealed class TrackerService : ITrackerService
	{
		public void TrackScreen (string path) => Host.Record (Host.TrackedScreens, path);

		public void TrackEvent (string actionTag) => Host.Record (Host.TrackedEvents, actionTag);
	}

	// No image library is here: the call is recorded and the file is left as it is.
	sealed class CompressionService : ICompressionService
	{
		public Task CompressImageAsync (string path, int quality, int width, int height)
		{
			Host.Record (Host.Compressions, new Compression (path, quality, width, height));
			return Task.CompletedTask;
		}
	}

	sealed class ShareService : IShareService
	{
		public Task Share (string message, string url)
		{
			Host.Record (Host.Shares, new Share (message, url));
			return Task.CompletedTask;
		}
	}

	// No GPS is here: the position is Host.Position, unknown (null) unless a caller sets it.
	sealed class LocationProvider : ILocationProvider
	{
		public Task<Position?> GetPositionAsync () => Task.FromResult (Host.Position);
	}

	public sealed record Compression (string Path, int Quality, int Width, int Height);

	public sealed record Share (string Message, string Url)
	{
		public override string ToString () => $"{Message} {Url}";
	}
}
