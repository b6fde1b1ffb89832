/*
 * A bottom bar that shows one equal-width button for each action in the binding context's
 * Model.BottomButtons, and collapses to zero height when there are none. The buttons are rebuilt
 * when the Buttons property changes and when the binding context changes. A semi-transparent
 * background strip sits under a grid of buttons in the same single 40-unit row. The grid's 0.5
 * column spacing and top padding leave thin gaps where the strip shows through. Each button gets
 * the command path passed to the constructor and the current ParentPath.
 */
using Core.ViewModels;
using System.Collections.Generic;
using Xamarin.Forms;
using Glad.Api.Models.Actions;

namespace Core.Views
{
    public class BottomButtonView : Grid
    {
        public static readonly BindableProperty ButtonsProperty = BindableProperty.Create(
            "Buttons", typeof(List<BaseAction>), typeof(BottomButtonView), null, BindingMode.OneWay, null, OnButtonsChanged);
        public static readonly BindableProperty ParentPathProperty = BindableProperty.Create(
            "ParentPath", typeof(string), typeof(BottomButtonView), null, BindingMode.OneWay, null);

        private StackLayout background;
        private Grid layout;
        string commandPath;
        public BottomButtonView(string commandPath = null, string parentPathBinding = null)
        {
            this.commandPath = commandPath;
            // The ParentPath binding is set only when a path is given; otherwise ParentPath keeps
            // its null default and each button receives null.
            if (parentPathBinding.HasValue())
            {
                this.SetBinding(ParentPathProperty, parentPathBinding);
            }
            // Resolves against whatever binding context arrives later; each change to that list
            // runs OnButtonsChanged and rebuilds the buttons.
            this.SetBinding(ButtonsProperty, "Model.BottomButtons");
            
            HeightRequest = 40.0;

            VerticalOptions = LayoutOptions.End;
            HorizontalOptions = LayoutOptions.FillAndExpand;
            Padding = 0.0;
            RowSpacing = 0.0;
            ColumnSpacing = 0.0;

            background = new StackLayout()
            {
                Padding = 0.0,
                Spacing = 0.0,
                Orientation = StackOrientation.Horizontal,
                HeightRequest = 40.0,
                BackgroundColor = Theme.Current.DarkBorderColor,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Opacity = 0.85
            };

            layout = new Grid()
            {
                Padding = new Thickness(0, 0.5, 0, 0),
                ColumnSpacing = 0.5,
                HeightRequest = 40.0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(40.0)
            });
            // Both children share the single row, and the layout is added last so its buttons draw
            // over the background strip.
            Children.Add(background);
            Children.Add(layout);
        }

        /// <summary>
        /// A new context can bring a new Model, so the buttons are rebuilt even when the bound list
        /// has not yet been reported as changed.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            BuildButtons();
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
        }

        public List<BaseAction> Buttons
        {
            get { return (List<BaseAction>)GetValue(ButtonsProperty); }
            set
            {
                // This is a reference comparison: assigning the same list instance again does
                // nothing, so adding to or removing from a list in place does not rebuild the
                // buttons.
                if (Buttons == value)
                {
                    return;
                }
                SetValue(ButtonsProperty, value);
                OnPropertyChanged("Buttons");
            }
        }
        public string ParentPath
        {
            get { return (string)GetValue(ParentPathProperty); }
            set
            {
                if (string.Equals(ParentPath, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                SetValue(ParentPathProperty, value);
                OnPropertyChanged("ParentPath");
            }
        }

        static void OnButtonsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (BottomButtonView)bindable;
            view.BuildButtons();
        }

        /// <summary>
        /// Children and columns are cleared first so that repeated calls, one per context or list
        /// change, never leave buttons from an earlier list.
        /// </summary>
        private void BuildButtons()
        {
            layout.Children.Clear();
            layout.ColumnDefinitions.Clear();
            if (Buttons != null && Buttons.Count > 0)
            {
                // An earlier context without actions may have collapsed the bar.
                HeightRequest = 40.0;
                BackgroundColor = Color.Default;
                // Each action gets one default column, and default columns share the width
                // equally; for example, three actions give three columns of a third each.
                for(int x = 0; x < Buttons.Count; x++)
                {
                    layout.ColumnDefinitions.Add(new ColumnDefinition());
                }

                for(int x = 0; x < Buttons.Count; x++)
                {
                    var action = Buttons[x];
                    // Action x is placed in row 0, column x, and its title is shown in upper case.
                    var button = ViewExtensions.CreateActionButton(null, action.Title.ToUpper(), action, commandPath, ParentPath);
                    button.HorizontalOptions = LayoutOptions.FillAndExpand;
                    button.BackgroundColor = Theme.Current.BottomBarBackgroundColor;
                    button.BorderRadius = 0;
                    button.HeightRequest = 40.0;
                    layout.AddView(button, 0, x);
                }
            }
            else
            {
                // A null or empty list leaves the layout with no children and makes the bar take
                // no height.
                HeightRequest = 0;
                BackgroundColor = Color.Transparent;
            }
        }
    }
}
