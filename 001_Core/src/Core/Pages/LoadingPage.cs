/*
 * Builds a page holding only a centered activity indicator that spins while the binding context's
 * IsBusy is true, titled with the localized loading string.
 */
using Xamarin.Forms;

namespace Core.Pages
{
    public class LoadingPage : BasePage
    {
        public LoadingPage()
        {
            var indicator = new ActivityIndicator
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            indicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsBusy");
            Title = Resx.Strings.Loading;
            Content = indicator;
        }
    }
}
