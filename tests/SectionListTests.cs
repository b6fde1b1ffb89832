/*
 * Drives the sample section list screen and an area selector cell through the test host. It checks
 * the order of the rendered text, how sections and separators are laid out, and how the header
 * image reacts to scrolling. It also checks what each tap opens, shares or navigates to. InOrder
 * is the shared helper: it searches each part only after the end of the previous match, so parts
 * must appear in sequence but may have other text between them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core.ViewModels;
using Core.Views;
using Glad.Api.Models;
using Glad.Stubs;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xunit;

namespace Glad.Tests
{
	public class SectionListTests
	{
		/// <summary>
		/// With text "a b c" and parts "a", "c": "a" is found at 0, the search moves to 1, and "c"
		/// is found at 4. On failure the message shows the part, the offset and the whole text.
		/// </summary>
		static void InOrder (string text, params string[] parts)
		{
			var at = 0;
			foreach (var part in parts) {
				var i = text.IndexOf (part, at);
				Assert.True (i >= 0, $"\"{part}\" not after {at} in:\n{text}");
				// Moving past the whole match means a part listed twice must occur twice.
				at = i + part.Length;
			}
		}

		[Fact]
		public async Task SectionListShowsEverySectionTypeAndRunsItsTaps ()
		{
			var app = await AppHost.StartApp ();
			var text = await Host.ActAsync ("Our property");
			InOrder (text, "Our property", "[image seaside-house.jpg]", "Seaside House", "Sleeps six", "Steps from the beach",
				"Please read the house rules.", "[icon ChevronRight]", "[map]", "[pin Seaside House", "[pin Town Beach", "section-view-address",
				"★★★★☆", "Ann B.", "Lovely stay", "We will be back.", "Amenities", "Pool", "Spa",
				"[icon phone]", "Call the owner", "Email the owner", "[icon share]", "Share", "[icon map-marker]", "Directions", "[button BOOK]");
			var scroll = Host.Elements ().OfType<ExtendedScrollView> ().Single ();
			// The scroll view's content is a layout whose first child is the layout holding the
			// sections and separators.
			var sections = ((Layout<View>)((Layout<View>)scroll.Content).Children [0]).Children;
			Assert.Equal (15, sections.Count);
			// Separators sit at every odd index: with 15 children that is indices 1 to 13, so each
			// of the 8 sections is split from the next and none is at either end.
			Assert.All (sections.Where ((v, i) => i % 2 == 1), v => Assert.IsType<SeparatorView> (v));
			Assert.Equal (7, sections.Count (v => v is SeparatorView));
			var map = Host.Elements ().OfType<Map> ().Single ();
			Assert.Equal (new Position (41.5, -70.6), map.VisibleRegion.Center);

			// The first image section is the header behind the scroll view: pulled down it zooms, scrolled it moves slower.
			var header = Host.Elements ().OfType<SectionViewImageView> ().Single ();
			// The header is drawn behind the scroll view, so it is not one of the listed sections.
			Assert.DoesNotContain (header, sections);
			var image = (Image)header.Content;
			// The host has no layout pass: give the header the bounds the phone's layout would.
			await AppHost.OnMain (() => header.Layout (new Rectangle (0, 0, 360, header.HeightRequest)));
			// A negative offset is a pull-down: the image grows to 1.5 and stays in place.
			await AppHost.OnMain (() => scroll.SetScrolledPosition (0, -80));
			Assert.Equal ((1.5, 0.0), (image.Scale, image.TranslationY));
			// Scrolling down 100 moves the image up only 40 and returns its scale to 1.
			await AppHost.OnMain (() => scroll.SetScrolledPosition (0, 100));
			Assert.Equal ((1.0, -40.0), (image.Scale, image.TranslationY));

			Host.Tap ("Call the owner");
			Host.Tap ("Directions");
			Host.Tap ("Share");
			Host.Tap ("BOOK");
			// Four taps give three URIs in tap order (call, directions, book); Share records a
			// share instead of opening a URI.
			Assert.Equal (new [] { "tel:5550123", "geo:41.51,-70.61?q=41.51,-70.61(House)", "tel:5550199" }, Host.OpenedUris.Select (u => u.OriginalString));
			Assert.Contains (new Share ("Seaside House", "http://example.com/house"), Host.Shares);

			InOrder (await Host.ActAsync ("Please read the house rules."), "House rules", "Quiet after ten");
			// Going back first makes the Pool entry reachable from the section list again.
			await Host.ActAsync ("back");
			InOrder (await Host.ActAsync ("Pool"), "Pool", "Heated pool", "[pin Pool");
			// The Pool detail screen has its own map, centred on the pool rather than on the
			// house.
			Assert.Equal (new Position (41.53, -70.63), Host.Elements ().OfType<Map> ().Single ().VisibleRegion.Center);
		}

		/// <summary>
		/// Plays the parent whose ItemSelectedCommand the cell runs, recording each parameter it
		/// receives.
		/// </summary>
		class Areas
		{
			public List<object> Selected { get; } = new List<object> ();
			public Command ItemSelectedCommand { get; }
			/// <summary>
			/// The command wraps Selected.Add, so each execution appends its parameter.
			/// </summary>
			public Areas () { ItemSelectedCommand = new Command (Selected.Add); }
		}

		[Fact]
		public async Task AreaSelectorCellShowsItsAreaAndRunsTheParentsCommand ()
		{
			var app = await AppHost.StartApp ();
			var areas = new Areas ();
			var harbor = new LocalArea { Title = "Harbor", ImageUrl = "harbor.jpg" };
			var list = new ListView {
				ItemTemplate = new DataTemplate (() => new AreaSelectorViewCell (areas)),
				ItemsSource = new [] { new AreaSelectorRowViewModel { Item1 = harbor } },
			};
			await AppHost.OnMain (() => AppHost.Current.Navigation.PushAsync (new ContentPage { Title = "Areas", Content = list }));
			// A row shows the area's image and title side by side.
			Assert.Contains ("- [image harbor.jpg] | Harbor", await Host.WaitIdleAsync ());
			var strip = (ContentView)Host.Elements (list).OfType<Label> ().Single ().Parent;
			// The strip behind the title is mostly opaque and has no red component.
			Assert.True (strip.BackgroundColor.A > 0.5 && strip.BackgroundColor.R == 0);
			// Tapping the image must run the parent's command with the row's area.
			Host.Tap ("harbor.jpg");
			Assert.Equal (new object [] { harbor }, areas.Selected);
		}
	}
}
