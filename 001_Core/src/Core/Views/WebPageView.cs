/*
 * Keeps a WebView's source in step with a WebViewModel. On each binding-context change it moves
 * its PropertyChanged handler to the new view model and reloads, and it reloads again when Url or
 * ViewFragmentDescriptor changes.
 */
using System.ComponentModel;
using Core.ViewModels;
using Xamarin.Forms;

namespace Core.Views
{
	/// <summary>
	/// A web view of the view model's Url, else of the descriptor's Html or Url.
	/// </summary>
	public class WebPageView : BaseView
	{
		WebView webView;
		WebViewModel viewModel;

		public WebPageView ()
		{
			webView = new WebView {
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
			};
			Content = webView;
		}

		protected override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged ();
			// Unsubscribing from the previous view model first stops an old model from still
			// driving this view.
			if (viewModel != null) {
				viewModel.PropertyChanged -= ViewModel_PropertyChanged;
			}
			viewModel = BindingContext as WebViewModel;
			if (viewModel != null) {
				viewModel.PropertyChanged += ViewModel_PropertyChanged;
			}
			UpdateSource ();
		}

		void ViewModel_PropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "Url" || e.PropertyName == "ViewFragmentDescriptor") {
				UpdateSource ();
			}
		}

		void UpdateSource ()
		{
			var model = viewModel?.Model;
			// When none of the three has a value, the previous Source stays.
			if (viewModel != null && viewModel.Url.HasValue ()) {
				webView.Source = viewModel.Url;
			} else if (model != null && model.Html.HasValue ()) {
				webView.Source = new HtmlWebViewSource { Html = model.Html };
			} else if (model != null && model.Url.HasValue ()) {
				webView.Source = model.Url;
			}
		}
	}
}
