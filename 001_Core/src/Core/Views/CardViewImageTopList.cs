/*
 * Builds a list card as one vertical stack wrapped in a CardContentView. From top to bottom the
 * stack holds a header with the descriptor's title, a repeater of rows bound to the view model's
 * Items, a separator, and a footer with one action button. The footer shows only when
 * Model.Action1 is set. Row taps go to the view model's ItemCommand, and each row shows the item's
 * title with a disclosure marker.
 */
using Glad.Api.Models;
using Xamarin.Forms;

namespace Core.Views
{
    public class CardViewImageTopList : BaseView
    {
        StackLayout layout;

        public CardViewImageTopList()
        {
            layout = new StackLayout
            {
                Padding = new Thickness(0, 0, 0, 0),
                Spacing = 0,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            var header = new Grid
            {
                HeightRequest = 50,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(10, 0, 0, 0)
            };

            header.RowDefinitions.Add(new RowDefinition());
            header.ColumnDefinitions.Add(new ColumnDefinition());

            var title = ViewExtensions.CreateLabel(textBinding: "Model.Title", styleKey: "TitleTextStyle");
            title.VerticalOptions = LayoutOptions.CenterAndExpand;
            header.AddView(title, 0, 0);
            layout.Children.Add(header);

            var repeater = new RepeaterView<ListItem>
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            repeater.SetBinding(RepeaterView<ListItem>.ItemsSourceProperty, "Items");
            // The template is a factory, so every item gets its own freshly built row from
            // CreateRow.
            repeater.ItemTemplate = new DataTemplate(() => { return CreateRow(); });
            // Item clicks are routed to ItemCommand; in CardViewImageTopListModel that command
            // opens the tapped item's page.
            repeater.SetBinding(RepeaterView<ListItem>.ItemClickCommandProperty, "ItemCommand");
            layout.Children.Add(repeater);

            layout.Children.Add(new SeparatorView());

            // Device.OnPlatform gives a left padding of 10 on iOS and 0 on Android and Windows
            // Phone.
            var actionContainer = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(Device.OnPlatform<int>(10, 0, 0), 0),
                Spacing = 20,
                HeightRequest = 40,
                MinimumHeightRequest = 40
            };
            // HasValueConverter turns a null Action1 into false, so cards without an action drop
            // the 40-unit footer entirely.
            actionContainer.SetBinding(VisualElement.IsVisibleProperty, "Model.Action1", converter: new HasValueConverter());

            var action1 = ViewExtensions.CreateActionButton("Model.Action1");

            actionContainer.Children.Add(action1);

            layout.Children.Add(actionContainer);

            Padding = new Thickness(10, 3, 10, 3);
            Content = new CardContentView
            {
                Content = layout
            };


        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
        }


        /// <summary>
        /// Builds one 44-high row whose bindings are relative to the row's own binding context
        /// rather than to Model.
        /// </summary>
        View CreateRow()
        {
            var g = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(10, 0, 10, 0),
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 44
            };

            g.RowDefinitions.Add(new RowDefinition());
            g.ColumnDefinitions.Add(new ColumnDefinition());
            // A fixed 20-unit column for the disclosure marker, with the title taking the
            // remaining width.
            g.ColumnDefinitions.Add(new ColumnDefinition { Width = 20 });
            var title = ViewExtensions.CreateLabel(textBinding: "Title");
            title.VerticalOptions = LayoutOptions.Center;
            title.HorizontalOptions = LayoutOptions.FillAndExpand;

            g.AddView(title, 0, 0);
            g.AddView(ViewExtensions.CreateDisclosure(), 0, 1);
            return g;
        }
    }
}
