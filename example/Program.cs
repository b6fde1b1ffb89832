// The start: does the phone's part (the host stand-in), shows the app's first screen and prints it. The API is
// the one at GLAD_API_URL when set, else the config's.
using System;
using Glad.Stubs;
using Xamarin.Forms;

Host.Start ();
await Device.InvokeOnMainThreadAsync (() => Host.Run (new Core.App (new Glad.Config ())).SetMainPage ());
Console.WriteLine (await Host.WaitIdleAsync ());
foreach (var alert in Host.Alerts)
	Console.WriteLine ("Alert: " + alert);
