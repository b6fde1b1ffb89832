/*
 * Checks that the value converters and icon lookups map sample inputs to the expected outputs, and
 * that each renderer name in the descriptor table becomes the right view with a bound view model
 * showing the expected text. The second test starts the app host once and then loops over the
 * table. For each row it parses the JSON into a descriptor, then builds and loads the view on the
 * main thread. It reads the screen text by wrapping the view in a fresh ContentPage. Assertions
 * run after control returns to the test thread.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Core;
using Core.Converters;
using Core.Mvvm;
using Core.Views;
using Glad.Api.Models;
using Glad.Stubs;
using Xamarin.Forms;
using Xunit;

namespace Glad.Tests
{
	public class RenderingTests
	{
		/// <summary>
		/// Passes object as the target type, no parameter and the invariant culture, so results do
		/// not depend on the machine's locale.
		/// </summary>
		static object Convert (IValueConverter c, object v) => c.Convert (v, typeof(object), null, CultureInfo.InvariantCulture);

		[Fact]
		public void ConvertersAndIconsMapValues ()
		{
			// The first 5 characters are kept and "..." is appended: "Mountains" becomes "Mount"
			// plus "...".
			Assert.Equal ("Mount...", Convert (new TextEllipsisConverter (5), "Mountains"));
			// A whitespace-only string counts as having no value, so the inverse converter below
			// gives true for the same input.
			Assert.Equal (false, Convert (new HasValueConverter (), " "));
			Assert.Equal (true, Convert (new InverseHasValueConverter (), " "));
			// Null is treated as false, so its inverse is true.
			Assert.Equal (true, Convert (new InverseBoolConverter (), null));
			Assert.Equal ("INN", Convert (new UppercaseConverter (), "inn"));
			// Input that is not a string comes back unchanged, still the boxed int 5.
			Assert.Equal (5, Convert (new UppercaseConverter (), 5));
			// Icon keys may contain dots; the expected results are single glyph characters,
			// compared as strings.
			Assert.Equal ("\uF134", Convert (new IconConverter (), "activities.ada.wheelchair"));
			Assert.Equal ("\uF14C", Convert (new IconConverter (), "phone"));
			// An unknown key yields an empty string rather than throwing.
			Assert.Equal ("", "no.such.icon".ToIcon ());
			Assert.Equal ("\uF147", Icons.GetIcon ("partly.cloudy"));
		}

		// Each registered renderer: its JSON after the renderer name, its view, and a text its screen shows.
		static readonly (string Json, Type View, string Text)[] Descriptors = {
			("card-list\", \"cards\": [ { \"renderer\": \"card-view-image-top\", \"title\": \"Beach\" } ]", typeof(CardListView), "Beach"),
			("simple-list\", \"items\": [ { \"title\": \"Cafe\" } ]", typeof(SimpleListView), "- Cafe"),
			("image-list\", \"items\": [ { \"title\": \"Cafe\" } ]", typeof(ImageListView), "- Cafe"),
			("section-view-list\", \"sections\": [ { \"renderer\": \"section-view-title\", \"title\": \"Inn\" } ]", typeof(SectionListView), "Inn"),
			("section-view-action-bar\", \"actions\": [ { \"title\": \"Call\" } ]", typeof(SectionViewActionBarView), "Call"),
			("section-view-action-list\", \"actions\": [ { \"title\": \"Mail\" } ]", typeof(SectionViewActionListView), "Mail"),
			("section-view-address\"", typeof(SectionViewAddressView), "section-view-address"),
			("section-view-image\", \"image\": \"http://localhost/a.png\"", typeof(SectionViewImageView), "[image http://localhost/a.png]"),
			("section-view-list-section\", \"sectionTitle\": \"Rooms\", \"items\": [ { \"title\": \"Suite\" } ]", typeof(SectionViewListSectionView), "Suite"),
			("section-view-map-view\", \"points\": [ { \"title\": \"Inn\", \"lat\": 1, \"lng\": 2 } ]", typeof(SectionViewMapView), "[pin Inn"),
			("section-view-review\", \"guest\": \"Ann\", \"title\": \"Great\"", typeof(SectionViewReviewView), "Great"),
			("section-view-text-block\", \"content\": \"Hello\"", typeof(SectionViewTextBlockView), "Hello"),
			("section-view-title\", \"title\": \"Inn\"", typeof(SectionViewTitleView), "Inn"),
			("gallery-view\", \"mediaGallery\": { \"photos\": [ { \"full\": \"http://localhost/f.jpg\", \"thumb\": \"http://localhost/t.jpg\" } ] }", typeof(GalleryView), "t.jpg"),
			("map-view\", \"points\": [ { \"title\": \"Inn\", \"lat\": 1, \"lng\": 2 } ]", typeof(MapView), "[pin Inn"),
			("weather-view\", \"location\": \"Bay\", \"hourly\": []", typeof(WeatherView), "Bay"),
			("web-view\", \"url\": \"http://localhost/w\"", typeof(WebPageView), "[web http://localhost/w]"),
			("walkthrough-view\", \"pages\": [ { \"title\": \"Hi\" } ]", typeof(WalkthroughView), "Hi"),
			("guest-book-edit-view\", \"title\": \"Sign\"", typeof(GuestBookEntryView), "[entry Sign]"),
		};

		/// <summary>
		/// Each row's view must be the listed type, carry the same descriptor, path and filter
		/// group, and show the listed text.
		/// </summary>
		[Fact]
		public async Task EveryRegisteredDescriptorRendersItsView ()
		{
			await AppHost.StartApp ();
			foreach (var (json, viewType, text) in Descriptors) {
				// Each Json value starts just after the renderer name's opening quote, so this
				// prefix and the closing brace complete the object; the address row becomes {
				// "renderer": "section-view-address" }.
				var descriptor = ("{ \"renderer\": \"" + json + " }").ToView ();
				var (view, screen) = await AppHost.OnMain (() => {
					// ViewLoaded is called before reading the screen, so content set up on load is
					// already present when the text is taken.
					var v = ViewDescriptorFactory.CreateView (descriptor, "/views/x", "g1");
					((ViewModel)v.BindingContext).ViewLoaded ();
					return (v, Host.ScreenText (new ContentPage { Content = v }));
				});
				var vm = (ViewModel)view.BindingContext;
				Assert.IsType (viewType, view);
				// Same, not Equal: the factory must hand the parsed descriptor instance itself to
				// the view model.
				Assert.Same (descriptor, vm.ViewFragmentDescriptor);
				Assert.Equal (("/views/x", "g1"), (vm.Path, vm.FilterGroupId));
				// The screen holds more than this text, so only containment is checked; the map
				// rows match just the "[pin Inn" prefix.
				Assert.Contains (text, screen);
			}
			// A messages list descriptor with a null filter group id makes the factory throw
			// ArgumentNullException.
			Assert.Throws<ArgumentNullException> (() => ViewDescriptorFactory.CreateView (new MessagesListViewDescriptor (), "/views/x", null));
		}
	}
}
