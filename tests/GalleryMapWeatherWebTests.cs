/*
 * Covers four kinds of screen through taps on the running app: the photo gallery and its modal
 * viewer, the map with pins and a sliding detail panel, the weather screen, and web pages fed
 * either by a URL or by HTML from the descriptor. The checks read Host's text form of the screen
 * and, where the text can't show something, the views themselves.
 */
using System.Linq;
using System.Threading.Tasks;
using Core;
using Core.Views;
using Glad.Stubs;
using Xamarin.Forms;
using Xunit;

namespace Glad.Tests
{
	public class GalleryMapWeatherWebTests
	{
		[Fact]
		public async Task GalleryShowsRowsOfTwoAndOpensTheTappedPhotoModally ()
		{
			await AppHost.StartApp ();
			var text = await Host.ActAsync ("Photos");
			// Thumbnails are laid out two to a row, so three photos make one full row and one row
			// holding a single photo.
			Assert.Contains ("Photos\n- [image pool_t.jpg] | [image deck_t.jpg]\n- [image dock_t.jpg]\n", text);

			// Tapping a thumbnail pushes exactly one modal page, which shows the full image and
			// its position, 2 of 3; Close pops it again.
			text = await Host.ActAsync ("deck_t.jpg");
			Assert.Single (Application.Current.NavigationProxy.ModalStack);
			Assert.Contains ("[image deck.jpg]\n2 / 3", text);

			text = await Host.ActAsync ("Close");
			Assert.Empty (Application.Current.NavigationProxy.ModalStack);
			Assert.StartsWith ("Photos\n", text);
		}

		[Fact]
		public async Task MapShowsPinsSelectsOneAndRunsItsActions ()
		{
			await AppHost.StartApp ();
			var text = await Host.ActAsync ("Around us");
			Assert.Contains ("[map]\n[pin Harbor Cafe | 12 Harbor Rd]\n[pin Town Beach | Shore Ln]\n", text);
			// The region is centred and sized from the descriptor: a radius of 2 miles, compared
			// to six places because Distance stores metres.
			var map = Host.Find<ExtendedMap> ();
			Assert.Equal ((41.5, -70.6), (map.VisibleRegion.Center.Latitude, map.VisibleRegion.Center.Longitude));
			Assert.Equal (2, map.VisibleRegion.Radius.Miles, 6);
			// The pin detail panel is found through its car icon label; it sits pushed down at
			// TranslationY 90 until a pin is selected.
			var panel = Host.Find<Label> (l => l.Text == FontAwesome.Car).Parent.Parent as VisualElement;
			Assert.Equal (90, panel.TranslationY);

			// The first tap on a pin selects it and slides the panel up to 0; a later tap on the
			// same name opens the place's page.
			text = await Host.ActAsync ("Harbor Cafe");
			Assert.Equal (0, panel.TranslationY);
			Assert.Contains ("\nHarbor Cafe\n12 Harbor Rd\n", text);

			// The Automobile button opens a geo URI built from the selected pin's position and
			// label.
			await Host.ActAsync ("Automobile");
			Assert.Equal ("geo:41.52,-70.61?q=41.52,-70.61(Harbor%20Cafe)", Host.OpenedUris.Single ().OriginalString);

			text = await Host.ActAsync ("Harbor Cafe");
			Assert.StartsWith ("Cafe\n[web http://localhost/harbor-cafe]", text);

			// PopToRootAsync returns to the home list, so the next map opens fresh.
			await AppHost.OnMain (() => App.Instance.MainPage.Navigation.PopToRootAsync ());
			text = await Host.ActAsync ("Beach map");
			// With a single pin, its name and address already show under the map without a tap.
			Assert.StartsWith ("Beach\n[map]\n[pin Town Beach | Shore Ln]\nTown Beach\nShore Ln\n", text);
			map = Host.Find<ExtendedMap> ();
			Assert.Equal ((41.48, -70.58), (map.VisibleRegion.Center.Latitude, map.VisibleRegion.Center.Longitude));
			Assert.Equal (15, map.VisibleRegion.Radius.Miles, 6);
		}

		[Fact]
		public async Task WeatherShowsConditionsHoursDaysAndReadings ()
		{
			await AppHost.StartApp ();
			var text = await Host.ActAsync ("Weather");
			Assert.Contains ("Seaside\nLight rain\n[icon rain]\n61\n˚\n", text);
			Assert.Contains ("[icon cloudy]\n59\n", text);
			Assert.DoesNotContain ("98", text);
			// Pins the total of rain and cloudy icon lines at twenty plus two, so any added or
			// dropped row shows up here.
			Assert.Equal (20, text.Split ('\n').Count (l => l == "[icon rain]" || l == "[icon cloudy]") - 2);
			Assert.Contains ("Friday\n[icon rain]\n63\n52\nSaturday\n[icon partly-cloudy]\n66\n54\nShowers through the weekend.\n", text);
			Assert.Contains ("Feels Like:\n59\n˚\nChance of Rain:\n35\n%\nHumidity:\n80\n%\nWind:\n7\nDew Point:\n50\n˚\nVisibility:\n8.3\nmi\nCloud Cover:\n43\n%\n", text);
			// The readings share one Grid: each of the seven rows is a StackLayout whose first
			// child has a width request of 5.
			var readings = (Grid)Host.Find<Label> (l => l.Text == "Feels Like:").Parent;
			Assert.Equal (7, readings.Children.OfType<StackLayout> ().Count ());
			Assert.All (readings.Children.OfType<StackLayout> (), row => Assert.Equal (5, row.Children [0].WidthRequest));
		}

		[Fact]
		public async Task WebPagesShowTheUrlOrTheDescriptorsHtml ()
		{
			await AppHost.StartApp ();
			var text = await Host.ActAsync ("House rules");
			// When the descriptor carries HTML, the web view shows that HTML rather than a URL.
			Assert.StartsWith ("House rules\n[web Rules Quiet hours after 10 pm.]", text);

			var vm = (ViewModel)AppHost.Current.BindingContext;
			// WebCommand opens a web page for a URL string, and WaitIdleAsync then returns the
			// settled screen.
			await AppHost.OnMain (() => vm.WebCommand.Execute ("http://localhost/faq"));
			text = await Host.WaitIdleAsync ();
			Assert.Contains ("[web http://localhost/faq]", text);

			await AppHost.OnMain (() => App.Instance.MainPage.Navigation.PopToRootAsync ());
			text = await Host.ActAsync ("Our website");
			Assert.StartsWith ("Our website\n[web http://localhost/]", text);
		}
	}
}
