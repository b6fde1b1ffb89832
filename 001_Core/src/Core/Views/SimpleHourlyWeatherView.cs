/*
 * Stacks one forecast hour as time, icon and temperature, centred and white. The icon and
 * temperature are bound to the hour. The time label is set by hand each time the binding context
 * changes.
 */
using System;
using Glad.Api.Models;
using Xamarin.Forms;

namespace Core.Views
{
	/// <summary>
	/// One hour of the forecast: the hour, its icon and temperature, in white.
	/// </summary>
	public class SimpleHourlyWeatherView : StackLayout
	{
		Label time;

		public SimpleHourlyWeatherView ()
		{
			Padding = new Thickness (8, 5);
			Spacing = 4;

			time = new Label { TextColor = Color.White, FontSize = 14, HorizontalOptions = LayoutOptions.Center };

			var icon = ViewExtensions.CreateIconLabel (Color.White, iconBinding: "Icon", fontSize: 30);
			icon.HorizontalOptions = LayoutOptions.Center;

			var temperature = ViewExtensions.CreateLabel (null, "Temperature", null, new NumberConverter (false, true, 0));
			temperature.TextColor = Color.White;
			temperature.HorizontalOptions = LayoutOptions.Center;

			Children.Add (time);
			Children.Add (icon);
			Children.Add (temperature);
		}

		protected override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged ();
			// A context that is not an HourlyForecastDetail clears the time; otherwise the local
			// hour shows with AM/PM in the current culture, such as "3 PM".
			var hour = BindingContext as HourlyForecastDetail;
			// Time is in Unix seconds.
			time.Text = hour == null ? null : DateTimeOffset.FromUnixTimeSeconds (hour.Time).LocalDateTime.ToString ("h tt");
		}
	}
}
