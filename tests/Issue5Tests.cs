using System.Linq;
using System.Threading.Tasks;
using Core;
using Core.Pages;
using Core.ViewModels;
using Glad.Stubs;
using Xamarin.Forms;
using Xunit;
using static Glad.Tests.AppHost;

namespace Glad.Tests
{
	public class Issue5Tests
	{
		// The map page's title and its pins' labels.
		static string MapShown (string screen) => screen.Split ('\n') [0] + ": " + string.Join (", ", screen.Split ('\n').Where (l => l.StartsWith ("[pin ")).Select (l => l.Substring (5, l.IndexOf (" |") - 5)));

		[Fact]
		public async Task CardListShowsEveryCardAndOpensTheirPages ()
		{
			await AppHost.StartApp ();
			var home = await Host.WaitIdleAsync ();
			foreach (var row in new [] { "Front desk | We are here to help, day and night. | Call",
				"- Explore | [icon map-marker] | Things to do nearby. | Restaurants", "- [image dining.jpg] | Dining | Where to eat tonight.",
				"- [image cruise.jpg] | Sunset cruise | Two hours on the bay. | Call to book",
				"- Around town | Harbor Grill | [icon ChevronRight] | Luigi's | [icon ChevronRight] | Dune Cafe | [icon ChevronRight] | Anchor Bistro | [icon ChevronRight] | All restaurants | [icon ChevronRight]\n",
				"- By cuisine | [image seafood.jpg] | Seafood | [image italian.jpg] | Italian | [image cafes.jpg] | Cafes\n",
				"- [image placeholder_75.png] | [icon sign] | Check-out | Quiet hours and check-out.", "- [image tips.jpg] | Local tips | What the locals love." })
				Assert.Contains (row, home);
			foreach (var (tap, shows) in new [] { ("Dining", "Dining\n[search"), ("Explore", "Explore\n- [icon fork] | Restaurants"),
				("Check-out", "Check-out\n[web Quiet after 10 pm."), ("Local tips", "Local tips\n- [icon fork] | Restaurants"),
				("Luigi's", "Luigi's\n[web Family pasta") }) {
				Assert.StartsWith (shows, await TapAsync (tap));
				await BackAsync ();
			}
			Assert.Empty (Host.OpenedUris);
			Host.Tap ("Sunset cruise");
			await Host.WaitIdleAsync ();
			Assert.Equal ("tel:5550142", Assert.Single (Host.OpenedUris).ToString ());

			var vm = (CardListViewModel)Current.BindingContext;
			var card = vm.Cards.OfType<CardViewHorizontalListModel> ().Single ();
			var busy = new System.Collections.Generic.List<bool> ();
			card.PropertyChanged += (s, e) => {
				if (e.PropertyName == "IsBusy")
					busy.Add (card.IsBusy);
			};
			await AppHost.OnMain (() => card.CheckForRemoteReload ());
			Assert.Equal (home, await Host.WaitIdleAsync ());
			Assert.Equal (new [] { true, false }, busy);

			var (cards, descriptor) = (vm.Cards, vm.ViewFragmentDescriptor);
			await AppHost.OnMain (() => ((IListViewController)Find<ListView> (Current)).SendRefreshing ());
			Assert.Equal (home, await Host.WaitIdleAsync ());
			Assert.NotSame (cards, vm.Cards);
			Assert.NotSame (descriptor, vm.ViewFragmentDescriptor);
			Assert.False (vm.IsRefreshing);
		}

		[Fact]
		public async Task SimpleListRowsOpenTheirPagesAgainAndAgain ()
		{
			await AppHost.StartApp ();
			Assert.StartsWith ("Explore\n- [icon fork] | Restaurants | [icon ChevronRight]\n- [icon map-marker] | Cuisines | [icon ChevronRight]\n", await TapAsync ("Explore"));
			var vm = (SimpleListViewModel)Current.BindingContext;
			for (var i = 0; i < 2; i++) {
				Assert.StartsWith ("Cuisines\n- Seafood | [icon ChevronRight]", await TapAsync ("Cuisines"));
				Assert.Null (vm.SelectedItem);
				await BackAsync ();
			}
			Assert.Equal (new [] { "/views/explore", "/views/explore/cuisines", "/views/explore/cuisines" }, Host.TrackedScreens.Skip (Host.TrackedScreens.Count - 3));
		}

		[Fact]
		public async Task ImageListFiltersSearchesAndMapsItsRows ()
		{
			await AppHost.StartApp ();
			Assert.StartsWith ("Italian\n[search (Search)]\n[picker Filter: Italian]\n- [icon fork] | Luigi's | Pasta and pizza\n- [image anchor.jpg] | Anchor Bistro | Chowder and pasta\n[button MAP]\n", await TapAsync ("Italian"));
			var picker = Find<Picker> (((IListViewController)Find<ListView> (Current)).HeaderElement);
			Assert.Equal (new [] { "All", "Seafood", "Italian", "Cafes" }, picker.Items);
			await AppHost.OnMain (() => picker.SelectedIndex = 1);
			Assert.EndsWith ("[picker Filter: Seafood]\n- [image grill.jpg] | Harbor Grill | Fish on the quay\n- [image anchor.jpg] | Anchor Bistro | Chowder and pasta\n[button MAP]\n", await Host.WaitIdleAsync ());
			await AppHost.OnMain (() => Find<SearchBar> (Current).Text = "PASTA");
			Assert.Contains ("Seafood]\n- [image anchor.jpg] | Anchor Bistro | Chowder and pasta\n[button", await Host.WaitIdleAsync ());
			Assert.Equal ("Seafood: Anchor Bistro", MapShown (await TapAsync ("MAP")));
			await BackAsync ();
			await AppHost.OnMain (() => picker.SelectedIndex = 0);
			foreach (var (search, rows) in new [] { ("pasta", "Anchor Bistro Luigi's"), ("oyster", "Harbor Grill"), ("oven", "Luigi's"), ("cafes", "Dune Cafe"), ("quay", "Harbor Grill") }) {
				await AppHost.OnMain (() => Find<SearchBar> (Current).Text = search);
				await Host.WaitIdleAsync ();
				Assert.Equal (rows, string.Join (" ", ((ImageListViewModel)Current.BindingContext).Items.Select (r => r.Title)));
			}
			Assert.Equal ("Results for \"quay\": Harbor Grill", MapShown (await TapAsync ("MAP")));
			await BackAsync ();
			await AppHost.OnMain (() => Find<SearchBar> (Current).Text = "zzz");
			Assert.EndsWith ("[picker Filter: All]\nNo results\n[button MAP]\n", await Host.WaitIdleAsync ());
			await AppHost.OnMain (() => picker.SelectedIndex = 3);
			Assert.StartsWith ("Italian\n", await TapAsync ("MAP"));
			Assert.Equal ("Map: There are no places to show on the map. [OK] -> OK", Host.Alerts.Last ().ToString ());
			Assert.StartsWith ("Dune Cafe\n[web Coffee", await TapAsync ("Dune Cafe"));
			await BackAsync ();
			await AppHost.OnMain (() => ((IListViewController)Find<ListView> (Current)).SendRefreshing ());
			Assert.Contains ("[picker Filter: All]\n- [image grill.jpg] | Harbor Grill | Fish on the quay\n- [icon fork] | Luigi's", await Host.WaitIdleAsync ());
			Assert.Equal ("Restaurants: Harbor Grill, Luigi's, Anchor Bistro", MapShown (await TapAsync ("MAP")));
		}

		[Fact]
		public async Task DebugScreenLoadsSignsInAndOut ()
		{
			System.Environment.SetEnvironmentVariable ("GLAD_DEBUG_SCREEN", "1");
			try {
				await AppHost.StartApp ();
				var screen = "Favorites\n[toolbar Logout]\n[button Auth]\n[button Guest Home]\n[button My Stay]\n[search (Search)]\n[picker Filter: ]\n- [image grill.jpg] | Harbor Grill | Fish on the quay\n"
					+ "- [icon fork] | Luigi's | Pasta and pizza\n- [icon fork] | Dune Cafe | Coffee by the beach\n- [image anchor.jpg] | Anchor Bistro | Chowder and pasta\n";
				Assert.Equal (screen, await Host.WaitIdleAsync ());
				await TapAsync ("My Stay");
				Assert.StartsWith ("error: Refit.ApiException: Response status code does not indicate success: 401", Host.Alerts.Last ().ToString ());

				await TapAsync ("Auth");
				var token = Core.Data.IdentityContext.Current.AccessToken;
				Assert.NotEmpty (token);
				Assert.Equal ($"result: {token} [OK] -> OK", Host.Alerts.Last ().ToString ());
				await TapAsync ("My Stay");
				Assert.StartsWith ("result: {\"name\":\"Guest\",\"property\":\"Seaside Cottage\"", Host.Alerts.Last ().ToString ());
				Assert.StartsWith ("Home\n", await TapAsync ("Guest Home"));
				await BackAsync ();
				Assert.Equal (screen, await Host.WaitIdleAsync ());

				await AppHost.OnMain (() => ((IMenuItemController)Current.ToolbarItems [0]).Activate ());
				Assert.Equal (screen, await Host.WaitIdleAsync ());
				Assert.False (Core.Data.IdentityContext.Current.IsSignedIn);
				Assert.StartsWith ("Signed out: ", Host.Alerts.Last ().ToString ());

				AppHost.StopApi ();
				await TapAsync ("Auth");
				Assert.Matches ("^error: [\\w.]+Exception: ", Host.Alerts.Last ().ToString ());
			} finally {
				System.Environment.SetEnvironmentVariable ("GLAD_DEBUG_SCREEN", null);
			}
		}
	}
}
