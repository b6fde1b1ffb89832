/*
 * Data models for the weather-view renderer. WeatherViewDescriptor holds current readings plus two
 * lists, one of HourlyForecastDetail and one of ForecastDetail. DailyForecastDetail, Flags and
 * HourDetailForecast are separate shapes that the descriptor does not refer to. No code here
 * converts units, parses times or fills any field.
 */
using System.Collections.Generic;

namespace Glad.Api.Models
{
    /// <summary>
    /// Current conditions with hourly and daily forecasts.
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
        /// <summary>
        /// Kept as text, while ApparentTemperature below is a double; nothing converts between the
        /// two.
        /// </summary>
        public string CurrentTempuratureFahrenheit { get; set; }
        public string SummaryDetail { get; set; }
        public double ApparentTemperature { get; set; }
        public double PrecipProbability { get; set; }
        public double Humidity { get; set; }
        public double WindSpeed { get; set; }
        public double DewPoint { get; set; }
        public double Visibility { get; set; }
        public double CloudCover { get; set; }
        /// <summary>
        /// Both lists start null, and ToJson omits them until they are set.
        /// </summary>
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

    public class DailyForecastDetail
    {
        public DailyForecastDetail()
        {
            // Data starts empty, unlike the descriptor's lists.
            Data = new List<DailyDetail>();
        }
        public string Summary { get; set; }
        public string Icon { get; set; }
        public List<DailyDetail> Data { get; set; }
    }

    public class Flags
    {
        public Flags()
        {
        }

        /// <summary>
        /// Every list starts null, and Units is a free string.
        /// </summary>
        public List<string> Sources { get; set; }
        public List<string> IsdStations { get; set; }
        public List<string> MadisStations { get; set; }
        public List<string> LampStations { get; set; }
        public List<string> DarkskyStations { get; set; }
        public string Units { get; set; }
    }

    /// <summary>
    /// Has the same members as HourlyForecastDetail but is a distinct type, so one cannot be
    /// assigned where the other is expected.
    /// </summary>
    public class HourDetailForecast
    {
        public HourDetailForecast()
        {
        }

        public string Icon { get; set; }

        public float Temperature { get; set; }
        public long Time { get; set; }
    }

    public class ForecastDetail
    {
        public ForecastDetail()
        {
        }

        public string Icon { get; set; }
        /// <summary>
        /// Fahrenheit and Celsius values are separate strings filled one by one, so setting one
        /// leaves the other null.
        /// </summary>
        public string TempuratureFahrenheitMax { get; set; }
        public string TempuratureFahrenheitMin { get; set; }
        public string TempuratureCelcsiusMax { get; set; }
        public string TempuratureCelcsiusMin { get; set; }
        public System.DateTime Date { get; set; }
        public string Day { get; set; }
        public string Summary { get; set; }
        /// <summary>
        /// A stored flag, not derived from Date.
        /// </summary>
        public bool IsCurrentDay { get; set; }
        public long SunriseTime { get; set; }
        public int SunsetTime { get; set; }
        public double MoonPhase { get; set; }
    }

    public class HourlyForecastDetail
    {
        public HourlyForecastDetail()
        {
        }

        public string Icon { get; set; }

        public float Temperature { get; set; }
        public long Time { get; set; }
    }
}
