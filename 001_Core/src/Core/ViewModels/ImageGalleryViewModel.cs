using System.Collections.ObjectModel;

namespace Core.ViewModels
{
	/// <summary>
	/// Full-screen photo viewer: the photo URLs and the one shown first.
	/// </summary>
	public class ImageGalleryViewModel : ViewModel
	{
		ObservableCollection<string> _Images;
		int _SelectedIndex;

		public ObservableCollection<string> Images {
			get { return _Images; }
			set { SetProperty (ref _Images, value); }
		}

		public int SelectedIndex {
			get { return _SelectedIndex; }
			set { SetProperty (ref _SelectedIndex, value); }
		}
	}
}
