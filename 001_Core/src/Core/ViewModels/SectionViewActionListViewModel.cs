/*
 * Exposes one lazily created command that casts its parameter to an ActionDetail and hands that
 * item's DeviceAction to ActionHandler, with this view model as context.
 */
using System;
using Xamarin.Forms;
using Glad.Api.Models;
using Core.Helpers;
using System.Threading.Tasks;

namespace Core.ViewModels
{
	public class SectionViewActionListViewModel : ViewModel<SectionViewActionListFragmentDescriptor>
	{
		Command _ItemCommand;
		public Command ItemCommand
		{
			get 
			{
				return _ItemCommand ?? (_ItemCommand = new Command (async p=>await ExecuteItemCommand(p)));
			}
		}

		public async Task ExecuteItemCommand(object p)
		{
			var action = p as Glad.Api.Models.ActionDetail;

			await ActionHandler.HandleAction (action.DeviceAction, this, null, null);
		}
	}
	
}
