// Stand-in for the Xam.Plugin.Media package: a device whose photo library is the folder named by
// GLAD_PHOTO_LIBRARY and whose camera, when GLAD_CAMERA_PHOTO names a file, always takes that file.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
	public interface IMedia
	{
		bool IsCameraAvailable { get; }

		bool IsTakePhotoSupported { get; }

		bool IsPickPhotoSupported { get; }

		Task<MediaFile> TakePhotoAsync (StoreCameraMediaOptions options);

		Task<MediaFile> PickPhotoAsync ();
	}

	public class StoreCameraMediaOptions
	{
		public string Directory { get; set; }

		public string Name { get; set; }
	}

	public sealed class MediaFile : IDisposable
	{
		public MediaFile (string path)
		{
			Path = path;
		}

		public string Path { get; }

		bool disposed;

		// A fresh stream over the file as it is now; the caller disposes it. A disposed file gives none.
		public Stream GetStream () => disposed ? throw new ObjectDisposedException (nameof (MediaFile)) : File.OpenRead (Path);

		public void Dispose ()
		{
			disposed = true;
		}
	}
}

namespace Plugin.Media
{
	public static class CrossMedia
	{
		public static IMedia Current { get; } = new DeviceMedia ();

		// When set, the next pick or photo is cancelled (answers null) and the flag clears.
		public static bool NextPickCancelled { get; set; }

		sealed class DeviceMedia : IMedia
		{
			static readonly string[] ImageExtensions = { ".jpg", ".jpeg", ".png", ".gif", ".bmp" };

			static string CameraPhoto {
				get {
					var path = Environment.GetEnvironmentVariable ("GLAD_CAMERA_PHOTO");
					return !string.IsNullOrEmpty (path) && File.Exists (path) ? path : null;
				}
			}

			static string FirstLibraryPhoto {
				get {
					var folder = Environment.GetEnvironmentVariable ("GLAD_PHOTO_LIBRARY");
					if (string.IsNullOrEmpty (folder) || !Directory.Exists (folder))
						return null;
					return Directory.GetFiles (folder)
						.Where (f => ImageExtensions.Contains (Path.GetExtension (f).ToLowerInvariant ()))
						.OrderBy (f => Path.GetFileName (f), StringComparer.Ordinal)
						.FirstOrDefault ();
				}
			}

			public bool IsCameraAvailable => CameraPhoto != null;

			public bool IsTakePhotoSupported => CameraPhoto != null;

			public bool IsPickPhotoSupported => FirstLibraryPhoto != null;


			public Task<MediaFile> TakePhotoAsync (StoreCameraMediaOptions options) => Answer (CameraPhoto);

			public Task<MediaFile> PickPhotoAsync () => Answer (FirstLibraryPhoto);

			static Task<MediaFile> Answer (string path)
			{
				if (NextPickCancelled) {
					NextPickCancelled = false;
					return Task.FromResult<MediaFile> (null);
				}
				return Task.FromResult (path == null ? null : new MediaFile (path));
			}
		}
	}
}
