// Stand-in for the phone platform under Xamarin.Forms (Device.PlatformServices and Device.Info): main thread,
// timers, opening URIs, sizes, a phone-sized screen; no native views, so animations finish at once.
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Glad.Stubs
{
	sealed class PlatformServices : IPlatformServices
	{
		static readonly HttpClient http = new HttpClient ();

		public bool IsInvokeRequired => Thread.CurrentThread != Host.Main.Thread;

		/// <summary>
		/// Always Light, whatever theme a phone would report.
		/// </summary>
		public OSAppTheme RequestedTheme => OSAppTheme.Light;

		/// <summary>
		/// Neither "iOS" nor "Android", so Device.RuntimePlatform checks for either are false.
		/// </summary>
		public string RuntimePlatform => "Test";

		public void BeginInvokeOnMainThread (Action action) => Host.Main.Post (_ => action (), null);

		public Ticker CreateTicker () => new NoFramesTicker ();

		public Assembly[] GetAssemblies () => AppDomain.CurrentDomain.GetAssemblies ();

		public string GetHash (string input) => GetMD5Hash (input);

		public string GetMD5Hash (string input) => Convert.ToHexString (MD5.HashData (Encoding.UTF8.GetBytes (input))).ToLowerInvariant ();

		public double GetNamedSize (NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size) {
			case NamedSize.Micro: case NamedSize.Caption: return 12;
			case NamedSize.Small: case NamedSize.Header: return 14;
			case NamedSize.Large: case NamedSize.Subtitle: return 22;
			case NamedSize.Title: return 28;
			default: return 17;
			}
		}

		public Color GetNamedColor (string name) => Color.Default;

		public Task<Stream> GetStreamAsync (Uri uri, CancellationToken cancellationToken) => http.GetStreamAsync (uri, cancellationToken);

		public IIsolatedStorageFile GetUserStoreForApplication () => new AppFiles ();

		public void OpenUriAction (Uri uri) => Host.Record (Host.OpenedUris, uri);

		public void StartTimer (TimeSpan interval, Func<bool> callback)
		{
			Task.Run (async () => {
				try {
					do
						await Task.Delay (interval);
					while (await Device.InvokeOnMainThreadAsync (callback));
				} catch (Exception e) {
					Host.Crash (e);
				}
			});
		}

		public void QuitApplication () => Host.QuitRequested = true;

		// Text is taken as half an em wide per character and 1.2 em high per line.
		public SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint)
		{
			// Only Label and Button text is measured; any other view gets 0 wide and 16.8 high
			// (one 14 em line), within the height constraint.
			var text = (view as Label)?.Text ?? (view as Button)?.Text ?? "";
			var em = (view as Label)?.FontSize ?? (view as Button)?.FontSize ?? 14;
			var width = Math.Min (text.Length * em / 2, widthConstraint);
			var lines = width > 0 ? Math.Ceiling (text.Length * em / 2 / width) : 1;
			return new SizeRequest (new Size (width, Math.Min (lines * em * 1.2, heightConstraint)));
		}
	}

	// No display sends frames: every animation is told to finish at once.
	sealed class NoFramesTicker : Ticker
	{
		public override bool SystemEnabled => false;

		protected override void EnableTimer () => Host.Main.Post (_ => SendFinish (), null);

		protected override void DisableTimer ()
		{
		}
	}

	sealed class PhoneInfo : DeviceInfo
	{
		public override Size PixelScreenSize => new Size (750, 1334);

		public override Size ScaledScreenSize => new Size (375, 667);

		public override double ScalingFactor => 2;
	}
}
