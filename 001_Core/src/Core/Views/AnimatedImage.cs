/*
 * An Image carrying a list of image strings, empty at first; assigning a new list notifies
 * bindings, but editing the list in place does not.
 */
using Xamarin.Forms;
using System.Collections.Generic;

namespace Core.Views
{
	public class AnimatedImage : Image
	{
		public AnimatedImage()
		{
			Images = new List<string>();
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		List<string> _Images;

		public List<string> Images
		{
			get
			{
				return _Images;
			}
			set
			{
				if (_Images == value)
					return;

				_Images = value;
				OnPropertyChanged("Images");
			}
		}
	}
}
