/*
 * Lets a user fill in a guest book entry with a photo and three ratings and send it to the API.
 * ViewLoaded seeds Entry from the bound Model. The pick-photo command stores a compressed photo as
 * MediaFile and a file preview on Entry. The submit command validates Entry and posts it, then
 * refreshes the guestbook and pops the page, or shows the returned error. Both commands read
 * Entry, so ViewLoaded must have run first.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;

using Xamarin.Forms;
using Plugin.Media;
using Plugin.Media.Abstractions;

using Glad.Api.Models;

using Core.Resx;
using Core.Data;
using Core.Models;
using Core.Services;

namespace Core.ViewModels
{
	public class GuestBookEntryViewModel : ViewModel<GuestBookEditViewDescriptor>
	{
		Command _PickPhotoCommand;
		MediaFile _MediaFile;
		Command _SubmitCommand;

		GuestBookEntry _Entry;


		public GuestBookEntryViewModel ()
		{
			this.UseHudForIsBusy = true;
		}

		public override void ViewLoaded ()
		{
			base.ViewLoaded ();
			Entry = null;

			// Each load builds a new entry from the descriptor, so edits made before a reload are
			// replaced by the Model's values.
			Entry = new GuestBookEntry {
				Title = Model.Title,
				HomeTown = Model.HomeTown,
				Message = Model.Message,
				Experience = Model.ExperienceRating,
				Value = Model.ValueRating,
				Property = Model.PropertyRating
			};

			// An existing image is shown from its URI as a UriImageSource, so submit sends no
			// stream unless a new photo is picked.
			if (Model.ImagePath.HasValue ()) {
				Entry.Image = ImageSource.FromUri (new Uri (Model.ImagePath));
			}

		}




		public Command PickPhotoCommand {
			get {  
				// Created once and cached; the try/catch logs failures so they don't escape the
				// async delegate the Command runs.
				return _PickPhotoCommand ?? (_PickPhotoCommand = new Command (async () => {
					try {
						await ExecutePickPhotoCommand (); 
					} catch (Exception e) {
						Logger.Error (e);
					}
				})); 
			}
		}

		public async Task ExecutePickPhotoCommand ()
		{

			// Offers only what the device supports: with a library but no camera there is just the
			// library option, and with neither the alert below appears.
			var options = new List<string> ();

			if (CrossMedia.Current.IsCameraAvailable && CrossMedia.Current.IsTakePhotoSupported) {
				options.Add (Strings.TakePhoto);
			}
			if (CrossMedia.Current.IsPickPhotoSupported) {
				options.Add (Strings.ChooseFromLibrary);
			}

			if (options.Count > 0) {

				MediaFile photo = null;

				var result = await App.Instance.MainPage.DisplayActionSheet (Strings.AddAPhoto, Strings.Cancel, null, options.ToArray ());

				// The sheet returns the tapped label, so it is matched against the same resource
				// strings; Cancel or dismissal leaves photo null.
				if (result == Strings.TakePhoto) {

					photo = await CrossMedia.Current.TakePhotoAsync (new StoreCameraMediaOptions {
						Directory = "guestbook",
						Name = "entry.jpg"
					});
				} else if (result == Strings.ChooseFromLibrary) {
					photo = await CrossMedia.Current.PickPhotoAsync ();
				}


				// A null photo changes nothing; compression is awaited before the preview reads
				// the same path.
				if (photo != null) {

					var compressionService = DependencyService.Get<ICompressionService> ();
					await compressionService.CompressImageAsync (photo.Path, 92, 0, 560);


					MediaFile = photo;
					Entry.Image = ImageSource.FromFile (photo.Path);
				}
			} else {
				await App.Instance.MainPage.DisplayAlert ("No Camera", "No camera avaialble.", "OK");
			}
		}

		public MediaFile MediaFile {
			get {
				return _MediaFile; 
			}
			set { 
				if (_MediaFile == value)
					return;
				
				SetProperty (ref _MediaFile, value);
			}
		}

		public Command SubmitCommand {
			get { 
				return _SubmitCommand ?? (_SubmitCommand = new Command (async () => {
					try {
						await ExecuteSubmitCommand ();
					}
					catch(Exception e) {
						Logger.Error(e);
					}
				})); 
			}
		}

		public async Task ExecuteSubmitCommand ()
		{
			if (!Validate ()) {
				return;
			}

			try {
				if (await ApiServiceClient.IsConnected ()) {
					
					IsBusy = true;

					// Ratings go as strings, and Image carries the Model's existing path whether
					// or not a new photo is attached.
					var request = new GuestBookRequest {
						Title = Entry.Title,
						HomeTown = Entry.HomeTown,
						Message = Entry.Message,
						Experience = Entry.Experience.ToString (),
						Property = Entry.Property.ToString (), 
						Value = Entry.Value.ToString (),
						Image = Model.ImagePath
					};

					ApiServiceClient client = new ApiServiceClient ();

                    Stream photo = null;
                    // Only a photo picked on this page yields a FileImageSource; its stream is
                    // rewound to the start before upload.
                    if (Entry.Image is FileImageSource) {
                        photo = MediaFile.GetStream();
                        photo.Position = 0;
                    }

					var result = await client.SubmitGuestbook (Path, request, photo);
					// Cleared before the alerts and navigation below; the catch clears it when
					// SubmitGuestbook throws.
					IsBusy = false;

                    if (photo != null)
                        photo.Dispose();

                    // Disposed once the entry was taken; a refused entry keeps it to submit again.
                    if (result.Success && MediaFile != null)
                        MediaFile.Dispose ();

					if (result.Success) {
						//Notify the guestbook that a new entry exists, so it needs to refresh
						MessagingCenter.Send<GuestBookEntryViewModel> (this, "GuestbookRefresh");

                        await Navigation.PopAsync (true);
					} else {
                        await DisplayAlert (string.Empty, result.ErrorMessage);
					}

				}
				else {
					await DisplayNoNetworkAlert();
				}
			} catch (Exception e) {
				IsBusy = false;
				Logger.Error (e);
			}
		}

		/// <summary>
		/// Gathers every failed rule into one alert instead of stopping at the first: an empty
		/// title with an experience rating of 0 gives two lines and false. A photo counts as
		/// present when either a preview or a Model path exists.
		/// </summary>
		bool Validate ()
		{
			var sb = new StringBuilder ();

			if (Entry.Image == null && !Model.ImagePath.HasValue ()) {
				sb.AppendLine ("A picture is required");
			}

			if (!Entry.Title.HasValue ()) {
				sb.AppendLine ("Title is required");
			}

			if (!Entry.HomeTown.HasValue ()) {
				sb.AppendLine ("Hometown is required");
			}

			if (!Entry.Message.HasValue ()) {
				sb.AppendLine ("A message is required.");
			}

			if (Entry.Experience == 0) {
				sb.AppendLine ("Please select an experience rating");
			}

			if (Entry.Property == 0) {
				sb.AppendLine ("Please select a property rating");
			}

			if (Entry.Value == 0) {
				sb.AppendLine ("Please select a value rating");
			}

			var isValid = (sb.Length == 0);

			if (!isValid) {
				DisplayAlert ("Errors", sb.ToString ());
			}
			return isValid;
		}

		public GuestBookEntry Entry {
			get { 
				return _Entry; 
			}
			set { 
				if (_Entry == value)
					return;
				
				SetProperty (ref _Entry, value);
			}
		}


	}
}
