/*
 * Exposes the fragment descriptor as an image descriptor, whose Image the image view binds as its
 * URL.
 */
using Glad.Api.Models;
using Glad.Api.Models.Actions;

namespace Core.ViewModels
{
	public class SectionViewImageViewModel : ViewModel
    {
		public SectionViewImageViewModel()
		{

		}

		public SectionViewImageFragmentDescriptor Model
		{
			get { return this.ViewFragmentDescriptor as SectionViewImageFragmentDescriptor; }
		}
    }
}
