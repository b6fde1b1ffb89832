/*
 * Covers how the app starts and moves between screens through the test host. The tests cover the
 * walkthrough on first run, the signed-in My Stay tabs and the fall back to the guest home when
 * the token is rejected. They also cover navigation commands, loading indicators and the
 * no-network alert. Top and Vm read the current page each time they are used, so after any
 * navigation they refer to the new screen. Run and SetMainPage do their work on the main thread,
 * then wait for the host to go idle and return the screen text, so assertions see the finished
 * screen.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Core;
using Core.Data;
using Core.Models;
using Core.Pages;
using Core.ViewModels;
using Glad.Stubs;
using Splat;
using Xamarin.Forms;
using Xunit;

namespace Glad.Tests
{
	public class StartAndNavigationTests
	{
		// The page on top of the stack the user is on, and its view model.
		static Page Top => new ViewModelNavigation ().CurrentPage;

		/// <summary>
		/// The cast throws if the current page's binding context is not a ViewModel.
		/// </summary>
		static ViewModel Vm => (ViewModel)Top.BindingContext;

		static async Task<string> Run (System.Action action)
		{
			await AppHost.OnMain (action);
			return await Host.WaitIdleAsync ();
		}

		/// <summary>
		/// Chooses the main page again from the current state; tests call it after signing in so
		/// the signed-in screen is built.
		/// </summary>
		static async Task<string> SetMainPage (App app)
		{
			await AppHost.OnMain (app.SetMainPage);
			return await Host.WaitIdleAsync ();
		}

		[Fact]
		public async Task FirstRunShowsTheWalkthroughThenTheHome ()
		{
			var app = await AppHost.StartApp (viewedWalkthrough: false);
			Assert.Contains ("Welcome to Glad", Host.ScreenText ());
			// Swiping left moves the walkthrough to its second page, and the view model's
			// CurrentPage follows.
			Assert.Contains ("Explore the area", await Host.ActAsync ("swipe left"));
			Assert.Equal ("Explore the area", ((WalkthroughViewModel)Vm).CurrentPage.Title);

			// Get Started replaces the walkthrough with a NavigationPage and saves the viewed flag
			// to the properties file.
			Assert.Contains ("Front desk", await Host.ActAsync ("Get Started"));
			Assert.IsType<NavigationPage> (app.MainPage);
			Assert.Contains ("HasViewedWalkthrough", File.ReadAllText (Host.PropertiesFile));

			// A new App reading the same properties skips the walkthrough and opens the home.
			var again = await AppHost.OnMain (() => Host.Run (new App (new Glad.Config ())));
			Assert.Contains ("Front desk", await SetMainPage (again));
		}

		[Fact]
		public async Task SignInShowsMyStayUntilTheTokenFails ()
		{
			var app = await AppHost.StartApp ();
			var token = (await new ApiServiceClient ().Auth (new AuthRequest ())).access_token;
			// Auth stores the issued token in the identity context.
			Assert.Equal (token, IdentityContext.Current.AccessToken);
			var screen = await SetMainPage (app);
			var tabs = Assert.IsType<MyStayPage> (app.MainPage);
			Assert.Equal (new [] { "Stay", "Area" }, tabs.Children.Select (t => t.Title));
			Assert.All (tabs.Children, t => Assert.IsType<ViewPage> (((NavigationPage)t).RootPage));
			Assert.Contains ("Check-in", screen);
			// Checks the title line, the tab bar with the selected tab in brackets, then the first
			// list row.
			Assert.StartsWith ("Area\nStay | [Area]\n- Harbor Cafe", await Host.ActAsync ("Area"));
			Assert.StartsWith ("Town Beach\nStay | [Area]\n[web A sandy beach", await Host.ActAsync ("Town Beach"));
			Assert.True (app.IsMyStayRoot);
			var stay = await Locator.Current.GetService<IApiServiceClient> ().MyStay ();
			Assert.Equal ("Guest", (string)stay.Fields ["name"]);

			// With a token the server did not issue, the next My Stay navigation drops back to the
			// guest home and clears the token, showing no alert.
			await IdentityContext.Current.SetAccessToken ("not-issued");
			screen = await Run (() => Vm.ViewCommand.Execute ("/views/mystay/area"));
			Assert.Contains ("Front desk", screen);
			Assert.False (app.IsMyStayRoot);
			Assert.Null (IdentityContext.Current.AccessToken);
			Assert.Empty (Host.Alerts);

			// Signing in again is needed because the rejected token was cleared.
			await new ApiServiceClient ().Auth (new AuthRequest ());
			await SetMainPage (app);
			// Unlike the rejected token, an explicit logout shows a single "Signed out" alert.
			screen = await Run (() => app.Logout ());
			Assert.Contains ("Front desk", screen);
			Assert.Null (IdentityContext.Current.AccessToken);
			Assert.Equal ("Signed out", Assert.Single (Host.Alerts).Title);
		}

		[Fact]
		public async Task NavigationCommandsMoveBetweenScreens ()
		{
			var app = await AppHost.StartApp ();
			Assert.Contains ("Harbor Cafe", await Run (() => Vm.ViewCommand.Execute ("/views/guest/nearby")));
			Assert.Contains ("[web http://127.0.0.1/w]", await Run (() => Vm.WebCommand.Execute ("http://127.0.0.1/w")));
			Assert.Contains ("Harbor Cafe", await Run (() => Vm.BackCommand.Execute (null)));

			Assert.Contains ("Town Beach", await Run (() => Vm.SearchCommand.Execute (null)));
			// Setting the search text filters the results shown: "food" keeps the cafe and drops
			// the beach.
			var screen = await Run (() => ((SearchViewModel)Vm).SearchText = "food");
			Assert.Contains ("Harbor Cafe", screen);
			Assert.DoesNotContain ("Town Beach", screen);

			var home = app.MainPage;
			await Run (() => Vm.PopToRootCommand.Execute (null));
			// When signed out, popping to root replaces the main page with a new one holding a
			// single page.
			Assert.NotSame (home, app.MainPage);
			Assert.Single (app.MainPage.Navigation.NavigationStack);

			await new ApiServiceClient ().Auth (new AuthRequest ());
			await SetMainPage (app);
			await Run (() => Vm.ViewCommand.Execute ("/views/mystay/area"));
			var tabs = app.MainPage;
			Assert.Contains ("Check-in", await Run (() => Vm.PopToRootCommand.Execute (null)));
			// When signed in, popping to root keeps the tabs page and returns to its Check-in
			// screen.
			Assert.Same (tabs, app.MainPage);
		}

		[Fact]
		public async Task LoadingShowsTheSpinnerAndTheHud ()
		{
			var app = await AppHost.StartApp ();
			ViewPage page = null;
			// The page shows "[loading]" before its content arrives; it is captured inside the
			// lambda so its Loaded task can be awaited afterwards.
			Assert.Contains ("[loading]", await AppHost.OnMain (() => Host.ScreenText (page = (ViewPage)app.CreateViewPage ("/views/guest/nearby", null))));
			await page.Loaded;
			var screen = Host.ScreenText (page);
			Assert.Contains ("Harbor Cafe", screen);
			Assert.DoesNotContain ("[loading]", screen);

			var vm = Vm;
			// Clearing the log leaves only this busy cycle's entries.
			Host.HudLog.Clear ();
			// UseHudForIsBusy is set before IsBusy so that going busy shows the HUD.
			await AppHost.OnMain (() => { vm.UseHudForIsBusy = true; vm.IsBusy = true; });
			Assert.Contains ("[hud Loading...]", Host.ScreenText ());
			await Run (() => vm.IsBusy = false);
			Assert.Equal (new [] { "show Loading...", "hide" }, Host.HudLog);
		}

		[Fact]
		public async Task WithoutTheApiTheAppTellsOfNoNetwork ()
		{
			var app = await AppHost.StartApp ();
			var home = Host.ScreenText ();
			AppHost.StopApi ();
			try {
				Assert.False (await ApiServiceClient.IsConnected ());
				await AppHost.OnMain (app.DisplayNoNetworkAlert);
				Assert.Equal ("No connection", Assert.Single (Host.Alerts).Title);
				// Refresh with no API leaves the screen unchanged and resets IsRefreshing.
				Assert.Equal (home, await Host.ActAsync ("refresh"));
				Assert.False (Vm.IsRefreshing);
			} finally {
				// Restarting the API in finally keeps it running for later tests even if an
				// assertion fails.
				AppHost.StartApi ();
			}
		}
	}
}
