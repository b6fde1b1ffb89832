/*
 * Loads a card list from the API service through RefreshCommand and stores the result in
 * ViewFragmentDescriptor. Each time that property reports a change, Cards is rebuilt, with one
 * child view model per card descriptor, chosen by the card's Renderer string. The children share
 * this model's Navigation. Selecting a card pushes a page for its path, title and view, then
 * clears SelectedItem. IsRefreshing stays true for the whole fetch and is passed to each new
 * card's CheckForRemoteReload.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using Glad.Api.Models;
using Xamarin.Forms;
using System.Threading.Tasks;
using Core.Data;
using Refit;

namespace Core.ViewModels
{
	public class CardListViewModel : ViewModel
	{
		private ApiServiceClient service;

		public CardListViewModel ()
		{
			this.service = new ApiServiceClient ();
		}

		Command _RefreshCommand;
		public Command RefreshCommand {
			// The command is created once and cached; its lambda awaits ExecuteRefreshCommand,
			// which catches its own exceptions.
			get { return _RefreshCommand ?? (_RefreshCommand = new Command (async () => await ExecuteRefreshCommand ())); }
		}

		public async Task ExecuteRefreshCommand()
		{
			try
			{
				IsRefreshing = true;
				// IsRefreshing was set just above, so GetViewAsync always receives true here.
				this.ViewFragmentDescriptor = await this.service.GetViewAsync(Path, IsRefreshing);
				ViewLoaded();
			}
			catch (ApiException e)
			{
				// API failures are reported with the path that was requested; any other exception
				// goes to HandleException.
				HandleApiException(e, Path);
			}
			catch (Exception e)
			{
				HandleException(e);
			}
			finally
			{
				// Runs on success and failure alike, so the refreshing state never stays set after
				// an error.
				IsRefreshing = false;
			}
		}

		ViewModel _SelectedItem;
		public ViewModel SelectedItem {
			get { return _SelectedItem; }
			set 
			{
				if (_SelectedItem == value)
					return;
				SetProperty (ref _SelectedItem, value);
			}
		}

		protected override async void OnPropertyChanged (System.ComponentModel.PropertyChangedEventArgs e)
		{
			base.OnPropertyChanged (e);

			// Setting SelectedItem back to null raises another SelectedItem change, which the null
			// check ignores; clearing it lets the same card be chosen again.
			if (e.PropertyName == "SelectedItem" && SelectedItem != null) {
				var item = SelectedItem.ViewFragmentDescriptor as CardViewFragmentDescriptor;
				await PushViewPageAsync (item.Path, item.Title, item.View, null);
				SelectedItem = null;
			} else if (e.PropertyName.Equals ("ViewFragmentDescriptor")) {
				SetCards ();
			}
		}

		public CardListViewDescriptor Model { get { return ViewFragmentDescriptor as CardListViewDescriptor; } }

		ObservableCollection<ViewModel> _Cards;
		public ObservableCollection<ViewModel> Cards {
			get { return _Cards; }
			set {
				if (_Cards == value)
					return;
				_Cards = value;
				OnPropertyChanged (new PropertyChangedEventArgs ("Cards"));
			}
		}

		void SetCards ()
		{
			// A new collection replaces the old one each time; when Model or Model.Cards is null,
			// Cards is left empty, not null.
			Cards = new ObservableCollection<ViewModel> ();
			if (Model?.Cards != null) {
				foreach (var card in Model.Cards) {
					Cards.Add (CreateCardViewModel (card));
				}
			}
		}

		static Dictionary<string, int> MaximumSizes;

		ViewModel CreateCardViewModel (CardViewFragmentDescriptor card)
		{
			ViewModel vm;
			// Both "card-view-unit" and any unknown renderer fall back to CardViewImageLeftModel.
			switch (card.Renderer) {
			case "card-view-image-left":
				vm = new CardViewImageLeftModel {
					ViewFragmentDescriptor = card,
				};
				break;
			case "card-view-image-right":
				vm = new CardViewImageRightModel {
					ViewFragmentDescriptor = card,
				};
				break;
			case "card-view-image-left-small":
				vm = new CardViewImageLeftSmallModel {
					ViewFragmentDescriptor = card
				};
				break;
			case "card-view-image-top":
				vm = new CardViewImageTopModel {
					ViewFragmentDescriptor = card
				};
				break;
			case "card-view-image-top-list":
				vm = new CardViewImageTopListModel {
					ViewFragmentDescriptor = card
				};
				break;
			case "card-view-unit":
				vm = new CardViewImageLeftModel {
					ViewFragmentDescriptor = card
				};
				break;			
			case "card-view-horizontal-list":
				vm = new CardViewHorizontalListModel {
					ViewFragmentDescriptor = card
				};
				break;
			default:
				vm = new CardViewImageLeftModel {
					ViewFragmentDescriptor = card
				};
				break;
			}
			// Each card gets the list's Navigation so it can push pages itself.
			vm.Navigation = Navigation;
			vm.CheckForRemoteReload (IsRefreshing);
			return vm;
		}
	}
}
