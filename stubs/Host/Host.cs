// Stand-in for the phone that hosts the app: starts Xamarin.Forms on a main thread, hands in the platform and the
// app services, shows pages (enables them for alerts, sends appearing), answers alerts and action sheets, and
// keeps what the app did in plain lists.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Core;
using Core.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Glad.Stubs
{
	public static partial class Host
	{
		static readonly object gate = new object ();
		static Page[] shown = new Page[0];
		static int requests;

		internal static MainThread Main { get; private set; }

		// What the user answers next, alerts and action sheets alike, in order: a button's text. With none queued,
		// an alert is accepted and an action sheet cancelled.
		public static ConcurrentQueue<string> Answers { get; } = new ConcurrentQueue<string> ();

		public static List<Alert> Alerts { get; } = new List<Alert> ();

		public static List<Uri> OpenedUris { get; } = new List<Uri> ();

		public static List<Share> Shares { get; } = new List<Share> ();

		public static List<string> TrackedScreens { get; } = new List<string> ();

		public static List<string> TrackedEvents { get; } = new List<string> ();

		public static List<Compression> Compressions { get; } = new List<Compression> ();

		// "show <text>" and "hide" as the app asked for the loading HUD; HudText is the HUD's text while it shows.
		public static List<string> HudLog { get; } = new List<string> ();

		public static string HudText { get; internal set; }

		// Exceptions that escaped work on the main thread: on a phone, the app would have crashed.
		public static List<Exception> Errors { get; } = new List<Exception> ();

		// The device's GPS position, as the app's LocationService is told it.
		public static Xamarin.Forms.Maps.Position? Position { get; set; }

		public static bool QuitRequested { get; internal set; }

		public static string PropertiesFile => Environment.GetEnvironmentVariable ("GLAD_PROPERTIES_FILE") ?? Path.Combine (Path.GetTempPath (), "glad-properties.json");

		public static void Start ()
		{
			lock (gate) {
				if (Main != null)
					return;
				Main = new MainThread (Render);
				// The app's HTTP requests under way, as the phone's network indicator shows them.
				ActivitySource.AddActivityListener (new ActivityListener {
					ShouldListenTo = source => source.Name == "System.Net.Http",
					Sample = (ref ActivityCreationOptions<ActivityContext> options) => ActivitySamplingResult.AllData,
					ActivityStarted = _ => Interlocked.Increment (ref requests),
					ActivityStopped = _ => Interlocked.Decrement (ref requests)
				});
				Device.PlatformServices = new PlatformServices ();
				Device.Info = new PhoneInfo ();
				Device.SetIdiom (TargetIdiom.Phone);
				DependencyService.RegisterSingleton<ISystemResourcesProvider> (new SystemResources ());
				DependencyService.RegisterSingleton<IDeserializer> (new PropertiesStore ());
				DependencyService.RegisterSingleton<ILoadingService> (new LoadingService ());
				DependencyService.RegisterSingleton<ITrackerService> (new TrackerService ());
				DependencyService.RegisterSingleton<ICompressionService> (new CompressionService ());
				DependencyService.RegisterSingleton<IShareService> (new ShareService ());
				DependencyService.RegisterSingleton<ILocationProvider> (new LocationProvider ());
				MessagingCenter.Subscribe<Page, AlertArguments> (gate, Page.AlertSignalName, (page, alert) => {
					var answer = NextAnswer () ?? alert.Accept ?? alert.Cancel;
					Record (Alerts, new Alert (alert.Title, alert.Message, new [] { alert.Accept, alert.Cancel }.Where (b => b != null).ToArray (), answer));
					Main.Post (_ => alert.SetResult (answer != null && answer == alert.Accept), null);
				});
				MessagingCenter.Subscribe<Page, ActionSheetArguments> (gate, Page.ActionSheetSignalName, (page, sheet) => {
					var answer = NextAnswer () ?? sheet.Cancel;
					var buttons = (sheet.Buttons ?? new string[0]).Append (sheet.Destruction).Append (sheet.Cancel).Where (b => b != null).ToArray ();
					Record (Alerts, new Alert (sheet.Title, null, buttons, answer));
					Main.Post (_ => sheet.SetResult (answer), null);
				});
			}
		}

		// Does what the phone does once the app exists: gives it the screen size. Returns the app.
		public static App Run (App app)
		{
			Start ();
			app.ScreenSize = Device.Info.ScaledScreenSize;
			return app;
		}

		// Waits until the screen has settled: the main thread has run what was queued, no request is under way, nothing
		// shows a spinner or the HUD, and the screen text stayed the same for a few refreshes. Returns that text. Throws when the app crashed
		// on the main thread, or when the screen is still busy after the timeout.
		public static async Task<string> WaitIdleAsync (int timeoutMilliseconds = 20000)
		{
			Start ();
			var clock = Stopwatch.StartNew ();
			string last = null;
			for (var stable = 0; stable < 3;) {
				await Task.Delay (20);
				var (text, busy) = Screen (null);
				lock (Errors)
					if (Errors.Count > 0) {
						var errors = Errors.ToArray ();
						Errors.Clear ();
						throw new AggregateException ("The app crashed on the main thread.", errors);
					}
				stable = !busy && Volatile.Read (ref requests) == 0 && text == last ? stable + 1 : 0;
				if (stable == 0 && clock.ElapsedMilliseconds > timeoutMilliseconds)
					throw new TimeoutException ("The screen did not settle:\n" + text);
				last = text;
			}
			return last;
		}

		internal static void Record<T> (List<T> list, T item)
		{
			lock (list)
				list.Add (item);
		}

		internal static void Crash (Exception e)
		{
			Console.Error.WriteLine ("Unhandled on the main thread: " + e);
			Record (Errors, e);
		}

		static string NextAnswer () => Answers.TryDequeue (out var answer) ? answer : null;

		// The page the user sees: the top modal page, else the main page.
		static Page Top ()
		{
			var app = Application.Current;
			return app?.NavigationProxy.ModalStack.LastOrDefault () ?? app?.MainPage;
		}

		// The page and the pages shown inside it, down to the innermost (a navigation stack's top, the current tab).
		static List<Page> Chain (Page page)
		{
			var chain = new List<Page> ();
			for (; page != null; page = (page as IPageContainer<Page>)?.CurrentPage)
				chain.Add (page);
			return chain;
		}

		// What the platform does on each refresh: every page of the app gets a (stand-in) renderer, so it may show
		// alerts; pages that came into view appear, and pages that left it disappear.
		static void Render ()
		{
			var app = Application.Current;
			if (app?.MainPage == null)
				return;
			foreach (var page in new [] { app.MainPage }.Concat (app.NavigationProxy.ModalStack).ToArray ())
				Enable (page);
			var chain = Chain (Top ());
			foreach (var page in shown.Reverse ().Except (chain))
				page.SendDisappearing ();
			foreach (var page in chain)
				page.SendAppearing ();
			shown = chain.ToArray ();
		}

		static void Enable (Page page)
		{
			page.IsPlatformEnabled = true;
			foreach (var child in ((IPageController)page).InternalChildren.OfType<Page> ().ToArray ())
				Enable (child);
		}
	}

	// An alert or action sheet as the user saw it (an action sheet has no message), and the button chosen.
	public sealed record Alert (string Title, string Message, string[] Buttons, string Answer)
	{
		public override string ToString () => $"{Title}: {(Message == null ? "" : Message + " ")}[{string.Join (" | ", Buttons)}] -> {Answer}";
	}
}
