/*
 * Exposes at most the first twenty hourly forecasts of the weather model, building a new list on
 * each read.
 */
using Glad.Api.Models;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Linq;

namespace Core.ViewModels
{
    public class WeatherViewModel : ViewModel<WeatherViewDescriptor>
    {
        public WeatherViewModel()
        {
        }

        public List<HourlyForecastDetail> HourlyItems
        {
            get{ return Model.Hourly.Take(20).ToList();}
        }
    }
}
