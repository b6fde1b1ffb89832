/*
 * Exposes the fragment descriptor as a review descriptor; the review view reads Stars, Guest,
 * Title and Content from it.
 */
using Glad.Api.Models;
using Glad.Api.Models.Actions;
using Core.Helpers;
using Xamarin.Forms;

namespace Core.ViewModels
{
	public class SectionViewReviewViewModel : ViewModel
    {
		public SectionViewReviewViewModel()
		{

		}

		public SectionViewReviewFragmentDescriptior Model
		{
			get { return this.ViewFragmentDescriptor as SectionViewReviewFragmentDescriptior; }
		}
    }
}
