/*
 * Builds the app's labels, action links and buttons, activity indicators and grid rows, and binds
 * each to the view's BindingContext. Plain labels go through Setup, which applies a dynamic style
 * and then either a binding or fixed text. Each action control is made by two methods together.
 * BindAction makes the action the command parameter and sets text and visibility from it.
 * CreateActionCommand makes a command that passes that action to ActionHandler with the view's
 * current view model. The grid helpers add rows, columns and children, with optional spans.
 */
using Core.Helpers;
using Glad.Api.Models.Actions;
using Xamarin.Forms;

namespace Core.Views
{
	/// <summary>
	/// Builders for the labels, buttons and grid cells the views are made of. Spans of 0 mean no span.
	/// </summary>
	public static class ViewExtensions
	{
		public static Label CreateLabel (string text = null, string textBinding = null, string styleKey = null, IValueConverter converter = null)
		{
			return Setup (new Label (), text, textBinding, styleKey, converter);
		}

		public static HtmlLabel CreateHtmlLabel (string text = null, string textBinding = null, string styleKey = null)
		{
			return Setup (new HtmlLabel (), text, textBinding, styleKey, null);
		}

		public static IconLabel CreateIconLabel (Color color, string fontFamily = IconLabel.Icons, string icon = null, string iconBinding = null, IValueConverter converter = null, double fontSize = 20)
		{
			// The converter only applies to a bound icon; a fixed icon string is shown as given.
			return Setup (new IconLabel { FontFamily = fontFamily, TextColor = color, FontSize = fontSize }, icon, iconBinding, null, converter ?? new IconConverter ());
		}

		static T Setup<T> (T label, string text, string textBinding, string styleKey, IValueConverter converter) where T : Label
		{
			// The style is applied as a dynamic resource, so the label picks it up again if the
			// resource under that key is replaced.
			if (styleKey.HasValue ()) {
				label.SetDynamicResource (VisualElement.StyleProperty, styleKey);
			}
			// A binding wins over fixed text: when both are given, the text is ignored, and the
			// converter is used only on this branch.
			if (textBinding.HasValue ()) {
				label.SetBinding (Label.TextProperty, textBinding, converter: converter);
			} else {
				label.Text = text;
			}
			return label;
		}

		/// <summary>
		/// A link showing the action's title; hidden while the bound action is null.
		/// </summary>
		public static Label CreateActionLabel (string actionBinding, BaseAction action = null, string commandPath = null, string parentPath = null)
		{
			var label = new Label {
				TextColor = Theme.Current.IconColor,
				FontAttributes = FontAttributes.Bold,
				VerticalOptions = LayoutOptions.Center,
			};
			// The tap's CommandParameter carries the action, and the command reads it back when
			// the label is tapped.
			var tap = new TapGestureRecognizer { Command = CreateActionCommand (label, commandPath, parentPath) };
			BindAction (label, Label.TextProperty, tap, TapGestureRecognizer.CommandParameterProperty, actionBinding, action, null);
			label.GestureRecognizers.Add (tap);
			return label;
		}

		public static Button CreateActionButton (string actionBinding, string text = null, BaseAction action = null, string commandPath = null, string parentPath = null)
		{
			var button = new Button ();
			button.Command = CreateActionCommand (button, commandPath, parentPath);
			BindAction (button, Button.TextProperty, button, Button.CommandParameterProperty, actionBinding, action, text);
			return button;
		}

		static void BindAction (View view, BindableProperty textProperty, BindableObject target, BindableProperty parameterProperty, string actionBinding, BaseAction action, string text)
		{
			// With a binding path, the bound action becomes the command parameter and visibility
			// follows it through HasValueConverter. The text follows the action's Title unless
			// fixed text was given.
			if (actionBinding.HasValue ()) {
				target.SetBinding (parameterProperty, actionBinding);
				view.SetBinding (VisualElement.IsVisibleProperty, actionBinding, converter: new HasValueConverter ());
				if (text == null) {
					view.SetBinding (textProperty, actionBinding + ".Title");
				}
			} else {
				target.SetValue (parameterProperty, action);
			}
			// Fixed text wins. Without a binding, the text falls back to the given action's Title,
			// so with neither text nor action it is set to null.
			if (text != null || !actionBinding.HasValue ()) {
				view.SetValue (textProperty, text ?? action?.Title);
			}
		}

		static Command CreateActionCommand (View view, string commandPath, string parentPath)
		{
			return new Command (async (p) => {
				var action = p as BaseAction;
				// A parameter that is not a BaseAction, including null, is ignored. The view model
				// is read at tap time, so the current BindingContext is used.
				if (action != null) {
					await ActionHandler.HandleAction (action, view.BindingContext as ViewModel, commandPath, parentPath);
				}
			});
		}

		public static ActivityIndicator CreateActivityIndicator (string isRunningBinding)
		{
			var indicator = new ExtendedActivityIndicator {
				Color = Theme.Current.IconColor,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
			};
			indicator.SetBinding (ActivityIndicator.IsRunningProperty, isRunningBinding);
			return indicator;
		}

		public static Label CreateDisclosure ()
		{
			var label = CreateIconLabel (Color.Gray, IconLabel.FontAwesome, FontAwesome.ChevronRight, fontSize: 14);
			label.HorizontalOptions = LayoutOptions.End;
			label.VerticalOptions = LayoutOptions.Center;
			return label;
		}

		public static void AddView (this Grid grid, View view, int row, int column, int columnSpan = 0, int rowSpan = 0)
		{
			// Children.Add takes the column before the row, the reverse of this method's
			// parameters. A span of 0 or less leaves Grid's default span of 1.
			grid.Children.Add (view, column, row);
			if (columnSpan > 0) {
				Grid.SetColumnSpan (view, columnSpan);
			}
			if (rowSpan > 0) {
				Grid.SetRowSpan (view, rowSpan);
			}
		}

		/// <summary>
		/// A height or width of 0 gives a star-sized row or column.
		/// </summary>
		public static void AddRow (this Grid grid, double height = 0)
		{
			// For example, AddRow(44) gives a fixed 44-unit row, while AddRow() or a negative
			// height gives one star share of the leftover space.
			grid.RowDefinitions.Add (new RowDefinition { Height = height > 0 ? new GridLength (height) : GridLength.Star });
		}

		public static void AddColumn (this Grid grid, double width = 0)
		{
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = width > 0 ? new GridLength (width) : GridLength.Star });
		}

		public static void SetTapCommand (this View view, string commandPath)
		{
			var tap = new TapGestureRecognizer ();
			// The command is bound by path, so it resolves against the view's BindingContext and
			// follows changes to it.
			tap.SetBinding (TapGestureRecognizer.CommandProperty, commandPath);
			view.GestureRecognizers.Add (tap);
		}

		public static void SetHorizontalOptions (this View view, LayoutOptions options)
		{
			view.HorizontalOptions = options;
		}
	}
}
