/*
 * Renders a titled list section: a title bar bound to Model.SectionTitle sits above an inner
 * stack. The inner stack gets one SimpleListItemView per item when the binding context is set.
 * ItemSelectedCommand is bound from the view model's ItemCommand and given to each row's tap
 * recognizer with the item as the parameter, so a tap reaches ExecuteItemCommand with a ListItem.
 */
using Xamarin.Forms;
using Core.ViewModels;
using Glad.Api.Models;

namespace Core.Views
{
	public class SectionViewListSectionView : BaseView
    {
		public static readonly BindableProperty ItemSelectedCommandProperty =
			BindableProperty.Create("ItemSelectedCommand", typeof(Command), typeof(SectionViewListSectionView),
			null, BindingMode.OneWay);
		
		public Command ItemSelectedCommand
		{
			get { return (Command)GetValue(ItemSelectedCommandProperty); }
			set
			{
				if (ItemSelectedCommand == value)
					return;
				SetValue(ItemSelectedCommandProperty, value);
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// outer holds the title bar and inner; only inner receives item rows.
		/// </summary>
		StackLayout outer, inner;

		public SectionViewListSectionView()
		{
			outer = new StackLayout()
			{
				Padding = 0,
				Spacing = 2,
				VerticalOptions = LayoutOptions.FillAndExpand,
			};

			inner = new StackLayout()
			{
				Padding = new Thickness(0, 0, 0, 10),
				Spacing = 2,
				VerticalOptions = LayoutOptions.FillAndExpand,
			};

			var label = ViewExtensions.CreateLabel(null, "Model.SectionTitle", "SectionTitleStyle");
			label.VerticalOptions = LayoutOptions.Center;

			var titleBar = new StackLayout()
			{
				Padding = 10,
				Spacing = 10,
				Orientation = StackOrientation.Horizontal,
			};
			titleBar.Children.Add(label);

			outer.Children.Add(titleBar);
			outer.Children.Add(inner);

			// ItemCommand resolves against the binding context, so the property holds the view
			// model's command once a context is set.
			this.SetBinding(SectionViewListSectionView.ItemSelectedCommandProperty, "ItemCommand");

			Content = outer;
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// This needs a SectionViewListSectionViewModel context with a non-null Model and
			// Items. Rows are added to inner after any rows already there.
			var vm = BindingContext as SectionViewListSectionViewModel;

			foreach (var item in vm.Model.Items)
			{
				var view = new SimpleListItemView(item);
				// Each recognizer keeps the command value read here, with the item as the
				// parameter that ExecuteItemCommand casts to ListItem.
				view.GestureRecognizers.Add(new TapGestureRecognizer()
				{
					Command = this.ItemSelectedCommand,
					CommandParameter = item,
				});

				inner.Children.Add(view);
			}
		}
	}
}
