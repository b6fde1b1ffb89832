/*
 * Shows a WalkthroughViewModel's CurrentPage as an image, a title, an HTML body and a start button
 * in one stack. Left and right swipes anywhere on the stack step CurrentPage through the model's
 * page list. The image expands into whatever space the text and button leave.
 */
using Core.ViewModels;
using Xamarin.Forms;

namespace Core.Views
{
	/// <summary>
	/// The walkthrough's current page (image, title, body); swipe between pages, Start to finish.
	/// </summary>
	public class WalkthroughView : BaseView
	{
		public WalkthroughView ()
		{
			var image = new RemoteImage {
				Aspect = Aspect.AspectFit,
				VerticalOptions = LayoutOptions.FillAndExpand,
			};
			image.SetBinding (RemoteImage.UrlProperty, "CurrentPage.Media");

			var title = ViewExtensions.CreateLabel (null, "CurrentPage.Title", "TitleTextStyle");
			title.HorizontalTextAlignment = TextAlignment.Center;

			var body = ViewExtensions.CreateHtmlLabel (null, "CurrentPage.Body", "HtmlTextStyle");
			body.HorizontalTextAlignment = TextAlignment.Center;

			var start = new Button { Text = "Get Started" };
			start.SetBinding (Button.CommandProperty, "StartCommand");

			var layout = new StackLayout {
				Padding = 20,
				Spacing = 15,
				Children = { image, title, body, start },
			};
			var next = new SwipeGestureRecognizer { Direction = SwipeDirection.Left };
			next.Swiped += (sender, e) => Move (1);
			var previous = new SwipeGestureRecognizer { Direction = SwipeDirection.Right };
			previous.Swiped += (sender, e) => Move (-1);
			layout.GestureRecognizers.Add (next);
			layout.GestureRecognizers.Add (previous);
			Content = layout;
		}

		void Move (int step)
		{
			var vm = BindingContext as WalkthroughViewModel;
			var pages = vm?.Model?.Pages;
			if (pages == null)
				return;
			// A CurrentPage that is not in the list gives IndexOf -1, so a forward swipe lands on
			// the first page and a back swipe does nothing. A step past either end is ignored.
			var index = pages.IndexOf (vm.CurrentPage) + step;
			if (index >= 0 && index < pages.Count) {
				vm.CurrentPage = pages [index];
			}
		}
	}
}
