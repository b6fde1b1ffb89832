/*
 * A circle-notch glyph that spins as a busy indicator. Changing IsRunning, in code or through a
 * binding, calls HandleIsRunning. That handler either shows the glyph and starts a repeating
 * rotation, or hides it and aborts the rotation. The shared animation name ties start and stop
 * together.
 */
using Xamarin.Forms;

namespace Core.Views
{
	public class Indicator:IconLabel
	{
		public Indicator(Color color)
		{
			FontFamily = IconLabel.FontAwesome;
			FontSize = 30;
			TextColor = color;
			Text = Core.FontAwesome.CircleONotch;
			HorizontalOptions = LayoutOptions.Center;
			VerticalOptions = LayoutOptions.Center;
		}


		public static readonly BindableProperty IsRunningProperty = 
			BindableProperty.Create("IsRunning", typeof(bool), typeof(Indicator), false, BindingMode.OneWay,null,HandleIsRunning);

		public bool IsRunning
		{
			get
			{
				return (bool)GetValue(IsRunningProperty);
			}
			set 
			{
				// Same-value sets are skipped, so nothing is raised for them.
				if (IsRunning == value)
					return;

				SetValue(IsRunningProperty, value);
				if (!value) {
					IsVisible = false;
				}	
				OnPropertyChanged("IsRunning");
			}
		}

		public void StartAnimation()
		{
			// The rotation repeats until StopAnimation aborts it, since repeat always returns true.
			this.IsVisible = true;

			var rotation = new Animation((d) => Rotation = d, 0, 360);
			// At a 16 ms rate, each 1000 ms turn runs in about 62 steps.
			rotation.Commit(this, "RotateRing1", length: 1000, rate: 16, easing: Easing.Linear, repeat: () => true);
		}


		public void StopAnimation()
		{
			this.IsVisible = false;
			this.AbortAnimation("RotateRing1");
		}

		public static void HandleIsRunning(BindableObject bindable, object oldValue, object newValue)
		{
			var view = bindable as Indicator;

			if ((bool)newValue)
			{
				view.StartAnimation();
			}
			else
			{
				view.StopAnimation();
			}
		}
	}
}
