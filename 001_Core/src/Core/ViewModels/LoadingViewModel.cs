/*
 * Starts in the busy state, so a bound indicator spins from the start.
 */
namespace Core.ViewModels
{
    public class LoadingViewModel : ViewModel
    {
        public LoadingViewModel()
        {
            IsBusy = true;
        }
    }
}
