/*
 * Backs the tap on the image-top card. PrimaryActionCommand is built lazily once and calls
 * ExecutePrimaryActionCommand. That method skips cards with no Action1; otherwise it hands Action1
 * and this view model to ActionHandler.HandleAction on the main thread, through OnAction.
 */
using Glad.Api.Models;
using System;
using Xamarin.Forms;
using System.Threading.Tasks;
using Core.Helpers;
using Plugin.Media;
using Plugin.Media.Abstractions;

namespace Core.ViewModels
{
    public class CardViewImageTopModel : ViewModel
    {
        public CardViewImageTopModel()
        {
        }

        public CardViewImageTopFragmentDescriptor Model
        {
            get
            {
                return ViewFragmentDescriptor as CardViewImageTopFragmentDescriptor;
            }
        }

        Command _PrimaryActionCommand;

        public Command PrimaryActionCommand
        {
            get
            {
                return _PrimaryActionCommand ??
                    (_PrimaryActionCommand = new Command(async () => await ExecutePrimaryActionCommand()));
            }
        }

        async Task OnAction()
        {
            // Reads Model.Action1 again when it runs, not the value checked by the caller.
            await ActionHandler.HandleAction(Model.Action1, this);
        }

        public async Task ExecutePrimaryActionCommand()
        {
            if (Model.Action1 != null)
            {
                await App.BeginInvokeOnMainThreadAsync(OnAction);
            }
        }


    }
}
