/*
 * Typed view model whose descriptor the title view binds through Model paths.
 */
using Glad.Api.Models;
using Glad.Api.Models.Actions;
using Xamarin.Forms;

namespace Core.ViewModels
{
	public class SectionViewTitleViewModel : ViewModel<SectionViewTitleFragmentDescriptor>
    {
		public SectionViewTitleViewModel()
		{

		}
    }
}
