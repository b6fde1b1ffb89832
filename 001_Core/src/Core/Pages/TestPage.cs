/*
 * Builds a debug page whose controls bind by name to commands and properties of whatever binding
 * context the page is given, such as MenuCommand, LoginCommand, ViewCommand, Items, SelectedItem,
 * RefreshCommand, IsRefreshing and Filter.HasItems. The page never sets that context itself. The
 * My Stay button instead calls the API service directly and shows the result or error in an alert.
 * OnAppearing expects Content to still be the StackLayout the constructor set.
 */
using Core.ViewModels;
using Glad.Api.Models;
using Refit;
using Splat;
using Xamarin.Forms;
using Newtonsoft.Json;
using System;
using System.Linq;
using Core.Data;

namespace Core.Pages
{
    /// <summary>
    /// Debug screen: the constructor builds the Auth, Guest Home and My Stay buttons, and the search
    /// bar and list are added below them the first time the page appears.
    /// </summary>
    public class TestPage : BasePage
    {
        public TestPage() {
            Title = Resx.Strings.Favorites;

            var button = new ToolbarItem { Text = Resx.Strings.Logout };
            // Resolved against the page's binding context, so the toolbar item does nothing until
            // a context with MenuCommand is set.
            button.SetBinding(MenuItem.CommandProperty, "MenuCommand");
            ToolbarItems.Add(button);

            // Resolved once here and captured by the My Stay click handler below.
            var service = Locator.Current.GetService<IApiServiceClient>();

            var loginButton = new Button {
                Text = "Auth"
            };
            loginButton.SetBinding(Button.CommandProperty, "LoginCommand");

            var guestHomeButton = new Button { Text = "Guest Home" };
            guestHomeButton.SetBinding(Button.CommandProperty, "ViewCommand");
            // The path is handed to ViewCommand as its argument when the button is tapped.
            guestHomeButton.CommandParameter = "/views/guest/home";

            var myStayButton = new Button {
                Text = "My Stay",
                Style = GetStyle("SecondaryButtonStyle")
            };
            // Only ApiException is caught here; other exception types are not handled by this
            // handler.
            myStayButton.Clicked += async (sender, e) =>
            {
                try
                {
                    MyStay myStay = await service.MyStay();
                    // Json.NET serializes the whole response so every field shows as text in the
                    // alert.
                    await DisplayAlert("result", JsonConvert.SerializeObject(myStay), "OK");
                }
                catch (ApiException ex)
                {
                    await DisplayAlert("error", ex.ToString(), "OK");
                }
            };

            var stackLayout = new StackLayout { Children = { loginButton, guestHomeButton, myStayButton } };
            stackLayout.Padding = 0;
            Content = stackLayout;
        }

        protected override void OnAppearing() {
            base.OnAppearing();

            // OnAppearing runs each time the page comes back into view; the search bar and list
            // are added only the first time.
            var stackLayout = (Content as StackLayout);
            if (stackLayout.Children.OfType<SearchBar>().Any())
                return;

            var searchbar = new SearchBar {
                Placeholder = "Search",
                BackgroundColor = Theme.Current.LightBackgroundColor
            };

            // HasUnevenRows is false, so every row uses the fixed RowHeight of 72.
            var listView = new Views.ExtendedListView {
                ItemTemplate = new DataTemplate(typeof(Views.ImageListViewCell)),
                RowHeight = 72,
                VerticalOptions = LayoutOptions.Fill,
                HasUnevenRows = false,
                SeparatorVisibility = SeparatorVisibility.Default,
                SeparatorColor = Theme.Current.BorderColor,
                IsPullToRefreshEnabled = true,
                SeparatorIndent = 72,
                BackgroundColor = Color.White
            };
            listView.SetBinding(ListView.ItemsSourceProperty, "Items");
            // OneWayToSource: a tap updates SelectedItem, but setting SelectedItem in the view
            // model does not change the list's selection.
            listView.SetBinding(ListView.SelectedItemProperty, "SelectedItem", BindingMode.OneWayToSource);
            listView.SetBinding(ListView.RefreshCommandProperty, "RefreshCommand");
            listView.SetBinding(ListView.IsRefreshingProperty, "IsRefreshing");
            // Binding the header to "." makes it the binding context itself, so the template's
            // Filter.HasItems binding resolves against the same object as the list.
            listView.SetBinding(ListView.HeaderProperty, new Binding("."));
            // The picker sits in a padded layout that is hidden whenever Filter.HasItems is false.
            listView.HeaderTemplate = new DataTemplate(() => {
                var picker = new Views.FilterPicker();
                var headerLayout = new StackLayout() { Padding = 10 };
                headerLayout.SetBinding(StackLayout.IsVisibleProperty, "Filter.HasItems");
                headerLayout.Children.Add(picker);
                return headerLayout;
            });

            // Added after the buttons, so the search bar appears below them and the list below it;
            // nothing here binds the search text.
            stackLayout.Children.Add(searchbar);
            stackLayout.Children.Add(listView);
        }
    }
}
