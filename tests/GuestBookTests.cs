/*
 * Tests the guest book entry form from start to finish: the form seeded from its descriptor,
 * validation, the photo sheet fed by the media device, and submission to the API, whose stored
 * entries Entries reads back. The media device's library and camera follow GLAD_PHOTO_LIBRARY and
 * GLAD_CAMERA_PHOTO. Queuing an "answer ..." before the tap that shows a sheet chooses that
 * sheet's button, and Host records each compression. Tests that set the media variables clear them
 * in finally, so later tests see no camera and no library.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Core.ViewModels;
using Glad.Stubs;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xunit;

namespace Glad.Tests
{
	public class GuestBookTests
	{
		/// <summary>
		/// The path field expected on entries sent from this form.
		/// </summary>
		const string EntryPath = "/views/guestbook/entry";

		// The guest home, then a tap on the guest book card: the form on its page, settled.
		static async Task<GuestBookEntryViewModel> OpenForm ()
		{
			var app = await AppHost.StartApp ();
			await Host.ActAsync ("Sign our guest book");
			// The view model is read on the main thread from the page now on top of the navigation
			// stack.
			return await AppHost.OnMain (() => (GuestBookEntryViewModel)((NavigationPage)app.MainPage).CurrentPage.BindingContext);
		}

		// A photo library folder holding one picture named name with the given bytes.
		static string Library (string name, byte[] bytes)
		{
			// A new random folder each time, so the written file is the only one there and becomes
			// the first library photo.
			var folder = Path.Combine (Path.GetTempPath (), Path.GetRandomFileName ());
			Directory.CreateDirectory (folder);
			File.WriteAllBytes (Path.Combine (folder, name), bytes);
			Environment.SetEnvironmentVariable ("GLAD_PHOTO_LIBRARY", folder);
			return Path.Combine (folder, name);
		}

		/// <summary>
		/// Written as beach.png, because the media device picks library files by extension.
		/// </summary>
		static string PngLibrary () => Library ("beach.png", Convert.FromBase64String ("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg=="));

		static async Task<JArray> Entries ()
		{
			// Reads the API's whole entry list; tests compare its count or take its last entry.
			using (var http = new HttpClient ())
				return JArray.Parse (await http.GetStringAsync (AppHost.ApiUrl + "/guestbook/entries"));
		}

		[Fact]
		public async Task FormShowsTheEntrySeededFromTheDescriptor ()
		{
			await OpenForm ();
			var screen = Host.ScreenText ();
			Assert.Contains ("[image http://localhost/images/guestbook/lake-view.jpg]", screen);
			Assert.Contains ("[entry Lakeside bliss]", screen);
			Assert.Contains ("[entry Portland]", screen);
			Assert.Contains ("[editor A quiet week by the lake.]", screen);
			Assert.Contains ("[picker Experience: ★★★★★]", screen);
			Assert.Contains ("[picker Property: ★★★★]", screen);
			Assert.Contains ("[picker Value: ★★★]", screen);
		}

		[Fact]
		public async Task MissingFieldsAreListedInTheErrorsAlertAndNothingIsSent ()
		{
			var vm = await OpenForm ();
			// The count is taken before submitting, so an unchanged count afterwards shows nothing
			// was posted.
			var sent = (await Entries ()).Count;
			await AppHost.OnMain (() => {
				// Each blank field yields one error, and the alert lists them in this order, one
				// per line.
				vm.Entry.Title = "";
				vm.Entry.Message = null;
				vm.Entry.Experience = 0;
			});
			await Host.ActAsync ("Submit");
			var alert = Assert.Single (Host.Alerts);
			Assert.Equal ("Errors", alert.Title);
			Assert.Equal (new[] { "Title is required", "A message is required.", "Please select an experience rating" },
				alert.Message.Split ('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries));
			Assert.Equal (sent, (await Entries ()).Count);
		}

		[Fact]
		public async Task PhotoSheetOffersWhatTheDeviceHasAndShowsTheCompressedPick ()
		{
			var png = PngLibrary ();
			try {
				var vm = await OpenForm ();
				Host.Compressions.Clear ();
				// The answer is queued before the tap. With no camera photo set, the sheet offers
				// only the library and Cancel.
				await Host.ActAsync ("answer Choose from library");
				var screen = await Host.ActAsync ("Add a photo");
				Assert.Equal (new[] { "Choose from library", "Cancel" }, Host.Alerts.Last ().Buttons);
				// The pick is compressed exactly once, with the arguments 92, 0 and 560.
				Assert.Equal (new Compression (png, 92, 0, 560), Assert.Single (Host.Compressions));
				Assert.Contains ($"[image {png}]", screen);
				Assert.Equal (png, vm.MediaFile.Path);

				// The cancelled pick answers null and leaves the earlier photo shown. The next
				// sheet, which now offers Take photo, also keeps that photo, and neither adds a
				// compression.
				Plugin.Media.CrossMedia.NextPickCancelled = true;
				await Host.ActAsync ("answer Choose from library");
				Assert.Contains ($"[image {png}]", await Host.ActAsync ("Add a photo"));
				Environment.SetEnvironmentVariable ("GLAD_CAMERA_PHOTO", png);
				Assert.Contains ($"[image {png}]", await Host.ActAsync ("Add a photo"));
				Assert.Equal (new[] { "Take photo", "Choose from library", "Cancel" }, Host.Alerts.Last ().Buttons);
				Assert.Single (Host.Compressions);

				// With neither variable set, the device reports no camera and no library, and a No
				// Camera alert follows.
				Environment.SetEnvironmentVariable ("GLAD_CAMERA_PHOTO", null);
				Environment.SetEnvironmentVariable ("GLAD_PHOTO_LIBRARY", null);
				await Host.ActAsync ("Add a photo");
				Assert.Equal ("No Camera", Host.Alerts.Last ().Title);
			} finally {
				Environment.SetEnvironmentVariable ("GLAD_CAMERA_PHOTO", null);
				Environment.SetEnvironmentVariable ("GLAD_PHOTO_LIBRARY", null);
			}
		}

		[Fact]
		public async Task SubmitSendsTheEntryWithItsPhotoThenRefreshesAndPops ()
		{
			PngLibrary ();
			var refreshed = 0;
			var subscriber = new object ();
			// Counts GuestbookRefresh messages sent by the form; the subscription is removed in
			// finally so other tests are not affected.
			MessagingCenter.Subscribe<GuestBookEntryViewModel> (subscriber, "GuestbookRefresh", _ => refreshed++);
			try {
				await OpenForm ();
				await Host.ActAsync ("answer Choose from library");
				await Host.ActAsync ("Add a photo");
				var screen = await Host.ActAsync ("Submit");
				// One refresh message, then the form page is popped back to the guest home, which
				// still shows the guest book card.
				Assert.Equal (1, refreshed);
				Assert.DoesNotContain ("[button Submit]", screen);
				Assert.Contains ("Sign our guest book", screen);
				var kept = (await Entries ()).Last ();
				Assert.Equal (EntryPath, (string)kept ["path"]);
				Assert.Equal ("Lakeside bliss", (string)kept ["title"]);
				Assert.Equal ("Portland", (string)kept ["homeTown"]);
				Assert.Equal ("A quiet week by the lake.", (string)kept ["message"]);
				// The seeded ratings 5, 4 and 3 are sent as given, along with the descriptor's
				// image and a flag for the attached photo.
				Assert.Equal (new[] { 5, 4, 3 }, new[] { (int)kept ["experience"], (int)kept ["property"], (int)kept ["value"] });
				Assert.Equal ("http://localhost/images/guestbook/lake-view.jpg", (string)kept ["image"]);
				Assert.True ((bool)kept ["hasPhoto"]);
			} finally {
				MessagingCenter.Unsubscribe<GuestBookEntryViewModel> (subscriber, "GuestbookRefresh");
				Environment.SetEnvironmentVariable ("GLAD_PHOTO_LIBRARY", null);
			}
		}

		[Fact]
		public async Task SubmitShowsTheServersRefusalAndTheNoNetworkAlert ()
		{
			// Nine bytes under a .jpg name: the library accepts the file by its extension, and the
			// server then refuses its content.
			var scan = Library ("scan.jpg", new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 });
			try {
				await OpenForm ();
				var sent = (await Entries ()).Count;
				await Host.ActAsync ("answer Choose from library");
				await Host.ActAsync ("Add a photo");
				var screen = await Host.ActAsync ("Submit");
				// The server's refusal text appears in the alert and the form stays open; a second
				// submit is refused the same way, and nothing is stored.
				Assert.Equal ("The photo must be a JPEG or PNG image.", Host.Alerts.Last ().Message);
				Assert.Contains ("[button Submit]", screen);
				Host.Alerts.Clear ();
				await Host.ActAsync ("Submit");
				Assert.Equal ("The photo must be a JPEG or PNG image.", Assert.Single (Host.Alerts).Message);
				Assert.Equal (sent, (await Entries ()).Count);

				// The picked photo is gone by the time of the submit: the HUD hides and the form stays.
				File.Delete (scan);
				Assert.Contains ("[button Submit]", await Host.ActAsync ("Submit"));
				Assert.Null (Host.HudText);

				// With the API stopped, the submit can't connect; finally restarts the API for
				// later tests.
				AppHost.StopApi ();
				await Host.ActAsync ("Submit");
				Assert.Equal ("No connection", Host.Alerts.Last ().Title);
				Assert.Contains ("[button Submit]", Host.ScreenText ());
			} finally {
				Environment.SetEnvironmentVariable ("GLAD_PHOTO_LIBRARY", null);
				AppHost.StartApi ();
			}
		}
	}
}
