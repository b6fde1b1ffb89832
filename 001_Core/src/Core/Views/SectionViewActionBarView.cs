/*
 * Renders a horizontally scrolling footer of action buttons, each an icon above a caption. The row
 * is rebuilt from the action bar view model each time the binding context changes. Every
 * ActionDetail gets its own 90-wide column whose binding context is that action, so one shared tap
 * handler can tell which action was tapped. A tap passes the action's DeviceAction and the view's
 * own view model to ActionHandler.HandleAction.
 */
using Core.ViewModels;
using Core.Helpers;
using Glad.Api.Models;
using System;
using Xamarin.Forms;

namespace Core.Views
{
    /// <summary>
    /// Display a footer with icons to click
    /// </summary>
    public class SectionViewActionBarView : BaseView
    {
		ScrollView scrollView;
		public SectionViewActionBarView()
		{
			scrollView = new ScrollView
			{
				Orientation = ScrollOrientation.Horizontal,
				Padding = 10,
			};

			Content = scrollView;
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// With a context of any other type, the previous content stays in place.
			var vm = BindingContext as SectionViewActionBarViewModel;
			if (vm != null)
			{
				var inner = new StackLayout()
				{
					Orientation = StackOrientation.Horizontal,
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					Padding = 0,
					Spacing = 30,
				};
				// When Actions is null, the scroll view keeps whatever content it already had.
				if (vm.Model.Actions != null)
				{
					foreach (var action in vm.Model.Actions)
					{
						// ActionTapped reads this BindingContext back to find the tapped action.
						var outer = new StackLayout()
						{
							HorizontalOptions = LayoutOptions.Center,
							VerticalOptions = LayoutOptions.Start,
							BindingContext = action,
							WidthRequest = 90,
						};

						TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
						tapGestureRecognizer.Tapped += ActionTapped;
						outer.GestureRecognizers.Add(tapGestureRecognizer);

						// The action's Icon value is mapped through ToIcon to a glyph in the icon
						// font, drawn at size 40.
						var icon = ViewExtensions.CreateIconLabel(Theme.Current.IconColor, IconLabel.Icons, action.Icon.ToIcon(), 
							fontSize: 40);
						icon.HorizontalOptions = LayoutOptions.Center;
						icon.VerticalOptions = LayoutOptions.Center;

						var text = ViewExtensions.CreateLabel(action.Title);
						text.FontSize = 14;
						text.HorizontalTextAlignment = TextAlignment.Center;
						text.HorizontalOptions = LayoutOptions.Center;
						text.VerticalOptions = LayoutOptions.Center;

						outer.Children.Add(icon);
						outer.Children.Add(text);

						inner.Children.Add(outer);
					}
					// Assigning the new stack replaces any row built for an earlier context.
					scrollView.Content = inner;
				}
			}
		}

		async void ActionTapped(object sender, EventArgs e)
		{
			var stack = sender as StackLayout;
			var actionDetail = stack.BindingContext as ActionDetail;
			var action = actionDetail.DeviceAction;
			// The view's own binding context, not the column's, is handed on as the view model.
			var viewModel = this.BindingContext as ViewModel;
			await ActionHandler.HandleAction(action, viewModel);
		}
	}
}
