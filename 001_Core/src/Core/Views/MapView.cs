/*
 * Builds a map page from the bound MapViewModel's descriptor: a full-size map with one pin per
 * point, and an info bar laid over its bottom edge. The points dictionary links each pin to its
 * source MapPoint. Selecting a pin fills the bar's labels, records selectedPin and selectedPoint,
 * and awaits SlideUp. Tapping the bar's text runs the selected point's own action, and the round
 * car button runs an ExternalMapAction for that point; both go through ActionHandler. The info bar
 * is rebuilt on every binding-context change, and the map and layout are rebuilt too when the
 * context is not null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core.Helpers;
using Core.ViewModels;
using Glad.Api.Models;
using Glad.Api.Models.Actions;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace Core.Views
{
	public partial class MapView : BaseView
	{
		Dictionary<Pin, MapPoint> points;
		Grid infoView;
		Label infoTitle;
		Label infoAddress;
		StackLayout infoStack;
		Pin selectedPin;
		MapPoint selectedPoint;

		public MapView ()
		{
			this.points = new Dictionary<Pin, MapPoint> ();
		}

		protected async override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged ();
			this.infoView = new Grid {
				VerticalOptions = LayoutOptions.End,
				IsVisible = true,
				BackgroundColor = Color.White.MultiplyAlpha(0.95),
				Padding = 0,
				HeightRequest = 80,
			};

			// The first column takes the remaining width, and the second is a fixed 80-unit slot
			// for the round button.
			this.infoView.ColumnDefinitions.Add (new ColumnDefinition ());
			this.infoView.ColumnDefinitions.Add (new ColumnDefinition {
				Width = 80,
			});

			this.infoView.RowDefinitions.Add (new RowDefinition {
				Height = 80,
			});

			this.infoTitle = ViewExtensions.CreateLabel (styleKey: "TitleTextStyle");
			this.infoTitle.FontSize = 14;

			this.infoAddress = ViewExtensions.CreateLabel ();
			this.infoAddress.FontSize = 12;

			this.infoStack = new StackLayout {
				Padding = new Thickness (10, 10, 0, 0),
			};
			var tap = new TapGestureRecognizer ();
			tap.Tapped += async (sender, e) => {
				await this.HandleAction (this.selectedPoint.Action);
			};

			this.infoStack.GestureRecognizers.Add (tap);
			this.infoStack.Children.Add (this.infoTitle);
			this.infoStack.Children.Add (this.infoAddress);

			this.infoView.AddView (this.infoStack, 0, 0);

			var externalButton = new Core.Controls.RoundedContentView {
				BackgroundColor = Theme.Current.NavigationBgColor,
				WidthRequest = 60,
				HeightRequest = 60,
				MinimumHeightRequest = 60,
				MinimumWidthRequest = 60,
				CornerRadius = 30,
				Padding = 0,
				IsVisible = true,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.Center,
			};

			var externalIcon = ViewExtensions.CreateIconLabel (Color.White, IconLabel.FontAwesome, FontAwesome.Car, fontSize: 20);
			externalIcon.VerticalOptions = LayoutOptions.Center;
			externalIcon.HorizontalOptions = LayoutOptions.Center;
			externalIcon.FontSize = 26;
			externalButton.Content = externalIcon;
			var externalTap = new TapGestureRecognizer ();
			externalTap.Tapped += async (sender, e) => {
				await this.HandleAction (new ExternalMapAction {
					Point = this.selectedPoint,
				});
			};

			externalButton.GestureRecognizers.Add (externalTap);

			this.infoView.AddView (externalButton, 0, 1);

			if (this.BindingContext != null) {
				var mapViewModel = this.BindingContext as MapViewModel;

				ExtendedMap map;
				// An explicit Center wins, otherwise the first point is used. The radius in miles
				// comes from MapZoomLevel in both cases. With no center and no points, the map
				// uses its default region.
				if (mapViewModel.Model.Center != null) {
					var mapSpan = MapSpan.FromCenterAndRadius (new Position (mapViewModel.Model.Center.Lat, mapViewModel.Model.Center.Lng), Distance.FromMiles (mapViewModel.Model.MapZoomLevel.Miles));
					map = new ExtendedMap (mapSpan);
				} else if (mapViewModel.Model.Points != null && mapViewModel.Model.Points.Length > 0) {
					var point = mapViewModel.Model.Points.FirstOrDefault ();
					var mapSpan = MapSpan.FromCenterAndRadius (new Position (point.Lat, point.Lng), Distance.FromMiles (mapViewModel.Model.MapZoomLevel.Miles));
					map = new ExtendedMap (mapSpan);
				} else {
					map = new ExtendedMap ();
				}

				map.MapZoomLevel = mapViewModel.Model.MapZoomLevel;

				map.IsShowingUser = true;
				map.VerticalOptions = LayoutOptions.FillAndExpand;

				map.PinClicked += this.Pin_Clicked;

				// Only the pins of this context's places are kept.
				this.points.Clear ();
				foreach (var point in mapViewModel.Model.Points ?? new MapPoint[0]) {
					var pin = new Pin {
						Position = new Position (point.Lat, point.Lng),
						Label = point.Title ?? string.Empty,
						Address = point.Subtitle ?? string.Empty,
					};

					// The handler is attached both here and through map.PinClicked, and both
					// routes end in SelectPin.
					pin.Clicked += this.Pin_Clicked;

					map.Pins.Add (pin);

					// Dictionary.Add throws on a duplicate key, so this check keeps the first
					// point for any pin that compares equal to an earlier one.
					if (!this.points.ContainsKey (pin)) {
						this.points.Add (pin, point);
					}
				}

				// With exactly one point, it is selected before layout, so selectedPin is already
				// set and the hiding offset below is skipped.
				if (this.points.Count == 1) {
					await this.SelectPin (this.points.ElementAt (0).Key);
				}

				var layout = new RelativeLayout {
					Padding = 0,
				};

				layout.Children.Add (map, Constraint.RelativeToParent ((_) => 0), Constraint.RelativeToParent ((_) => 0), Constraint.RelativeToParent ((parent) => parent.Width), Constraint.RelativeToParent ((parent) => parent.Height));
				// The bar's top sits 90 units above the bottom, so on a 600-high parent it starts
				// at 510.
				layout.Children.Add (this.infoView, Constraint.RelativeToParent ((_) => 0), Constraint.RelativeToParent ((parent) => parent.Height - 90), Constraint.RelativeToParent ((parent) => parent.Width), Constraint.RelativeToParent ((parent) => parent.Height));
				if (this.selectedPin == null) {
					// Shifting down 90 units moves the bar's top to the parent's bottom edge, from
					// 510 to 600 in that example, which pushes it out of view until a pin is
					// selected.
					this.infoView.TranslationY = 90;
				}
				this.Content = layout;
			}
		}

		private async void Pin_Clicked (object sender, System.EventArgs e)
		{
			var pin = (Pin)sender;
			await this.SelectPin (pin);
		}

		private async Task HandleAction (BaseAction action)
		{
			// A null action, such as a point without one, is ignored.
			if (action != null) {
				await ActionHandler.HandleAction (action, this.BindingContext as ViewModel);
			}
		}

		private async Task SelectPin (Pin pin)
		{
			// The indexer throws for a pin that is not in points, so only pins created from the
			// current descriptor may be passed.
			var point = this.points [pin];
			this.infoTitle.Text = pin.Label;
			this.infoAddress.Text = pin.Address;
			this.selectedPin = pin;
			this.selectedPoint = point;
			await this.SlideUp ();
		}
	}
}
