/*
 * Shows a walkthrough descriptor one page at a time. When ViewFragmentDescriptor changes,
 * OnPropertyChanged selects the descriptor's first page as CurrentPage. StartCommand then records
 * that the walkthrough was seen and replaces the app's main page.
 */
using Core.Data;
using Core.Mvvm;
using Core.Pages;
using Glad.Api.Models;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Core.ViewModels
{
    public class WalkthroughViewModel : ViewModel
    {
        WalkthroughPage _CurrentPage;
        Command _StartCommand;

        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Skips a descriptor that is not a walkthrough or has no Pages; an empty Pages
            // collection still makes First throw InvalidOperationException.
            if (e.PropertyName == "ViewFragmentDescriptor" && Model != null && Model.Pages != null)
            {
                CurrentPage = Model.Pages.First();
            }
        }

        /// <summary>
        /// The "as" cast yields null for any other descriptor type.
        /// </summary>
        public WalkthroughViewDescriptor Model { get { return ViewFragmentDescriptor as WalkthroughViewDescriptor; } }

        public WalkthroughPage CurrentPage
        {
            get { return _CurrentPage; }
            set
            {
                if (_CurrentPage == value) return;
                SetProperty(ref _CurrentPage, value);
            }
        }

        public Command StartCommand
        {
            get
            {
                return _StartCommand ?? (_StartCommand =
                    new Command(async () => await ExecuteStartCommand()));
            }
        }

        public async Task ExecuteStartCommand()
        {
            // Awaited before SetMainPage runs, so the flag is stored first.
            await IdentityContext.Current.SetHasViewedWalkthrough(true);
            await App.Instance.SetMainPage();

        }
    }
}
