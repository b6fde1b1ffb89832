/*
 * Supplies a horizontal card with at most the first three items of its descriptor and a command
 * that opens a tapped item's page. Items is built lazily from Model on first read and replaced
 * when remote data loads, so bound views receive the refreshed list through the property change.
 */
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using System.Linq;
using Core.Interfaces;
using Core.Models;
using System.Threading.Tasks;
using Core;
using Glad.Api.Models;
using Glad.Api.Models.Actions;


namespace Core.ViewModels
{
	public class CardViewHorizontalListModel : CardViewModel<CardViewHorizontalListFragmentDescriptor>
	{

		public CardViewHorizontalListModel()
		{
		}

		public override void OnRemoteLoaded()
		{
			base.OnRemoteLoaded();

			// Take(3) caps the list at three, and a shorter list is kept whole, so two source
			// items give two.
			this.Items = new ObservableList<ListItem>(this.Model.Items.Skip(0).Take(3).ToList());
		}

		ObservableList<ListItem> _Items;
		public ObservableList<ListItem> Items
		{
			get
			{
				if (_Items == null)
				{
					_Items = new ObservableList<ListItem>(this.Model.Items.Skip(0).Take(3).ToList());
				}
				return _Items;
			}
			set
			{
				if (_Items == value) return;
				SetProperty(ref _Items, value, "Items");
			}
		}



		private Command _ItemCommand;

		public Command ItemCommand
		{

			get
			{
				// The command is created on first read and the same instance is returned
				// afterwards.
				return _ItemCommand = _ItemCommand ?? new Command(async (object p) =>
					{
						await this.ExecuteItemCommand (p);
					});
			}

		}

		public async Task ExecuteItemCommand(object p)
		{
			var item = p as ListItem;
			// The parameter is treated as a ListItem, and an item without a Path does nothing; the
			// page title uses PathTitle, falling back to Title when PathTitle is null or empty.
			if (item.Path != null)
			{
				await this.PushViewPageAsync(item.Path, 
					!string.IsNullOrEmpty(item.PathTitle) ? 
					item.PathTitle : 
					item.Title, item.View,item.FilterGroupId);
			}

		}


		BaseAction _Action1;
		public BaseAction Action1
		{
			get
			{
				return _Action1;
			}
			set
			{
				if (_Action1 == value) return;
				SetProperty(ref _Action1, value, "Action1");
			}
		}
	}
}
