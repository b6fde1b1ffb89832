/*
 * Holds the map descriptor that SectionViewMapView reads as Model; adds nothing.
 */
using Glad.Api.Models;

namespace Core.ViewModels
{
    public class SectionViewMapViewModel : ViewModel<SectionViewMapViewFragmentDescriptor>
    {
        public SectionViewMapViewModel()
            : base()
        {
        }
    }
}
