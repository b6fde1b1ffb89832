/*
 * Lays out a text block as a one-row grid: HTML content bound to Model.Content sits in the first
 * column, and a disclosure indicator sits in a second column 20 wide. A tap anywhere on the grid
 * runs the view model's TapCommand, which opens the linked view when there is one.
 */
using Xamarin.Forms;
using Core.ViewModels;
using Core.Helpers;

namespace Core.Views
{
    public class SectionViewTextBlockView : BaseView
    {
		public SectionViewTextBlockView()
        {
            var outer = new Grid()
            {
                Padding = 10,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };

            outer.AddRow();
            outer.AddColumn();
            outer.AddColumn(20);

            outer.AddView(ViewExtensions.CreateHtmlLabel(null, "Model.Content", "HtmlTextStyle"), 0, 0);
            outer.AddView(ViewExtensions.CreateDisclosure(), 0, 1);

            Content = outer;

            var tapGestureRecognizer = new TapGestureRecognizer();
            // The recognizer's command is bound, not assigned, so it resolves against whatever
            // binding context the view receives.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "TapCommand");

            outer.GestureRecognizers.Add(tapGestureRecognizer);
        }
    }
}
