/*
 * Holds the address for a web view descriptor's page. Url raises a change notification through
 * SetProperty only when the new value differs by exact, case-sensitive ordinal comparison.
 */
using Glad.Api.Models;
using Glad.Api.Models.Actions;
using System;
using Xamarin.Forms;

namespace Core.ViewModels
{
    public class WebViewModel : ViewModel<WebViewDescriptor>
    {
        string _Url;


        public WebViewModel()
        {
        }

        public string Url
        {
            set
            {
                if (String.Equals(_Url, value, StringComparison.Ordinal))
                    return;
                SetProperty(ref _Url, value);
            }

            get
            {
                return _Url;
            }
        }

    }
}
