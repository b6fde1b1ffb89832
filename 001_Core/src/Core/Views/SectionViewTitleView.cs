/*
 * Stacks three labels bound to Model.Title, Model.SubTitle and Model.Content with padding 10. The
 * last label renders its text as HTML.
 */
using Xamarin.Forms;
using Core.ViewModels;

namespace Core.Views
{
	/// <summary>
	/// Section view used to display a title and subtitile
	/// </summary>
	public class SectionViewTitleView : BaseView
    {
        public SectionViewTitleView()
		{
			var outer = new StackLayout()
			{
				Padding = 10,
			};

			outer.Children.Add(ViewExtensions.CreateLabel(null, "Model.Title", "TitleTextStyle"));
			outer.Children.Add(ViewExtensions.CreateLabel(null, "Model.SubTitle", "SmallTextStyle"));
			outer.Children.Add(ViewExtensions.CreateHtmlLabel(null, "Model.Content", "HtmlTextStyle"));

			Content = outer;
		}
	}
}
