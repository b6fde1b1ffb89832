/*
 * Gives every test the same start: StartApi launches the API server as a child dotnet process on a
 * free loopback port and waits until it answers. StartApp starts Host, points the app at that API
 * and at a new temporary properties file through environment variables, clears Host's alert and
 * URI records, builds App on the main thread, and waits for the screen to settle. The API process
 * is reused while it runs and is killed when the test process exits. Parallel tests are turned
 * off, since tests share these statics, the environment variables and App.Instance.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Core;
using Glad.Stubs;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Glad.Tests
{
	/// <summary>
	/// Starts the app as the example does: the host stand-in, a fresh properties file and the API stand-in on loopback.
	/// </summary>
	static class AppHost
	{
		/// <summary>
		/// Kept across tests; StartApi starts a new process only when there is none or it has
		/// exited.
		/// </summary>
		static Process api;

		public static string ApiUrl { get; private set; }

		public static void StartApi ()
		{
			if (api != null && !api.HasExited)
				return;
			// Port 0 lets the OS choose a free port, which is read back and released so the server
			// can bind it.
			var listener = new TcpListener (IPAddress.Loopback, 0);
			listener.Start ();
			ApiUrl = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop ();
			// The path climbs from the test output folder to the API project's Debug build, so
			// that project has to be built beforehand.
			var dll = Path.GetFullPath (Path.Combine (AppContext.BaseDirectory, "../../../../stubs/Api/bin/Debug/net10.0/Api.dll"));
			api = Process.Start (new ProcessStartInfo ("dotnet", $"\"{dll}\" --urls {ApiUrl}") { RedirectStandardOutput = true });
			AppDomain.CurrentDomain.ProcessExit += (s, e) => StopApi ();
			// Polls 100 ms apart. Any HTTP response, even an error status, counts as ready; after
			// the 101st failed try, the AggregateException escapes.
			using (var http = new HttpClient ())
				for (var i = 0; ; i++) {
					try {
						http.GetAsync (ApiUrl).Wait ();
						return;
					} catch (AggregateException) when (i < 100) {
						Task.Delay (100).Wait ();
					}
				}
		}

		public static void StopApi ()
		{
			// Waiting for exit ensures the port is closed before later requests, which then fail
			// to connect.
			if (api != null && !api.HasExited) {
				api.Kill ();
				api.WaitForExit ();
			}
		}

		/// <summary>
		/// A new App on fresh properties, its main page set, the screen settled.
		/// </summary>
		public static async Task<App> StartApp (bool viewedWalkthrough = true)
		{
			Host.Start ();
			StartApi ();
			Environment.SetEnvironmentVariable ("GLAD_API_URL", ApiUrl);
			var properties = Path.GetTempFileName ();
			// The walkthrough flag is written as a typed value, so by default the app skips its
			// walkthrough.
			File.WriteAllText (properties, viewedWalkthrough ? "{\"HasViewedWalkthrough\":[\"System.Boolean\",\"True\"]}" : "{}");
			Environment.SetEnvironmentVariable ("GLAD_PROPERTIES_FILE", properties);
			Host.Alerts.Clear ();
			Host.OpenedUris.Clear ();
			// App is built and its main page set on the main thread; WaitIdleAsync then waits for
			// loading to finish.
			var app = await OnMain (() => Host.Run (new App (new Glad.Config ())));
			await OnMain (app.SetMainPage);
			await Host.WaitIdleAsync ();
			return app;
		}

		// The page on top of the main navigation stack.
		public static Page Current => ((NavigationPage)App.Instance.MainPage).CurrentPage;

		public static Task<T> OnMain<T> (Func<T> func) => Device.InvokeOnMainThreadAsync (func);

		public static Task OnMain (Func<Task> func) => Device.InvokeOnMainThreadAsync (func);

		public static Task OnMain (Action action) => Device.InvokeOnMainThreadAsync (action);
	}
}
