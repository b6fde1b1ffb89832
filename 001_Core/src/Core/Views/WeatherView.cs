/*
 * Builds the weather screen in code: a remote background image darkened by a translucent overlay,
 * with a vertically scrolling column of bound readings drawn on top. Most binding paths go through
 * the binding context's Model. The hourly strip reads HourlyItems from the context itself, which
 * on WeatherViewModel is the first twenty hourly entries. From top to bottom the column holds
 * location and conditions text, a large status icon and temperature, a sideways-scrolling hourly
 * strip, a daily list, a summary and a two-column grid of labelled readings. Translucent white
 * separators divide the sections.
 */
using Glad.Api.Models;
using Xamarin.Forms;
using Core.ViewModels;

namespace Core.Views
{
    public class WeatherView : BaseView
    {
        /// <summary>
        /// Holds the location and conditions labels. It is the first child of the scrolling column,
        /// so these two labels head the screen.
        /// </summary>
        public StackLayout innerStack;

        public WeatherView()
        {
            // The root grid has no row or column definitions, so the image, overlay and scroll
            // view all fill the same single cell and stack in the order they are added.
            var grid = new Grid()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = 0.0,
                RowSpacing = 0.0,
                ColumnSpacing = 0.0
            };

            // AspectFill fills the whole cell and crops any overflow rather than leaving bars.
            // AnchorY 0 puts the anchor point on the image's top edge.
            var image = new RemoteImage()
            {
                Aspect = Aspect.AspectFill,
                Placeholder = "placeholder.png",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                AnchorY = 0
            };
            image.SetBinding(RemoteImage.UrlProperty, "Model.BackgroundImage");
            grid.Children.Add(image);

            // Black multiplied to 0.2 alpha lays a light shade over the image, behind the white
            // text.
            var overlayView = new BoxView()
            {
                BackgroundColor = Color.Black.MultiplyAlpha(0.2),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            grid.Children.Add(overlayView);

            innerStack = new StackLayout();

            var locationLabel = ViewExtensions.CreateLabel(null, "Model.Location");
            locationLabel.FontSize = 35.0;
            locationLabel.SetHorizontalOptions(LayoutOptions.Center);
            locationLabel.TextColor = Color.White;
            innerStack.Children.Add(locationLabel);

            var conditionsLabel = ViewExtensions.CreateLabel(null, "Model.CurrentForecastText");
            conditionsLabel.FontSize = 25.0;
            conditionsLabel.SetHorizontalOptions(LayoutOptions.Center);
            conditionsLabel.TextColor = Color.White;
            innerStack.Children.Add(conditionsLabel);

            // Wraps the whole column so everything below the image scrolls vertically as one.
            var scrollView = new ScrollView();

            // A view has one parent, so each row of readings gets a spacer of its own.
            System.Func<Label> createSpacer = () => new Label()
            {
                WidthRequest = 5
            };

            // This is the scrolling column. Its children are added in display order: innerStack,
            // icon, temperature, hourly strip, daily list, summary and details grid.
            var stack = new StackLayout();
            stack.Children.Add(innerStack);

            var iconLabel = ViewExtensions.CreateIconLabel(Color.Black, IconLabel.Icons, null, "Model.CurrentStatusIcon", null, 130.0);
            iconLabel.HorizontalOptions = LayoutOptions.Center;
            iconLabel.VerticalOptions = LayoutOptions.Center;
            iconLabel.TextColor = Color.White;
            stack.Children.Add(iconLabel);

            // The bound number and a separate degree label sit in a zero-spacing horizontal stack,
            // so the mark touches the number and the pair is centered as one unit.
            var temperatureLabel = ViewExtensions.CreateLabel(null, "Model.CurrentTempuratureFahrenheit", "TitleTextBoldStyle");
            temperatureLabel.FontSize = 50.0;
            temperatureLabel.SetHorizontalOptions(LayoutOptions.Center);
            temperatureLabel.TextColor = Color.White;
            var temperatureStack = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center,
                Spacing = 0,
                Padding = 0
            };
            temperatureStack.Children.Add(temperatureLabel);
            temperatureStack.Children.Add(new Label()
            {
                Text = "˚",
                TextColor = Color.White,
                FontSize = 50.0
            });
            stack.Children.Add(temperatureStack);

            // The colour is white with alpha 125 out of 255, about half opacity; every section
            // divider below uses the same value.
            stack.Children.Add(new SeparatorView()
            {
                Color = Color.FromRgba(255, 255, 255, 125)
            });

            // The hourly entries run left to right inside their own horizontal ScrollView, so
            // entries that do not fit can be scrolled sideways.
            var hourlyView = new RepeaterView<HourlyForecastDetail>()
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10.0, 0.0, 10.0, 0.0),
            };
            // This path is HourlyItems on the binding context itself, not under Model, so the
            // strip follows the view model property rather than the model's full hourly data.
            hourlyView.SetBinding(RepeaterView<HourlyForecastDetail>.ItemsSourceProperty, "HourlyItems");
            hourlyView.ItemTemplate = new DataTemplate(typeof(SimpleHourlyWeatherView));
            // The hourly and daily lists both bind their item click command to the same
            // ItemCommand path.
            hourlyView.SetBinding(RepeaterView<HourlyForecastDetail>.ItemClickCommandProperty, "ItemCommand");
            var hourlyScrollView = new ScrollView() { Orientation = ScrollOrientation.Horizontal };
            hourlyScrollView.Content = hourlyView;
            stack.Children.Add(hourlyScrollView);

            stack.Children.Add(new SeparatorView()
            {
                Color = Color.FromRgba(255, 255, 255, 125)
            });

            // No orientation is set here, and this list has no scroll view of its own, so it
            // scrolls with the outer column.
            var dailyView = new RepeaterView<ForecastDetail>()
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(10.0, 0.0, 10.0, 0.0)
            };
            // Unlike the hourly strip, the daily list binds straight to the model's Forecast
            // collection.
            dailyView.SetBinding(RepeaterView<ForecastDetail>.ItemsSourceProperty, "Model.Forecast");
            dailyView.ItemTemplate = new DataTemplate(typeof(SimpleDailyWeatherView));
            dailyView.SetBinding(RepeaterView<ForecastDetail>.ItemClickCommandProperty, "ItemCommand");
            stack.Children.Add(dailyView);

            stack.Children.Add(new SeparatorView()
            {
                Color = Color.FromRgba(255, 255, 255, 125)
            });

            var summaryLabel = ViewExtensions.CreateLabel(null, "Model.SummaryDetail", "TitleTextBoldStyle");
            summaryLabel.HorizontalOptions = LayoutOptions.Center;
            summaryLabel.TextColor = Color.White;
            stack.Children.Add(summaryLabel);

            stack.Children.Add(new SeparatorView()
            {
                Color = Color.FromRgba(255, 255, 255, 125)
            });

            // The details grid has right-aligned captions in column 0 and bound values with their
            // units in column 1. Reading r occupies row r.
            var g = new Grid() {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = 0.0,
                RowSpacing = 0.0,
                ColumnSpacing = 0.0
            };
            g.ColumnDefinitions.Add(new ColumnDefinition(){});
            g.ColumnDefinitions.Add(new ColumnDefinition(){});
            g.RowDefinitions.Add(new RowDefinition(){});
            g.RowDefinitions.Add(new RowDefinition(){});
            g.RowDefinitions.Add(new RowDefinition(){});
            g.RowDefinitions.Add(new RowDefinition(){});
            g.RowDefinitions.Add(new RowDefinition(){});
            g.RowDefinitions.Add(new RowDefinition(){});
            var label = new Label(){Text="Feels Like:", HorizontalTextAlignment = TextAlignment.End, TextColor = Color.White};
            g.AddView(label, 0, 0);
            // Feels like, wind and dew point pass (false, true, 0) to NumberConverter. The
            // percentage readings pass true as the first argument, and visibility differs from the
            // first group only in its last argument, 1.
            label = ViewExtensions.CreateLabel(null, "Model.ApparentTemperature", null, new NumberConverter(false, true, 0));
            label.TextColor = Color.White;
            // Each value row is a fresh 5-unit spacer, then the bound number, then a unit label,
            // all with no spacing, so the unit sits flush against the number.
            g.AddView(new StackLayout(){ Orientation = StackOrientation.Horizontal,Spacing = 0 ,Padding=0, Children= {createSpacer(), label, new Label(){Text="˚", TextColor = Color.White}}},0,1);
            label = new Label(){Text="Chance of Rain:", HorizontalTextAlignment = TextAlignment.End, TextColor = Color.White};
            g.AddView(label, 1, 0);
            label = ViewExtensions.CreateLabel(null, "Model.PrecipProbability", null, new NumberConverter(true, true, 0));
            label.TextColor = Color.White;
            g.AddView(new StackLayout(){ Orientation = StackOrientation.Horizontal, Spacing = 0, Padding=0, Children= {createSpacer(), label, new Label(){Text="%", TextColor = Color.White}}},1,1);
            label = new Label(){Text="Humidity:", HorizontalTextAlignment = TextAlignment.End, TextColor = Color.White};
            g.AddView(label, 2, 0);
            label = ViewExtensions.CreateLabel(null, "Model.Humidity", null, new NumberConverter(true, true, 0));
            label.TextColor = Color.White;
            g.AddView(new StackLayout(){ Orientation = StackOrientation.Horizontal, Spacing = 0, Padding=0,Children= {createSpacer(), label, new Label(){Text="%", TextColor = Color.White}}},2,1);
            label = new Label(){Text="Wind:", HorizontalTextAlignment = TextAlignment.End, TextColor = Color.White};
            g.AddView(label, 3, 0);
            label = ViewExtensions.CreateLabel(null, "Model.WindSpeed", null, new NumberConverter(false, true, 0));
            label.TextColor = Color.White;
            // Wind is the only reading with no unit label after its number.
            g.AddView(new StackLayout(){ Orientation = StackOrientation.Horizontal,Spacing = 0, Padding=0,Children= {createSpacer(), label}},3,1);
            label = new Label(){Text="Dew Point:", HorizontalTextAlignment = TextAlignment.End, TextColor = Color.White};
            g.AddView(label, 4, 0);
            label = ViewExtensions.CreateLabel(null, "Model.DewPoint", null, new NumberConverter(false, true, 0));
            label.TextColor = Color.White;
            g.AddView(new StackLayout(){ Orientation = StackOrientation.Horizontal, Spacing = 0, Padding=0, Children= {createSpacer(), label, new Label(){Text="˚", TextColor = Color.White}}},4,1);
            label = new Label(){Text="Visibility:", HorizontalTextAlignment = TextAlignment.End, TextColor = Color.White};
            g.AddView(label, 5, 0);
            // Visibility is the only reading that passes 1 as the last converter argument, and it
            // is followed by a mi label.
            label = ViewExtensions.CreateLabel(null, "Model.Visibility", null, new NumberConverter(false, true, 1));
            label.TextColor = Color.White;
            g.AddView(new StackLayout(){ Orientation = StackOrientation.Horizontal, Spacing = 0,Padding=0, Children= {createSpacer(), label, new Label(){Text="mi", TextColor = Color.White}}},5,1);
            label = new Label(){Text="Cloud Cover:", HorizontalTextAlignment = TextAlignment.End, TextColor = Color.White};
            g.AddView(label, 6, 0);
            label = ViewExtensions.CreateLabel(null, "Model.CloudCover", null, new NumberConverter(true, true, 0));
            label.TextColor = Color.White;
            g.AddView(new StackLayout(){ Orientation = StackOrientation.Horizontal, Spacing = 0, Padding=0, Children= {createSpacer(), label, new Label(){Text="%", TextColor = Color.White}}},6,1);
            // The details grid closes the content column; only a final separator follows it.
            stack.Children.Add(g);

            stack.Children.Add(new SeparatorView()
            {
                Color = Color.FromRgba(255, 255, 255, 125)
            });

            // The scroll view is the last child of the root grid, so the whole column draws above
            // the image and the overlay.
            scrollView.Content = stack;
            grid.Children.Add(scrollView);
            Content = grid;
        }
    }
}
