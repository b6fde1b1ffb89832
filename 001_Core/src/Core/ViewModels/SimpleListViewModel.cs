/*
 * Backs a plain list. Picking an item pushes a page for its path and title, then resets
 * SelectedItem to null so the same item can be picked again.
 */
using System;
using System.ComponentModel;
using Glad.Api.Models;
using Xamarin.Forms;
using Core.Data;

namespace Core.ViewModels
{
	public class SimpleListViewModel : ViewModel
	{
		public SimpleListViewModel ()
		{
		}

		ListItem _SelectedItem;
		public ListItem SelectedItem {
			get { return _SelectedItem; }
			set 
			{
				if (_SelectedItem == value)
					return;
				SetProperty(ref _SelectedItem, value);
			}
		}

		protected override async  void OnPropertyChanged (System.ComponentModel.PropertyChangedEventArgs e)
		{
			base.OnPropertyChanged (e);

			if (e.PropertyName == "SelectedItem" && SelectedItem != null) {
				var item = SelectedItem;
				await PushViewPageAsync (item.Path, item.Title, null, null);
				SelectedItem = null;
			}
		}

		/// <summary>
		/// This is null when the loaded descriptor is not a ListViewDescriptor.
		/// </summary>
		public ListViewDescriptor Model { get { return ViewFragmentDescriptor as ListViewDescriptor; } }
	}
}
