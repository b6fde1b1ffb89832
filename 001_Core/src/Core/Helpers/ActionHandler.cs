/*
 * Turns an action sent by the server into navigation, an alert, a URI opened by the device, or a
 * share sheet. HandleAction first reports the action's tracking tag. It then either hands the
 * action to a named command on the view model or switches on the action's runtime type, and a type
 * that matches no case does nothing. Escape and Open build and launch the URIs.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using Core.Resx;
using Core.Services;
using Glad.Api.Models;
using Glad.Api.Models.Actions;
using Xamarin.Forms;

namespace Core.Helpers
{
	/// <summary>
	/// Carries out a device action for a view model, and tracks it.
	/// </summary>
	public static class ActionHandler
	{
		/// <summary>
		/// With commandPath, the view model's command of that name runs with the action instead.
		/// </summary>
		public static async Task HandleAction (BaseAction action, ViewModel viewModel, string commandPath = null, string parentPath = null)
		{
			if (action == null)
				return;
			// Tracking runs even when a command takes over below; the null check covers a host
			// that registers no tracker.
			if (action.Track != null)
				DependencyService.Get<ITrackerService> ()?.TrackEvent (action.Track.ActionTag);
			if (commandPath.HasValue ()) {
				// The command is found by reflection on the view model's runtime type. A null view
				// model, a missing property or a value that is not an ICommand skips the action
				// silently.
				var command = viewModel?.GetType ().GetRuntimeProperty (commandPath)?.GetValue (viewModel) as ICommand;
				command?.Execute (action);
				return;
			}
			switch (action) {
			case ViewAction view:
				await viewModel.PushViewPageAsync (view.Path, view.PathTitle, view.View);
				break;
			case ViewUrlAction url:
				await viewModel.Navigation.PushAsync (viewModel.CreateWebPage (url.Url, url.PathTitle ?? url.Title));
				break;
			case CallAction call:
				// Only digits and '+' are kept, so "+1 (555) 123-4567" dials "tel:+15551234567".
				Open ("tel:" + new string ((call.PhoneNumber ?? "").Where (c => char.IsDigit (c) || c == '+').ToArray ()));
				break;
			case EmailAction email:
				// Subject and body are percent-encoded, while the recipient is inserted as given.
				Open ($"mailto:{email.To}?subject={Escape (email.Subject)}&body={Escape (email.Contents)}");
				break;
			case SmsAction sms:
				Open ($"sms:{sms.To}?body={Escape (sms.Contents)}");
				break;
			case ShareAction share:
				await DependencyService.Get<IShareService> ().Share (share.Message, share.Url);
				break;
			case MapAction map:
				if (map.ShowEmptyMapNotice) {
					await viewModel.DisplayAlert (Strings.EmptyMapTitle, Strings.EmptyMapMessage);
				} else {
					// FilteredPoints wins over Points when it is not null.
					var view = new MapViewDescriptor { Title = map.PathTitle, Points = map.FilteredPoints ?? map.Points, MapZoomLevel = map.MapZoomLevel };
					await viewModel.PushViewPageAsync (null, map.PathTitle, view);
				}
				break;
			// An external map action without a point matches no case and is ignored.
			case ExternalMapAction external when external.Point != null:
				var point = external.Point;
				// The invariant culture keeps a dot as the decimal mark, giving "48.85,2.35"
				// rather than "48,85,2,35" under a comma culture.
				var latLng = string.Format (CultureInfo.InvariantCulture, "{0},{1}", point.Lat, point.Lng);
				// iOS opens an Apple Maps URL. Other platforms get a geo: URI with the escaped
				// title in parentheses as the label.
				Open (Device.RuntimePlatform == Device.iOS
					? $"http://maps.apple.com/?ll={latLng}&q={Escape (point.Title)}"
					: $"geo:{latLng}?q={latLng}({Escape (point.Title)})");
				break;
			}
		}

		static string Escape (string s) => Uri.EscapeDataString (s ?? string.Empty);

		static void Open (string uri) => Device.OpenUri (new Uri (uri));
	}
}
