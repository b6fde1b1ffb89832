/*
 * Shows one review as a padded vertical stack of a star rating from Model.Stars, then Model.Guest,
 * Model.Title and Model.Content. Each part is bound by path to the view model's descriptor.
 */
using Xamarin.Forms;
using Core.ViewModels;

namespace Core.Views
{
	public class SectionViewReviewView : BaseView
    {
		public SectionViewReviewView()
		{
			var outer = new StackLayout()
			{
				Padding = 10,
			};

			outer.Children.Add(new StarLabel("Model.Stars"));
			outer.Children.Add(ViewExtensions.CreateLabel(null, "Model.Guest", "SmallGrayTextStyle"));
			outer.Children.Add(ViewExtensions.CreateLabel(null, "Model.Title", "TitleTextStyle"));
			outer.Children.Add(ViewExtensions.CreateLabel(null, "Model.Content"));
			Content = outer;
		}
    }
}
