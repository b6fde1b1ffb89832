/*
 * Builds the image-right card as a two-column grid with the title and HTML content on the left and
 * a 75-wide right column holding an image and an icon, whose visibility converters decide from
 * Model. A bottom row shows a separator and two action labels, and the whole row is hidden when
 * Model.HasActions is false. A caption-less primary action button is added last, over the title
 * and content, so taps there go to Model.PrimaryAction. CardViewImageRightViewCell wraps a new
 * card for use in a list.
 */
using Xamarin.Forms;
using Core.Views;

namespace Core.Views
{
	public class CardViewImageRight : BaseView
	{
		public CardViewImageRight()
		{
			var mainGrid = new Grid()
			{
				ColumnSpacing = 0,
				RowSpacing = 0,
				Padding = 0,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};

			mainGrid.ColumnDefinitions.Add(new ColumnDefinition());
			// The right column is 75 wide, matching the image's width request.
			mainGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = 75 });

			// Rows are 45 high for the title, automatic for the content and 41 for the actions.
			mainGrid.RowDefinitions.Add(new RowDefinition() { Height = 45 });
			mainGrid.RowDefinitions.Add(new RowDefinition());
			mainGrid.RowDefinitions.Add(new RowDefinition() { Height = 41 });

			var image = new RemoteImage() { WidthRequest = 75, HeightRequest = 115, Placeholder="placeholder_75.png", Aspect = Aspect.AspectFill, ShowBlur = true };

			image.SetBinding(RemoteImage.UrlProperty, "Model.Image");
			image.SetBinding(RemoteImage.IsVisibleProperty,"Model", converter: new Core.Converters.ShowImageOrIconConverter(typeof(Glad.Api.Models.CardViewImageRightFragmentDescriptor),typeof(Image)));

			var imageContainer = new ContentView(){Padding = new Thickness(10, 10),Content =image};

			mainGrid.AddView(imageContainer, 0, 1, 0, 2);

			var icon = ViewExtensions.CreateIconLabel(Theme.Current.IconColor, IconLabel.Icons, null,"Model.Icon", null,30);

			icon.VerticalOptions = LayoutOptions.Start;
			icon.HorizontalOptions = LayoutOptions.End;

			icon.SetBinding(Label.IsVisibleProperty,"Model", converter: new Core.Converters.ShowImageOrIconConverter(typeof(Glad.Api.Models.CardViewImageRightFragmentDescriptor),typeof(Label)));

			var iconContainer = new ContentView(){Padding = new Thickness(10, 10),Content =icon};
		

			// The icon is placed exactly like the image, so both occupy the same area and only the
			// converters keep one of them visible.
			mainGrid.AddView(iconContainer, 0, 1, 0, 2);

			var title = ViewExtensions.CreateLabel(null, "Model.Title", "TitleTextStyle");
			title.VerticalOptions = LayoutOptions.Center;

			var titleContainer = new ContentView(){Padding = new Thickness(10, 10, 10, 5),Content = title};

			mainGrid.AddView(titleContainer, 0, 0);

			var content = ViewExtensions.CreateHtmlLabel(null, "Model.Content", "HtmlTextStyle");
			content.FontSize = 15;
			content.SetBinding (HtmlLabel.HeightRequestProperty, new Binding ("Model.ContentHeight", converter: new Core.Converters.HeightValueConverter ()));
			var contentContainer = new ContentView(){Padding = new Thickness(10, 0, 10, 10),Content = content};

			mainGrid.AddView(contentContainer, 1, 0);

			var bottomRow = new Grid () 
			{
				HeightRequest = 40,
				MinimumHeightRequest = 40,
				Padding = 0,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};

			// Binding visibility on the whole row hides the separator together with the actions.
			bottomRow.SetBinding (Grid.IsVisibleProperty, "Model.HasActions");


			// The separator is added before the action stack, so the labels draw on top of it.
			bottomRow.Children.Add(new SeparatorView ());



			var actionStack = new StackLayout()
			{
				Orientation = StackOrientation.Horizontal,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(10,0,0,0),
				Spacing = 20,
				HeightRequest = 40,
				MinimumHeightRequest = 40,
			};



			var action1 = ViewExtensions.CreateActionLabel("Model.Action1");
			var action2 = ViewExtensions.CreateActionLabel("Model.Action2");

			actionStack.Children.Add(action1);
			actionStack.Children.Add(action2);


			bottomRow.Children.Add(actionStack);

			mainGrid.AddView(bottomRow,2, 0,2, 0);

			var primaryActionButton = ViewExtensions.CreateActionButton("Model.PrimaryAction");

			// Clearing the text leaves the button without a caption over the card contents.
			primaryActionButton.Text = string.Empty;
			primaryActionButton.Opacity = 1;

			// Added after every other child, the button sits on top of the title and content and
			// receives taps there.
			mainGrid.AddView(primaryActionButton,0,0,2,2);


			this.Padding = new Thickness(10, 3,10, 3);				

			this.Content = new CardContentView () { Content = mainGrid };

		}

		protected override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged ();
		}

	}

	public class CardViewImageRightViewCell : ViewCell
	{
		public CardViewImageRightViewCell()
		{
			// Each cell creates its own card, whose bindings then resolve against the cell's
			// binding context.
			this.View = new CardViewImageRight ();
		}
	}


}
