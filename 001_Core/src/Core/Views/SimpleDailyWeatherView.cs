/*
 * Lays out one forecast day as a single grid row: the day in a first column of default width, then
 * the icon, the high and the low in columns given 50 each. All four are white and vertically
 * centred. The low is dimmed, and both temperatures are aligned to the end.
 */
using Xamarin.Forms;

namespace Core.Views
{
	/// <summary>
	/// One day of the forecast in a row: day, icon, high and low, in white.
	/// </summary>
	public class SimpleDailyWeatherView : Grid
	{
		public SimpleDailyWeatherView ()
		{
			Padding = new Thickness (0, 5);
			this.AddRow ();
			this.AddColumn ();
			this.AddColumn (50);
			this.AddColumn (50);
			this.AddColumn (50);

			var day = ViewExtensions.CreateLabel (null, "Day");
			var icon = ViewExtensions.CreateIconLabel (Color.White, iconBinding: "Icon", fontSize: 22);
			var max = ViewExtensions.CreateLabel (null, "TempuratureFahrenheitMax");
			var min = ViewExtensions.CreateLabel (null, "TempuratureFahrenheitMin");
			min.Opacity = 0.7;

			this.AddView (day, 0, 0);
			this.AddView (icon, 0, 1);
			this.AddView (max, 0, 2);
			this.AddView (min, 0, 3);
			foreach (var label in new[] { day, icon, max, min }) {
				label.TextColor = Color.White;
				label.VerticalOptions = LayoutOptions.Center;
			}
			max.HorizontalTextAlignment = min.HorizontalTextAlignment = TextAlignment.End;
		}
	}
}
