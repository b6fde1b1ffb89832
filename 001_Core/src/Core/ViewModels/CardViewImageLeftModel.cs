/*
 * Exposes the shared fragment descriptor typed as the image-left card descriptor, so bindings such
 * as Model.Title resolve; it is null when the type differs.
 */
using Glad.Api.Models;
using Xamarin.Forms;

namespace Core.ViewModels
{
    public class CardViewImageLeftModel : ViewModel
    {
        public CardViewImageLeftModel()
        {
        }

        public CardViewImageLeftFragmentDescriptor Model
        {
            get
            {
                return ViewFragmentDescriptor as CardViewImageLeftFragmentDescriptor;
            }
        }
    }
}
