/*
 * Shows an address as one label bound to the descriptor's Renderer text.
 */
using Xamarin.Forms;
using Core.ViewModels;

namespace Core.Views
{
	public class SectionViewAddressView : BaseView
    {
		public SectionViewAddressView()
		{
			var finalLabel = new Label();
			finalLabel.SetBinding(Label.TextProperty, "Model.Renderer");

			Content = finalLabel;
		}
    }
}
