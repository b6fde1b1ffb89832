using System.ComponentModel;
using Core.Views;
using Glad.Api.Models;
using Xamarin.Forms;

namespace Core.Pages
{
	/// <summary>
	/// The My Stay tabs: one navigation stack per tab of the view model's TabViewDescriptor, each
	/// starting at the view page of the tab's path.
	/// </summary>
	public class MyStayPage : TabbedPage
	{
		ViewModel viewModel;

		protected override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged ();
			if (viewModel != null) {
				viewModel.PropertyChanged -= ViewModel_PropertyChanged;
			}
			viewModel = BindingContext as ViewModel;
			if (viewModel != null) {
				viewModel.PropertyChanged += ViewModel_PropertyChanged;
			}
			BuildTabs ();
		}

		void ViewModel_PropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "ViewFragmentDescriptor") {
				BuildTabs ();
			}
		}

		void BuildTabs ()
		{
			Children.Clear ();
			var tabs = (viewModel?.ViewFragmentDescriptor as TabViewDescriptor)?.Tabs;
			if (tabs == null)
				return;
			foreach (var tab in tabs) {
				var page = new NavigationPage (new ViewPage (tab.Path, tab.Title)) { Title = tab.Title };
				if (tab.Icon.HasValue ()) {
					page.IconImageSource = new FontImageSource { Glyph = tab.Icon.ToIcon (), FontFamily = IconLabel.Icons };
				}
				Children.Add (page);
			}
		}
	}
}
