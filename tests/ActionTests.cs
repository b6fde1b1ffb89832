/*
 * Drives the running app through taps and checks each kind of action by what it leaves behind:
 * URIs handed to the device, shares, alerts, the screen it leads to, and tracked events.
 * OpenActions starts the app on the action list with the share and event records emptied, so later
 * checks see only what the test itself caused. Visit pairs each tap with a back step, so every tap
 * starts from the same list. AppHost.StartApp must run first, since it starts Host and clears
 * alerts and opened URIs.
 */
using System.Linq;
using System.Threading.Tasks;
using Core;
using Core.Helpers;
using Core.ViewModels;
using Core.Views;
using Glad.Stubs;
using Xamarin.Forms;
using Xunit;
using static Glad.Tests.AppHost;

namespace Glad.Tests
{
	/// <summary>
	/// Actions run from card labels, the bottom button bar, the action bar and the action list.
	/// </summary>
	public class ActionTests
	{
		/// <summary>
		/// Shares and TrackedEvents are cleared after the list opens, so the tap that opened it is
		/// not counted; StartApp has already cleared alerts and opened URIs.
		/// </summary>
		static async Task OpenActions ()
		{
			await AppHost.StartApp ();
			Assert.StartsWith ("Get in touch\n", await Host.ActAsync ("Get in touch"));
			Host.Shares.Clear ();
			Host.TrackedEvents.Clear ();
		}

		// Taps, returns the screen it leads to, and goes back as the phone's back button does.
		static async Task<string> Visit (string text)
		{
			var screen = await Host.ActAsync (text);
			// Going back before returning keeps the caller on the action list, so the next visit
			// starts from the same screen.
			await Host.ActAsync ("back");
			return screen;
		}

		[Fact]
		public async Task ActionListRunsEachActionType ()
		{
			await OpenActions ();
			// After each of these twelve taps the screen still starts with the list's title, so
			// none of them navigates away.
			foreach (var row in new [] { "Call the front desk", "Email the concierge", "Text the host", "Share this stay", "Find us", "Show shops",
				"Invite others", "Remove invite", "Add to favorites", "Like on Facebook", "Change reservation", "Back to the start" }) {
				Assert.StartsWith ("Get in touch\n", await Host.ActAsync (row));
			}
			// Only four rows open a URI, in tap order; the geo URI comes from the first map row,
			// while the second records glad_map too but raises the single alert, as it has no
			// places.
			Assert.Equal (new [] { "tel:5550100", "mailto:concierge@glad.example?subject=Late%20check-in&body=We%20arrive%20at%2011%20pm.",
				"sms:5550103?body=Towels%20please", "geo:44.39,-68.2?q=44.39,-68.2(Glad%20Inn)" }, Host.OpenedUris.Select (u => u.OriginalString));
			Assert.Equal (new [] { new Share ("Come stay with us", "https://glad.example/stay") }, Host.Shares);
			var alert = Assert.Single (Host.Alerts);
			Assert.Equal (("Map", "There are no places to show on the map."), (alert.Title, alert.Message));

			// The rows from here on navigate, so Visit brings the test back to the list after
			// each.
			Assert.StartsWith ("Our website\n[web https://glad.example/]\n", await Visit ("Visit our website"));
			var home = await Visit ("Open the guest home");
			Assert.StartsWith ("Guest home\n", home);
			Assert.Contains ("Front desk", home);
			Assert.StartsWith ("Pool\n- Open 8 am to 8 pm", await Visit ("Pool hours"));
			var map = await Visit ("Show nearby places");
			Assert.StartsWith ("Nearby\n[map]\n[pin Harbor Cafe | ]\n", map);
			Assert.DoesNotContain ("Town Beach", map);
			// Events are recorded in tap order across both parts: fifteen events for sixteen taps,
			// so one of the four visited rows records none.
			Assert.Equal (new [] { "glad_call", "glad_email", "glad_sms", "glad_share", "glad_map", "glad_map", "glad_invite", "glad_invite_remove",
				"glad_favorite", "glad_facebook", "glad_change", "glad_root", "glad_view_url", "glad_view", "glad_map" }, Host.TrackedEvents);
		}

		[Fact]
		public async Task CardLabelsBottomButtonsAndActionBarRunTheirActions ()
		{
			await AppHost.StartApp ();
			// The home page's bar is kept so it can later be rebound; it starts at zero height.
			var homeBar = Host.Find<BottomButtonView> ();
			Assert.Equal (0, homeBar.HeightRequest);
			Assert.StartsWith ("Hours\n- Desk open 24 hours", await Visit ("Hours"));
			await Host.ActAsync ("Email");
			Assert.Equal ("mailto:stay@glad.example?subject=Hi&body=Hello", Host.OpenedUris.Last ().OriginalString);

			// The action list ends with its two bottom buttons, laid out in two equal star columns
			// on a bar 40 high.
			Assert.EndsWith ("[button TELL A FRIEND]\n[button MESSAGE US]\n", await Host.ActAsync ("Get in touch"));
			var bar = Host.Find<BottomButtonView> ();
			var columns = ((Grid)Host.Find<Button> (root: bar).Parent).ColumnDefinitions;
			Assert.Equal (2, columns.Count);
			Assert.All (columns, c => Assert.Equal (GridLength.Star, c.Width));
			Assert.Equal (40, bar.HeightRequest);
			// Rebinding the home bar to the list's view model gives it the same height of 40,
			// while its background stays Color.Default.
			await AppHost.OnMain (() => homeBar.BindingContext = bar.BindingContext);
			Assert.Equal ((40.0, Color.Default), (homeBar.HeightRequest, homeBar.BackgroundColor));

			Host.Shares.Clear ();
			// Two bottom buttons, then three action-bar labels: only the first yields a share, and
			// the other four open URIs.
			foreach (var text in new [] { "TELL A FRIEND", "MESSAGE US", "Ring", "Write", "Directions" }) {
				await Host.ActAsync (text);
			}
			Assert.Equal (new [] { new Share ("Glad Inn", "https://glad.example/") }, Host.Shares);
			// Skip(1) drops the mailto URI opened earlier by the Email label on the home screen.
			Assert.Equal (new [] { "sms:5550104?body=Hi", "tel:+15550102", "mailto:desk@glad.example?subject=Hello&body=Hi", "geo:44.39,-68.2?q=44.39,-68.2(Glad%20Inn)" },
				Host.OpenedUris.Skip (1).Select (u => u.OriginalString));
		}

		[Fact]
		public async Task ActionCommandAlertsTheActionTitleAndType ()
		{
			await OpenActions ();
			var vm = await AppHost.OnMain (() => (SectionListViewModel)Current.BindingContext);
			// HandleAction is called directly with the command name ActionCommand. On this path
			// the action's title and type are shown in an alert and nothing is shared, yet
			// glad_share is still tracked.
			await AppHost.OnMain (() => ActionHandler.HandleAction (vm.Model.BottomButtons [0], vm, "ActionCommand"));
			await Host.WaitIdleAsync ();
			var alert = Assert.Single (Host.Alerts);
			Assert.Equal (("Tell a friend", "share-action"), (alert.Title, alert.Message));
			Assert.Empty (Host.Shares);
			Assert.Equal ("glad_share", Assert.Single (Host.TrackedEvents));
		}
	}
}
