// The start: does the phone's part (the host stand-in), shows the app's first screen and prints it; then each line
// read from standard input is the text of what the user taps, and the screen shown after it is printed. The API is
// the one at GLAD_API_URL when set, else the config's.
using System;
using System.Linq;
using Glad.Stubs;
using Xamarin.Forms;

Host.Start ();
await Device.InvokeOnMainThreadAsync (() => Host.Run (new Core.App (new Glad.Config ())).SetMainPage ());
var alerts = 0;
for (var tap = ""; tap != null; tap = Console.ReadLine ()) {
	try {
		if (tap.Length > 0)
			Host.Tap (tap);
		Console.WriteLine (await Host.WaitIdleAsync ());
	} catch (Exception e) {
		Console.WriteLine (e.Message);
	}
	foreach (var alert in Host.Alerts.Skip (alerts))
		Console.WriteLine ("Alert: " + alert);
	alerts = Host.Alerts.Count;
}
