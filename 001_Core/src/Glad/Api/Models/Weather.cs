using System.Collections.Generic;

namespace Glad.Api.Models
{
	/// <summary>
	/// Current conditions with hourly and daily forecasts. The helper classes are in
	/// WeatherViewDescriptor.cs.
	/// </summary>
	[View(Type = "weather-view")]
	public class WeatherViewDescriptor : ViewDescriptor
	{
		public WeatherViewDescriptor()
		{
		}

		public string Location { get; set; }
		public string BackgroundImage { get; set; }
		public string CurrentForecastText { get; set; }
		public string CurrentStatusIcon { get; set; }
		public string CurrentTempuratureFahrenheit { get; set; }
		public string SummaryDetail { get; set; }
		public double ApparentTemperature { get; set; }
		public double PrecipProbability { get; set; }
		public double Humidity { get; set; }
		public double WindSpeed { get; set; }
		public double DewPoint { get; set; }
		public double Visibility { get; set; }
		public double CloudCover { get; set; }
		public List<HourlyForecastDetail> Hourly { get; set; }
		public List<ForecastDetail> Forecast { get; set; }
	}

	/// <summary>
	/// One entry of DailyForecastDetail.Data. Nothing reads its fields.
	/// </summary>
	public class DailyDetail
	{
		public DailyDetail()
		{
		}
	}
}
