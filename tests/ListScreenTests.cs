/*
 * Drives the app's list screens: the home card list, simple lists, the filterable image list with
 * its map, and the debug screen that GLAD_DEBUG_SCREEN turns on. Rows are checked in Host's text
 * form, where "- " starts a row and " | " separates its parts; each row is then tapped to check
 * the page it opens, and the test steps back. Beyond the text, the tests watch view-model events
 * to check busy and refresh behaviour, collection-change notifications and the tracked screens.
 */
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Core;
using Core.ViewModels;
using Glad.Stubs;
using Xamarin.Forms;
using Xunit;
using static Glad.Tests.AppHost;

namespace Glad.Tests
{
	public class ListScreenTests
	{
		// The map page's title and its pins' labels.
		static string MapShown (string screen) => screen.Split ('\n') [0] + ": " + string.Join (", ", screen.Split ('\n').Where (l => l.StartsWith ("[pin ")).Select (l => l.Substring (5, l.IndexOf (" |") - 5)));

		[Fact]
		public async Task CardListShowsEveryCardAndOpensTheirPages ()
		{
			await AppHost.StartApp ();
			var home = await Host.WaitIdleAsync ();
			// Each string is one card as shown; the horizontal and grid cards end with a newline,
			// so their whole item set is checked.
			foreach (var row in new [] { "Front desk | We are here to help, day and night. | Call",
				"- Explore | [icon map-marker] | Things to do nearby. | Restaurants", "- [image dining.jpg] | Dining | Where to eat tonight.",
				"- [image cruise.jpg] | Sunset cruise | Two hours on the bay. | Call to book",
				"- Around town | Harbor Grill | [icon ChevronRight] | Luigi's | [icon ChevronRight] | Dune Cafe | [icon ChevronRight] | Anchor Bistro | [icon ChevronRight] | All restaurants | [icon ChevronRight]\n",
				"- By cuisine | [image seafood.jpg] | Seafood | [image italian.jpg] | Italian | [image cafes.jpg] | Cafes\n",
				"- [image placeholder_75.png] | [icon sign] | Check-out | Quiet hours and check-out.", "- [image tips.jpg] | Local tips | What the locals love." })
				Assert.Contains (row, home);
			// Each card opens its own page, and none of these taps opens a URI, which is checked
			// after the loop.
			foreach (var (tap, shows) in new [] { ("Front desk", "Front desk\n[web The front desk is open"), ("Dining", "Dining\n[search"), ("Explore", "Explore\n- [icon fork] | Restaurants"),
				("Check-out", "Check-out\n[web Quiet after 10 pm."), ("Local tips", "Local tips\n- [icon fork] | Restaurants"),
				("Luigi's", "Luigi's\n[web Family pasta") }) {
				Assert.StartsWith (shows, await Host.ActAsync (tap));
				await Host.ActAsync ("back");
			}
			Assert.Empty (Host.OpenedUris);
			// Tapping the cruise card runs its call action and opens the phone URI instead of a
			// page.
			await Host.ActAsync ("Sunset cruise");
			Assert.Equal ("tel:5550142", Assert.Single (Host.OpenedUris).ToString ());

			var vm = (CardListViewModel)Current.BindingContext;
			var card = vm.Cards.OfType<CardViewHorizontalListModel> ().Single ();
			var busy = new System.Collections.Generic.List<bool> ();
			// IsBusy must turn true and then false exactly once around a reload, and the screen
			// must be unchanged afterwards.
			card.PropertyChanged += (s, e) => {
				if (e.PropertyName == "IsBusy")
					busy.Add (card.IsBusy);
			};
			await AppHost.OnMain (() => card.CheckForRemoteReload ());
			Assert.Equal (home, await Host.WaitIdleAsync ());
			Assert.Equal (new [] { true, false }, busy);

			// The old references are kept to show that a pull refresh replaces both the cards and
			// the descriptor.
			var (cards, descriptor) = (vm.Cards, vm.ViewFragmentDescriptor);
			var offMainThread = new System.Collections.Generic.List<bool> ();
			// Cards must be raised exactly once during the refresh, and on the main thread.
			vm.PropertyChanged += (s, e) => {
				if (e.PropertyName == "Cards")
					offMainThread.Add (Device.IsInvokeRequired);
			};
			Assert.Equal (home, await Host.ActAsync ("refresh"));
			Assert.Equal (new [] { false }, offMainThread);
			Assert.NotSame (cards, vm.Cards);
			Assert.NotSame (descriptor, vm.ViewFragmentDescriptor);
			Assert.False (vm.IsRefreshing);
		}

		[Fact]
		public async Task SimpleListRowsOpenTheirPagesAgainAndAgain ()
		{
			await AppHost.StartApp ();
			Assert.StartsWith ("Explore\n- [icon fork] | Restaurants | [icon ChevronRight]\n- [icon map-marker] | Cuisines | [icon ChevronRight]\n", await Host.ActAsync ("Explore"));
			var vm = (SimpleListViewModel)Current.BindingContext;
			// The row is opened twice: SelectedItem is cleared after each tap so the same row can
			// be tapped again, and each opening is tracked as a screen.
			for (var i = 0; i < 2; i++) {
				Assert.StartsWith ("Cuisines\n- Seafood | [icon ChevronRight]", await Host.ActAsync ("Cuisines"));
				Assert.Null (vm.SelectedItem);
				await Host.ActAsync ("back");
			}
			// The last three tracked screens: the explore list, then the cuisines page twice.
			Assert.Equal (new [] { "/views/explore", "/views/explore/cuisines", "/views/explore/cuisines" }, Host.TrackedScreens.Skip (Host.TrackedScreens.Count - 3));
		}

		[Fact]
		public async Task ImageListFiltersSearchesAndMapsItsRows ()
		{
			await AppHost.StartApp ();
			Assert.StartsWith ("Italian\n[search (Search)]\n[picker Filter: Italian]\n- [icon fork] | Luigi's | Pasta and pizza\n- [image anchor.jpg] | Anchor Bistro | Chowder and pasta\n[button MAP]\n", await Host.ActAsync ("Italian"));
			Assert.Equal (new [] { "All", "Seafood", "Italian", "Cafes" }, Host.Find<Picker> ().Items);
			Assert.EndsWith ("[picker Filter: Seafood]\n- [image grill.jpg] | Harbor Grill | Fish on the quay\n- [image anchor.jpg] | Anchor Bistro | Chowder and pasta\n[button MAP]\n", await Host.ActAsync ("pick Filter=Seafood"));
			// The search ignores case ("PASTA") and applies within the chosen filter, leaving one
			// Seafood row.
			Assert.Contains ("Seafood]\n- [image anchor.jpg] | Anchor Bistro | Chowder and pasta\n[button", await Host.ActAsync ("type Search=PASTA"));
			// The map shows only the rows currently listed, under the filter's name as its title.
			Assert.Equal ("Seafood: Anchor Bistro", MapShown (await Host.ActAsync ("MAP")));
			await Host.ActAsync ("back");
			var list = (ImageListViewModel)Current.BindingContext;
			var changes = new System.Collections.Generic.List<NotifyCollectionChangedEventArgs> ();
			// Records collection changes, to check that a filter change fills the list with a
			// single Add of all its rows from index 0.
			list.Items.CollectionChanged += (s, e) => changes.Add (e);
			await Host.ActAsync ("pick Filter=All");
			Assert.Equal ("Anchor Bistro Luigi's", string.Join (" ", list.Items.Select (r => r.Title)));
			var add = Assert.Single (changes, e => e.Action == NotifyCollectionChangedAction.Add);
			Assert.Equal (0, add.NewStartingIndex);
			Assert.Equal (list.Items, add.NewItems.Cast<object> ());
			// Some searches find rows whose title and subtitle lack the word, such as "oyster"
			// finding Harbor Grill, so other fields are searched too.
			foreach (var (search, rows) in new [] { ("pasta", "Anchor Bistro Luigi's"), ("oyster", "Harbor Grill"), ("oven", "Luigi's"), ("cafes", "Dune Cafe"), ("quay", "Harbor Grill") }) {
				await Host.ActAsync ("type Search=" + search);
				Assert.Equal (rows, string.Join (" ", ((ImageListViewModel)Current.BindingContext).Items.Select (r => r.Title)));
			}
			// With the filter on All and a search given, the map's title quotes the search.
			Assert.Equal ("Results for \"quay\": Harbor Grill", MapShown (await Host.ActAsync ("MAP")));
			await Host.ActAsync ("back");
			// When nothing matches, the list shows "No results"; MAP on an empty list then raises
			// the no-places alert and stays on the list.
			Assert.EndsWith ("[picker Filter: All]\nNo results\n[button MAP]\n", await Host.ActAsync ("type Search=zzz"));
			Assert.EndsWith ("[picker Filter: Cafes]\nNo results\n[button MAP]\n", await Host.ActAsync ("pick Filter=Cafes"));
			Assert.StartsWith ("Italian\n", await Host.ActAsync ("MAP"));
			Assert.Equal ("Map: There are no places to show on the map. [OK] -> OK", Host.Alerts.Last ().ToString ());
			await Host.ActAsync ("type Search=");
			Assert.StartsWith ("Dune Cafe\n[web Coffee", await Host.ActAsync ("Dune Cafe"));
			await Host.ActAsync ("back");
			// Refresh puts the filter back to All and restores the full list.
			Assert.Contains ("[picker Filter: All]\n- [image grill.jpg] | Harbor Grill | Fish on the quay\n- [icon fork] | Luigi's", await Host.ActAsync ("refresh"));
			// Unfiltered, the map takes the screen's category as its title and shows three pins,
			// so Dune Cafe, though listed, gets no pin.
			Assert.Equal ("Restaurants: Harbor Grill, Luigi's, Anchor Bistro", MapShown (await Host.ActAsync ("MAP")));
		}

		[Fact]
		public async Task DebugScreenLoadsSignsInAndOut ()
		{
			// While this variable is set, the debug screen is the start page; finally clears it.
			System.Environment.SetEnvironmentVariable ("GLAD_DEBUG_SCREEN", "1");
			try {
				await AppHost.StartApp ();
				var screen = "Favorites\n[toolbar Logout]\n[button Auth]\n[button Guest Home]\n[button My Stay]\n[search (Search)]\n[picker Filter: ]\n- [image grill.jpg] | Harbor Grill | Fish on the quay\n"
					+ "- [icon fork] | Luigi's | Pasta and pizza\n- [icon fork] | Dune Cafe | Coffee by the beach\n- [image anchor.jpg] | Anchor Bistro | Chowder and pasta\n";
				Assert.Equal (screen, await Host.WaitIdleAsync ());
				await Host.ActAsync ("My Stay");
				// Before signing in, the protected call fails with 401, and the error is shown as
				// an alert.
				Assert.StartsWith ("error: Refit.ApiException: Response status code does not indicate success: 401", Host.Alerts.Last ().ToString ());

				await Host.ActAsync ("Auth");
				// Auth stores a token in IdentityContext, and the alert shows that same token.
				var token = Core.Data.IdentityContext.Current.AccessToken;
				Assert.NotEmpty (token);
				Assert.Equal ($"result: {token} [OK] -> OK", Host.Alerts.Last ().ToString ());
				await Host.ActAsync ("My Stay");
				Assert.StartsWith ("result: {\"name\":\"Guest\",\"property\":\"Seaside Cottage\"", Host.Alerts.Last ().ToString ());
				Assert.StartsWith ("Home\n", await Host.ActAsync ("Guest Home"));
				Assert.Equal (screen, await Host.ActAsync ("back"));

				// Logout leaves the screen unchanged but signs the user out.
				Assert.Equal (screen, await Host.ActAsync ("Logout"));
				Assert.False (Core.Data.IdentityContext.Current.IsSignedIn);
				Assert.StartsWith ("Signed out: ", Host.Alerts.Last ().ToString ());

				// With the API down, signing in fails with some exception, matched by pattern;
				// StartApp restarts the API for the next test.
				AppHost.StopApi ();
				await Host.ActAsync ("Auth");
				Assert.Matches ("^error: [\\w.]+Exception: ", Host.Alerts.Last ().ToString ());
			} finally {
				System.Environment.SetEnvironmentVariable ("GLAD_DEBUG_SCREEN", null);
			}
		}
	}
}
