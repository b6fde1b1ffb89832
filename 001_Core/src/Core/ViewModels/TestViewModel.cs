/*
 * Supplies the names TestPage binds to: the menu and login commands, Items, SelectedItem, Filter
 * and SearchText. It creates its own ApiServiceClient at construction. LoadAsync fetches one fixed
 * view path and fills Items from that descriptor's items. LoginCommand calls Auth with a default
 * request and shows the token or error, and MenuCommand logs the app out.
 */
using Core.Data;
using Core.Models;
using Core.Pages;
using Glad.Api.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Core.ViewModels
{
    public class TestViewModel : ViewModel
    {
        ApiServiceClient service;

        Command _MenuCommand;
        Command _LoginCommand;
        ObservableList<ListItem> _Items;
        ListItem _SelectedItem;
        FilterViewModel _Filter;
        string _SearchText;

        public TestViewModel()
        {
            service = new ApiServiceClient();
        }

        public async Task LoadAsync()
        {
            var viewFragment = await service.GetViewAsync("/views/explore/suggestions/restaurants");
            // If the response is another descriptor type, listView is null and the next line
            // throws NullReferenceException.
            var listView = viewFragment as ImageListViewDescriptor;
            var itemList = listView.Items.ToList();
            // The first load creates the list; later loads clear and refill that same instance, so
            // the Items property itself does not change.
            if (Items == null)
            {
                Items = new ObservableList<ListItem>(itemList);
            }
            else
            {
                Items.Clear();
                Items.AddRange(itemList);
            }
        }

        public Command MenuCommand
        {
            get
            {
                // Created on first access and cached, so every binding gets the same command
                // instance.
                return _MenuCommand ?? (_MenuCommand = new Command(
                    () => ExecuteMenuCommand()));
            }
        }

        public void ExecuteMenuCommand()
        {
            App.Instance.Logout();
        }

        public Command LoginCommand
        {
            get
            {
                return _LoginCommand ?? (_LoginCommand = new Command(
                    async () => await ExecuteLoginCommand()));
            }
        }

        public async Task ExecuteLoginCommand()
        {
            try
            {
                // The request is built with its default values.
                var response = await service.Auth(new Models.AuthRequest());
                await DisplayAlert("result", response.access_token);
            }
            catch (Refit.ApiException apiException)
            {
                await DisplayAlert("error", apiException.ToString());
            }
            catch (Exception ex)
            {
                await DisplayAlert("error", ex.ToString());
            }
        }

        public ObservableList<ListItem> Items
        {
            get { return _Items; }
            set {
                if (_Items == value) return;
                SetProperty(ref _Items, value);
            }
        }

        public ListItem SelectedItem
        {
            get { return _SelectedItem; }
            set {
                if (_SelectedItem == value) return;
                SetProperty(ref _SelectedItem, value);
            }
        }

        public FilterViewModel Filter
        {
            get { return _Filter; }
            set {
                if (_Filter == value) return;
                SetProperty(ref _Filter, value);
            }
        }

        public string SearchText
        {
            get { return _SearchText; }
            set {
                // Ordinal comparison; two nulls count as equal, so an unchanged value raises no
                // notification.
                if (string.Equals(_SearchText, value, StringComparison.Ordinal)) return;
                SetProperty(ref _SearchText, value);
            }
        }
    }
}
