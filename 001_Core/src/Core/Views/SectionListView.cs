/*
 * Builds a scrolling page of sections from a SectionListViewModel, with a bottom button view below
 * the scroll area. When the first section is a SectionViewImageView, it goes into a header that
 * sits behind the scroll view and receives its scroll events. The scrolled content is then pushed
 * down by the header's height. All other sections go into the white content stack, with separators
 * between them. Sections are added when the binding context changes.
 */
using System;
using Xamarin.Forms;
using Core.ViewModels;

namespace Core.Views
{
	public class SectionListView : BaseView
	{
		ExtendedScrollView scrollView;
		StackLayout outer;
		StackLayout content;
		StackLayout contentWrapper;
		StackLayout header;
		public SectionListView()
		{
			scrollView = new ExtendedScrollView {
				DisableBounce = true,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Padding = 0,
			};

			outer = new StackLayout {
				VerticalOptions = LayoutOptions.FillAndExpand,
				Padding = 0,
				Spacing = 0
			};
			header = new StackLayout {
				Padding = 0,
				Spacing = 0
			};

			contentWrapper = new StackLayout {
				Padding = 0,
				Spacing = 0
			};

			content = new StackLayout {
				BackgroundColor = Color.White,
				Padding = 0,
				Spacing = 0
			};
			contentWrapper.Children.Add(content);

			scrollView.Content = contentWrapper;

			var grid = new Grid {
				VerticalOptions = LayoutOptions.FillAndExpand,
				Padding = 0,
			};

			// Neither child is given a row or column, so both share one cell; the scroll view,
			// added later, draws over the header.
			grid.Children.Add (header);
			grid.Children.Add (scrollView);

			outer.Children.Add (grid);
			outer.Children.Add(new BottomButtonView(null, "Path"));

			Content = outer;
		}

		protected override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged ();
			var viewModel = (BindingContext as SectionListViewModel);
			if (viewModel != null && viewModel.Model != null && viewModel.Model.Sections != null) {
				for (int i = 0; i < viewModel.Model.Sections.Count; i++) {
					var section = viewModel.Model.Sections [i];
					var view = Core.Mvvm.ViewDescriptorFactory.CreateView (section, String.Empty, null);

					if (view is SectionViewImageView && i == 0) {
						scrollView.Scrolled += (view as SectionViewImageView).ScrollView_Scrolled;
						header.Children.Add (view);
						// With a HeightRequest of 200, the content starts 200 units down, leaving
						// the header visible until the user scrolls.
						contentWrapper.Padding = new Thickness (0, view.HeightRequest, 0, 0);
					}
					else {
						content.Children.Add (view);
						// This compares against the total count, so with a header image and three
						// sections, only one separator is added, after index 1.
						if (i + 1 != viewModel.Model.Sections.Count) {
							content.Children.Add (new SeparatorView ());
						}
					}
				}
			}
		}
	}
}
