/*
 * Exposes the base view model's fragment descriptor as an action bar descriptor; the action bar
 * view reads its Actions to build the footer.
 */
using Glad.Api.Models;
using Glad.Api.Models.Actions;

namespace Core.ViewModels
{
	public class SectionViewActionBarViewModel : ViewModel
    {
		public SectionViewActionBarViewModel()
		{

		}

		public SectionViewActionBarFragmentDescriptor Model
		{
			get { return this.ViewFragmentDescriptor as SectionViewActionBarFragmentDescriptor; }
		}
    }
}
