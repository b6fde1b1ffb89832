// Stand-in for the phone's app storage: Application.Properties (a JSON file named by GLAD_PROPERTIES_FILE), the
// app's private files (a temp folder) and the system resources (the Device.Styles text styles).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Glad.Stubs
{
	// Each value is kept as its type name and its invariant text, so it reads back as the same type.
	sealed class PropertiesStore : IDeserializer
	{
		public Task<IDictionary<string, object>> DeserializePropertiesAsync ()
		{
			var properties = new Dictionary<string, object> ();
			if (File.Exists (Host.PropertiesFile))
				foreach (var p in JsonSerializer.Deserialize<Dictionary<string, string[]>> (File.ReadAllText (Host.PropertiesFile)))
					properties [p.Key] = Convert.ChangeType (p.Value [1], Type.GetType (p.Value [0]), CultureInfo.InvariantCulture);
			return Task.FromResult<IDictionary<string, object>> (properties);
		}

		public Task SerializePropertiesAsync (IDictionary<string, object> properties)
		{
			var saved = properties.Where (p => p.Value != null).ToDictionary (p => p.Key, p => new [] { p.Value.GetType ().FullName, Convert.ToString (p.Value, CultureInfo.InvariantCulture) });
			File.WriteAllText (Host.PropertiesFile, JsonSerializer.Serialize (saved));
			return Task.CompletedTask;
		}
	}

	// UriImageSource keeps its image cache here.
	sealed class AppFiles : IIsolatedStorageFile
	{
		/// <summary>
		/// Unlike an app's private store, this folder is in the machine's temp directory and is the
		/// same for every run, so cached images outlive it.
		/// </summary>
		static string Full (string path) => Path.Combine (Path.GetTempPath (), "glad-app-files", path);

		public Task CreateDirectoryAsync (string path) => Task.FromResult (Directory.CreateDirectory (Full (path)));

		public Task<bool> GetDirectoryExistsAsync (string path) => Task.FromResult (Directory.Exists (Full (path)));

		public Task<bool> GetFileExistsAsync (string path) => Task.FromResult (File.Exists (Full (path)));

		public Task<DateTimeOffset> GetLastWriteTimeAsync (string path) => Task.FromResult<DateTimeOffset> (File.GetLastWriteTimeUtc (Full (path)));

		public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access) => OpenFileAsync (path, mode, access, FileShare.Read);

		public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream> (new FileStream (Full (path), mode, access, share));
	}

	sealed class SystemResources : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources ()
		{
			var resources = new ResourceDictionary ();
			var sizes = new [] {
				(Device.Styles.TitleStyleKey, 28.0), (Device.Styles.SubtitleStyleKey, 22.0), (Device.Styles.BodyStyleKey, 17.0),
				(Device.Styles.CaptionStyleKey, 12.0), (Device.Styles.ListItemTextStyleKey, 17.0), (Device.Styles.ListItemDetailTextStyleKey, 12.0),
			};
			// Only these six styles, with fixed sizes; they do not follow a user's text-size
			// setting.
			foreach (var (key, size) in sizes)
				resources [key] = new Style (typeof (Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = size } } };
			return resources;
		}
	}
}
