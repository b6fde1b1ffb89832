using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core;
using Core.Views;
using Glad.Stubs;
using Xamarin.Forms;
using Xunit;

namespace Glad.Tests
{
	public class Issue7Tests
	{
		static Page Top => Application.Current.NavigationProxy.ModalStack.LastOrDefault () ?? ((NavigationPage)App.Instance.MainPage).CurrentPage;

		static IEnumerable<Element> All (Element e) => new [] { e }.Concat ((e is ListView list
			? ((ITemplatedItemsView<Cell>)list).TemplatedItems.OfType<ViewCell> ().Select (c => (Element)c.View)
			: ((IElementController)e).LogicalChildren).SelectMany (All));

		static Task<T> Find<T> (Func<T, bool> match = null) => AppHost.OnMain (() => All (Top).OfType<T> ().First (match ?? (_ => true)));

		static async Task<string> Show (Action tap)
		{
			tap ();
			return (await Host.WaitIdleAsync ()).Replace ("\r", "");
		}

		[Fact]
		public async Task GalleryShowsRowsOfTwoAndOpensTheTappedPhotoModally ()
		{
			await AppHost.StartApp ();
			var text = await Show (() => Host.Tap ("Photos"));
			Assert.Contains ("Photos\n- [image pool_t.jpg] | [image deck_t.jpg]\n- [image dock_t.jpg]\n", text);

			var thumb = await Find<RemoteImage> (i => i.Url == "deck_t.jpg");
			text = await Show (() => AppHost.OnMain (() => thumb.GestureRecognizers.OfType<TapGestureRecognizer> ().Single ().SendTapped (thumb)).Wait ());
			Assert.Single (Application.Current.NavigationProxy.ModalStack);
			Assert.Contains ("[image deck.jpg]\n2 / 3", text);

			text = await Show (() => Host.Tap ("Close"));
			Assert.Empty (Application.Current.NavigationProxy.ModalStack);
			Assert.StartsWith ("Photos\n", text);
		}

		[Fact]
		public async Task MapShowsPinsSelectsOneAndRunsItsActions ()
		{
			await AppHost.StartApp ();
			var text = await Show (() => Host.Tap ("Around us"));
			Assert.Contains ("[map]\n[pin Harbor Cafe | 12 Harbor Rd]\n[pin Town Beach | Shore Ln]\n", text);
			var map = await Find<ExtendedMap> ();
			Assert.Equal ((41.5, -70.6), (map.VisibleRegion.Center.Latitude, map.VisibleRegion.Center.Longitude));
			Assert.Equal (2, map.VisibleRegion.Radius.Miles, 6);
			var panel = (await Find<Label> (l => l.Text == FontAwesome.Car)).Parent.Parent as VisualElement;
			Assert.Equal (90, panel.TranslationY);

			text = await Show (() => AppHost.OnMain (() => map.Pins [0].SendMarkerClick ()).Wait ());
			Assert.Equal (0, panel.TranslationY);
			Assert.Contains ("\nHarbor Cafe\n12 Harbor Rd\n", text);

			await Show (() => Host.Tap (FontAwesome.Car));
			Assert.Equal ("geo:41.52,-70.61?q=41.52,-70.61(Harbor%20Cafe)", Host.OpenedUris.Single ().OriginalString);

			text = await Show (() => Host.Tap ("Harbor Cafe"));
			Assert.StartsWith ("Cafe\n[web http://localhost/harbor-cafe]", text);

			await AppHost.OnMain (() => App.Instance.MainPage.Navigation.PopToRootAsync ());
			text = await Show (() => Host.Tap ("Beach map"));
			Assert.StartsWith ("Beach\n[map]\n[pin Town Beach | Shore Ln]\nTown Beach\nShore Ln\n", text);
			map = await Find<ExtendedMap> ();
			Assert.Equal ((41.48, -70.58), (map.VisibleRegion.Center.Latitude, map.VisibleRegion.Center.Longitude));
			Assert.Equal (15, map.VisibleRegion.Radius.Miles, 6);
		}

		[Fact]
		public async Task WeatherShowsConditionsHoursDaysAndReadings ()
		{
			await AppHost.StartApp ();
			var text = await Show (() => Host.Tap ("Weather"));
			Assert.Contains ("Seaside\nLight rain\n[icon rain]\n61\n˚\n", text);
			Assert.Contains ("[icon cloudy]\n59\n", text);
			Assert.DoesNotContain ("98", text);
			Assert.Equal (20, text.Split ('\n').Count (l => l == "[icon rain]" || l == "[icon cloudy]") - 2);
			Assert.Contains ("Friday\n[icon rain]\n63\n52\nSaturday\n[icon partly-cloudy]\n66\n54\nShowers through the weekend.\n", text);
			Assert.Contains ("Feels Like:\n59\n˚\nChance of Rain:\n35\n%\nHumidity:\n80\n%\nWind:\n7\nDew Point:\n50\n˚\nVisibility:\n8.3\nmi\nCloud Cover:\n43\n%\n", text);
		}

		[Fact]
		public async Task WebPagesShowTheUrlOrTheDescriptorsHtml ()
		{
			await AppHost.StartApp ();
			var text = await Show (() => Host.Tap ("House rules"));
			Assert.StartsWith ("House rules\n[web Rules Quiet hours after 10 pm.]", text);

			var vm = await AppHost.OnMain (() => (ViewModel)Top.BindingContext);
			text = await Show (() => AppHost.OnMain (() => vm.WebCommand.Execute ("http://localhost/faq")).Wait ());
			Assert.Contains ("[web http://localhost/faq]", text);

			await AppHost.OnMain (() => App.Instance.MainPage.Navigation.PopToRootAsync ());
			text = await Show (() => Host.Tap ("Our website"));
			Assert.StartsWith ("Our website\n[web http://localhost/]", text);
		}
	}
}
