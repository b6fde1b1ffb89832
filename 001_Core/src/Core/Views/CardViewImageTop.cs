/*
 * Builds a card 200 high with an image filling it and a translucent black strip over its lower
 * part. The strip holds the title, the content and the first action label, all bound to Model. The
 * whole grid carries a tap bound to PrimaryActionCommand, so tapping the card runs the view
 * model's primary action. The result is wrapped in a CardContentView.
 */
using Glad.Api.Models;
using Xamarin.Forms;

namespace Core.Views
{
    public class CardViewImageTop : BaseView
    {
        public CardViewImageTop()
        {

            var g = new Grid
            {
                Padding = 0,
                HeightRequest = 200,
                MinimumHeightRequest = 200,
                RowSpacing = 0,
                ColumnSpacing = 0
            };

            // The star row takes whatever is left after the fixed 90-unit strip row; with a 200
            // height and no spacing or padding, that is 110.
            g.RowDefinitions.Add(new RowDefinition());
            g.RowDefinitions.Add(new RowDefinition { Height = 90 });

            // The image, strip and labels are input-transparent so they do not take the taps meant
            // for the grid's tap command.
            var image = new RemoteImage
            {
                HeightRequest = 200,
                Aspect = Aspect.AspectFill,
                Placeholder = "placholder_large.png",
                BackgroundColor = Theme.Current.LightBackgroundColor,
                IsRounded = false,
                CornerRadius = 2,
                InputTransparent = true
            };
            image.SetBinding(RemoteImage.UrlProperty, "Model.Image");

            var textContainer = new StackLayout
            {
                BackgroundColor = Color.Black.MultiplyAlpha(0.6),
                Padding = new Thickness(10, 5, 10, 5),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 90,
                MinimumHeightRequest = 90,
                InputTransparent = true,
                Spacing = 4
            };

            var title = ViewExtensions.CreateLabel(textBinding: "Model.Title");
            // Tail truncation keeps the title to one line ending in an ellipsis, so the title does
            // not grow past the 90-unit strip; the content label does the same.
            title.LineBreakMode = LineBreakMode.TailTruncation;
            title.InputTransparent = true;
            title.FontSize = 16;
            title.FontAttributes = FontAttributes.Bold;
            title.TextColor = Color.White;
            title.VerticalOptions = LayoutOptions.Start;

            var content = ViewExtensions.CreateLabel(textBinding: "Model.Content");
            content.LineBreakMode = LineBreakMode.TailTruncation;
            content.InputTransparent = true;
            content.FontSize = 15;
            content.TextColor = Color.White;
            content.VerticalOptions = LayoutOptions.Start;

            var action = ViewExtensions.CreateActionLabel("Model.Action1");
            action.TextColor = Color.White;
            action.HorizontalOptions = LayoutOptions.Start;
            action.VerticalOptions = LayoutOptions.End;

            textContainer.Children.Add(title);
            textContainer.Children.Add(content);
            textContainer.Children.Add(action);

            // The command name is resolved against the binding context, so the view model must
            // expose PrimaryActionCommand.
            g.SetTapCommand("PrimaryActionCommand");
            g.AddView(image, 0, 0, 0, 2);
            g.AddView(textContainer, 1, 0);

            // The outer padding of 10 at the sides and 3 above and below sits outside the framed
            // card.
            Padding = new Thickness(10, 3, 10, 3);
            Content = new CardContentView
            {
                Content = g
            };

        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

        }
    }
}
