/*
 * Draws a fixed-height map for the bound SectionViewMapViewModel, rebuilt from scratch whenever
 * the binding context changes. The map is centred on the Model's Center, else on its first point,
 * each with a 0.3-mile radius, and every point becomes a labelled pin.
 */
using System.Linq;

using Xamarin.Forms;

using Glad.Api.Models;

namespace Core.Views
{
    public class SectionViewMapView : BaseView
    {
        public SectionViewMapView()
            : base()
        {
            // The grid built later copies this height, so the map area is 100 tall.
            HeightRequest = 100;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            var viewModel = BindingContext as Core.ViewModels.SectionViewMapViewModel;
            Xamarin.Forms.Maps.MapSpan mapSpan;
            Xamarin.Forms.Maps.Map map;
            // Center wins over the points: when both exist, the view is centred on Center but pins
            // are still added for all points.
            if (viewModel.Model.Center != null)
            {
                mapSpan = Xamarin.Forms.Maps.MapSpan.FromCenterAndRadius(new Xamarin.Forms.Maps.Position(viewModel.Model.Center.Lat, viewModel.Model.Center.Lng), Xamarin.Forms.Maps.Distance.FromMiles(0.3));
                map = new Xamarin.Forms.Maps.Map(mapSpan);
            }
            else if (viewModel.Model.Points != null && viewModel.Model.Points.Any())
            {
                MapPoint firstPoint = viewModel.Model.Points.FirstOrDefault();
                mapSpan = Xamarin.Forms.Maps.MapSpan.FromCenterAndRadius(new Xamarin.Forms.Maps.Position(firstPoint.Lat, firstPoint.Lng), Xamarin.Forms.Maps.Distance.FromMiles(0.3));
                map = new Xamarin.Forms.Maps.Map(mapSpan);
            }
            else
            {
                // With neither a center nor points, the map keeps its default region.
                map = new Xamarin.Forms.Maps.Map();
            }

            map.IsShowingUser = false;
            map.VerticalOptions = LayoutOptions.FillAndExpand;

            if (viewModel.Model.Points != null)
            {
                foreach (var point in viewModel.Model.Points)
                {
                    var pin = new Xamarin.Forms.Maps.Pin
                    {
                        Position = new Xamarin.Forms.Maps.Position(point.Lat, point.Lng),
                        Label = point.Title
                    };
                    map.Pins.Add(pin);
                }
            }

            var grid = new Grid { Padding = 0, HeightRequest = HeightRequest };

            grid.Children.Add(map);

            // Replacing Content discards the previous map.
            this.Content = grid;
        }
    }
}
