// The start: does the phone's part (the host stand-in), shows the app's first screen and prints it; then each line
// read from standard input is what the user does (Host.ActAsync: a tap on that text, "back", "type HINT=TEXT", ...),
// and the screen shown after it is printed, with the alerts, and what the phone opened and shared. The API is the one
// at GLAD_API_URL when set, else the config's.
using System;
using System.Collections.Generic;
using System.Linq;
using Glad.Stubs;
using Xamarin.Forms;

Host.Start ();
await Device.InvokeOnMainThreadAsync (() => Host.Run (new Core.App (new Glad.Config ())).SetMainPage ());
var printed = new Dictionary<string, int> ();
for (var line = ""; line != null; line = Console.ReadLine ()) {
	try {
		Console.WriteLine (await Host.ActAsync (line));
	} catch (Exception e) {
		Console.WriteLine (e.Message);
	}
	PrintNew ("Alert: ", Host.Alerts);
	PrintNew ("Opened: ", Host.OpenedUris);
	PrintNew ("Shared: ", Host.Shares);
}

// What the phone did since the last line, once each.
void PrintNew<T> (string what, List<T> done)
{
	lock (done) {
		foreach (var item in done.Skip (printed.GetValueOrDefault (what)))
			Console.WriteLine (what + item);
		printed [what] = done.Count;
	}
}
