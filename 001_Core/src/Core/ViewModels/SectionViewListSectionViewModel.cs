/*
 * Exposes a list section descriptor whose Items the list section view turns into rows. It also
 * supplies ItemCommand, which that view binds and gives to every row's tap, so a tapped ListItem
 * opens its page through PushViewPageAsync.
 */
using System.Threading.Tasks;
using Glad.Api.Models;
using Glad.Api.Models.Actions;
using Xamarin.Forms;
using System;
using Core.Helpers;

namespace Core.ViewModels
{
	/// <summary>
	/// List Section view model
	/// </summary>
	public class SectionViewListSectionViewModel : ViewModel
	{
		public SectionViewListSectionViewModel()
		{

		}

		public SectionViewListSectionFragmentDescriptor Model
		{
			get { return this.ViewFragmentDescriptor as SectionViewListSectionFragmentDescriptor; }
		}

		Command _ItemCommand;
		public Command ItemCommand
		{
			get
			{
				// The command is created on first read and then cached, so every binding gets the
				// same instance.
				return _ItemCommand ?? (_ItemCommand = new Command(async p =>
				{
					await ExecuteItemCommand(p);
				}));
			}
		}

		/// <summary>
		/// Expects a ListItem; any other parameter throws on item.Path.
		/// </summary>
		public async Task ExecuteItemCommand(object p)
		{
			var item = p as ListItem;
			// The item's path, title and view are passed together to the base navigation helper.
			await PushViewPageAsync(item.Path, item.Title, item.View);
		}
	}
}
