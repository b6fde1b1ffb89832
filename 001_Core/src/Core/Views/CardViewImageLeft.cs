/*
 * Lays out a fixed-height card with an image and icon on the left and a title, content and two
 * action labels on the right, all bound to the binding context's Model properties and wrapped in a
 * CardContentView.
 */
using Glad.Api.Models;
using Xamarin.Forms;

namespace Core.Views
{
    public class CardViewImageLeft : BaseView
    {
        public CardViewImageLeft()
        {

            // 115 is the sum of the three row heights, 35 + 40 + 40, which also matches the image
            // height.
            HeightRequest = 115;

            var g = new Grid
            {
                ColumnSpacing = 15,
                RowSpacing = 0,
                Padding = 0
            };

            // The image column is fixed at 75 units and the second column takes the rest of the
            // width.
            g.ColumnDefinitions.Add(new ColumnDefinition { Width = 75 });
            g.ColumnDefinitions.Add(new ColumnDefinition());

            g.RowDefinitions.Add(new RowDefinition { Height = 35 });
            g.RowDefinitions.Add(new RowDefinition { Height = 40 });
            g.RowDefinitions.Add(new RowDefinition { Height = 40 });

            var image = new RemoteImage
            {
                WidthRequest = 75,
                HeightRequest = 115,
                Placeholder = "placeholder_75.png",
                Aspect = Aspect.AspectFill,
                ShowBlur = true
            };
            image.SetBinding(RemoteImage.UrlProperty, "Model.Image");
            g.AddView(image, 0, 0, 0, 3);

            var icon = ViewExtensions.CreateIconLabel(Color.White, iconBinding: "Model.Icon", fontSize: 40);
            icon.VerticalOptions = LayoutOptions.Center;
            icon.HorizontalOptions = LayoutOptions.Center;
            // Added after the image into the same cell, so the icon draws on top of the image and
            // is centered on it.
            g.AddView(icon, 0, 0, 0, 3);


            var title = ViewExtensions.CreateLabel(textBinding: "Model.Title", styleKey: "TitleTextStyle");
            title.VerticalOptions = LayoutOptions.Center;
            g.AddView(title, 0, 1);

            var content = ViewExtensions.CreateLabel(textBinding: "Model.Content");
            content.FontSize = 12;
            // CenterAndExpand lets the content label take spare space in its cell while staying
            // vertically centered.
            content.VerticalOptions = LayoutOptions.CenterAndExpand;
			g.AddView(content, 1, 1);

            // Actions sit at the bottom of their row, 20 apart and indented 10 from the left.
            var actionContainer = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.End,
                Spacing = 20,
                Padding = new Thickness(10, 0, 0, 0)
            };

            var action1 = ViewExtensions.CreateActionLabel("Model.Action1");
            var action2 = ViewExtensions.CreateActionLabel("Model.Action2");

            actionContainer.Children.Add(action1);
            actionContainer.Children.Add(action2);
            g.AddView(actionContainer, 2, 1);

            // The view's own padding, 10 at the sides and 3 above and below, lies outside the
            // framed card.
            Padding = new Thickness(10, 3, 10, 3);
            Content = new CardContentView
            {
                Content = g
            };

        }


    }
}
