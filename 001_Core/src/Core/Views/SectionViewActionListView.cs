/*
 * Lists actions as stacked SimpleListItemView rows. Each row gets a tap recognizer that runs the
 * command bound from the view model's ItemCommand, with that row's action as the parameter.
 */
using Xamarin.Forms;
using Core.ViewModels;
using Glad.Api.Models;

namespace Core.Views
{
	public class SectionViewActionListView : BaseView
    {
		public static readonly BindableProperty ItemSelectedCommandProperty =
			BindableProperty.Create("ItemSelectedCommand", typeof(Command), typeof(SectionViewListSectionView),
			null, BindingMode.OneWay);

		public Command ItemSelectedCommand
		{
			get { return (Command)GetValue(ItemSelectedCommandProperty); }
			set
			{
				// Returning early on an equal value avoids a redundant change notification.
				if (ItemSelectedCommand == value)
					return;
				SetValue(ItemSelectedCommandProperty, value);
				OnPropertyChanged();
			}
		}

		public SectionViewActionListView()
		{
			var outer = new StackLayout()
			{
				Padding = new Thickness(0),
				Spacing = 2,
				VerticalOptions = LayoutOptions.StartAndExpand,
			};

			// Binding ItemSelectedCommand in the constructor lets it pick up ItemCommand from
			// whatever context is set later.
			this.SetBinding(ItemSelectedCommandProperty, "ItemCommand");
			Padding = 0;
			Content = outer;
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			var vm = this.BindingContext as SectionViewActionListViewModel;
			var outer = this.Content as StackLayout;

			// This needs a SectionViewActionListViewModel context with a non-null Model and
			// Actions. New rows are added after any rows already in the stack.
			for (int i=0; i<vm.Model.Actions.Count; i++)
			{
				var action = vm.Model.Actions[i];

				var view = new SimpleListItemView(action);
				// The command is read at this point, so a later change to ItemSelectedCommand does
				// not reach rows that already exist.
				view.GestureRecognizers.Add(new TapGestureRecognizer()
				{
					Command = this.ItemSelectedCommand,
					CommandParameter = action,
				});

				outer.Children.Add(view);
			}
		}
	}
}
