/*
 * Shows a media gallery's photos as two-per-row items and, when a photo is picked, opens a modal
 * image gallery starting at that photo. Items is built once, on first read, from Model, so later
 * photo changes are not picked up. The gallery page's view model receives every photo's full-size
 * URL plus the picked index.
 */
using System.Collections.Generic;
using System.Linq;
using Glad.Api.Models;
using Xamarin.Forms;
using System.Threading.Tasks;
using Core.Pages;


namespace Core.ViewModels
{
	public class GalleryViewModel : ViewModel
	{
		public GalleryViewModel()
		{
		}

		public GalleryViewDescriptor Model 
		{ 
			get 
			{ 
				return ViewFragmentDescriptor as GalleryViewDescriptor; 
			} 
		}

		List<GalleryRowViewModel> _items;
		public List<GalleryRowViewModel> Items 
		{ 
			get 
			{ 
				if (_items == null)
				{
					_items = new List<GalleryRowViewModel>();

					if (Model.MediaGallery != null && Model.MediaGallery.Photos != null)
					{
						int rowSize = 2;
						var rows = Model.MediaGallery.Photos.GroupSelect(rowSize);

						foreach (var row in rows)
						{
							// ElementAtOrDefault leaves Item2 null when a row holds a single
							// photo.
							var rowItem = new GalleryRowViewModel()
							{
								Item1 = row.ElementAtOrDefault(0),
								Item2 = row.ElementAtOrDefault(1),

							};

							_items.Add(rowItem);
						}
					}
				}


				return _items;
			} 
		}

		Command _ItemSelectedCommand;
		public Command ItemSelectedCommand
		{ 
			get 
			{ 
				return _ItemSelectedCommand ?? (_ItemSelectedCommand = new Command(async (p) => await ExecuteItemSelectedCommand(p))); 
			} 
		}

		public async Task ExecuteItemSelectedCommand(object p)
		{
			// Parameters that are not Media are ignored.
			var item = p as Media;

			if (item != null)
			{
				var page = (ImageGalleryPage)ViewFactory.CreatePage<ImageGalleryViewModel>((vm, galleryPage) =>
				{	
					vm.Images = new System.Collections.ObjectModel.ObservableCollection<string>(Model.MediaGallery.Photos.Select((m) => m.Full).ToList());
					// The index is found by looking the picked item up in the same Photos list
					// that the URLs come from, so the position matches the URL list.
					vm.SelectedIndex = Model.MediaGallery.Photos.IndexOf(item);
				});

				// The page asks to close through this event, and the handler pops the modal that
				// was pushed below.
				page.CloseRequested += async (sender, e) => 
				{
					await Navigation.PopModalAsync();
				};
					

				await Navigation.PushModalAsync(page);
			}

		}
	}
}
