/*
 * Converts view descriptor trees to indented JSON and back again. Writing relies on the Renderer
 * and Type getters to emit the renderer and type fields. Reading passes those same fields to two
 * JsonVirtualConverter instances, which build objects from ViewFactories and
 * ActionExtensions.ActionFactories. ToView and ToViewAsync build the same settings and differ only
 * in how they wait and how errors reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

using Glad.Api.Models.Actions;

namespace Glad.Api.Models
{
	public static class ViewExtensions
	{
		public static string ToJson(this ViewFragmentDescriptor view)
		{
			// CamelCase turns Renderer into renderer and Type into type, the names the readers
			// below look for. Nulls are dropped, so an unset BottomButtons does not appear, and a
			// reference loop skips the repeated object instead of throwing.
			var settings = new JsonSerializerSettings()
			{
				ContractResolver = new CamelCasePropertyNamesContractResolver(),
				ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
				NullValueHandling = NullValueHandling.Ignore
			};
			return JsonConvert.SerializeObject(view, Formatting.Indented, settings);
		}

		public static ViewFragmentDescriptor ToView(this string json)
		{
			// Null or empty input returns null without touching the serializer.
			if (!string.IsNullOrEmpty(json))
			{
				var viewConverter = new JsonVirtualConverter<ViewFragmentDescriptor>("renderer", renderer =>
				{
					// Lookup ignores case; an unknown renderer such as "foo" throws
					// NotSupportedException from inside deserialization.
					if (!ViewFactories.TryGetValue(renderer, out var factory))
						throw new NotSupportedException();
					return factory();
				});
				var actionConverter = new JsonVirtualConverter<BaseAction>("type", type =>
				{
					if (!ActionExtensions.ActionFactories.TryGetValue(type, out var factory))
						throw new NotSupportedException();
					return factory();
				});
				// No camelCase resolver is needed here, because Json.NET matches property names
				// without regard to case when reading.
				var settings = new JsonSerializerSettings
				{
					Converters = new JsonConverter[] { viewConverter, actionConverter }
				};
				// Runs on a pool thread, and .Result blocks until it ends; any failure, including
				// NotSupportedException from a factory, reaches the caller wrapped in
				// AggregateException.
				return Task.Run(() => JsonConvert.DeserializeObject<ViewFragmentDescriptor>(json, settings)).Result;
			}

			return null;
		}

		public static async Task<ViewFragmentDescriptor> ToViewAsync(this string json)
		{
			// Null or empty input returns null, the same as ToView.
			if (string.IsNullOrEmpty(json))
				return null;

			Func<string, ViewFragmentDescriptor> createView = renderer =>
			{
				if (ViewFactories.TryGetValue(renderer, out var viewFactory))
					return viewFactory();
				throw new NotSupportedException();
			};
			Func<string, BaseAction> createAction = type =>
			{
				if (ActionExtensions.ActionFactories.TryGetValue(type, out var actionFactory))
					return actionFactory();
				throw new NotSupportedException();
			};

			var converters = new JsonConverter[]
			{
				new JsonVirtualConverter<ViewFragmentDescriptor>("renderer", createView),
				new JsonVirtualConverter<BaseAction>("type", createAction)
			};
			var settings = new JsonSerializerSettings { Converters = converters };

			// Awaiting passes the original exception to the caller rather than an
			// AggregateException, unlike ToView.
			return await Task.Run(() => JsonConvert.DeserializeObject<ViewFragmentDescriptor>(json, settings));
		}

		/// <summary>
		/// Each factory call returns a new descriptor, so parsed views share no instances. For the
		/// shown descriptors, such as walkthrough-view, web-view, weather-view and the three guest
		/// book views, the key equals the class's [View] Type, so ToJson output parses back to the
		/// same class. The field is set up before first use despite its place below the methods,
		/// and a duplicate key makes ViewExtensions fail on first use, ToJson included.
		/// </summary>
		static Dictionary<string, Func<ViewFragmentDescriptor>> ViewFactories = new Dictionary<string, Func<ViewFragmentDescriptor>>(StringComparer.OrdinalIgnoreCase)
		{
            {"card-list", () => new CardListViewDescriptor()},
            {"simple-list", () => new ListViewDescriptor()},
            {"tab-view", () => new TabViewDescriptor()},
            {"walkthrough-view", () => new WalkthroughViewDescriptor()},
            {"message-list", () => new MessagesListViewDescriptor()},
            {"gallery-view", () => new GalleryViewDescriptor()},
			{"group-gallery-view", () => new GroupGalleryViewDescriptor()},
			{"map-view", () => new MapViewDescriptor()},
			{"section-view-title", () => new SectionViewTitleFragmentDescriptor()},
			{"web-view", () => new WebViewDescriptor()},
			{"weather-view", () =>  new WeatherViewDescriptor()},
			{"card-view-horizontal-list", () => new CardViewHorizontalListFragmentDescriptor()},
			{"card-view-image-top", () => new CardViewImageTopFragmentDescriptor()},
			{"card-view-image-left", () => new CardViewImageLeftFragmentDescriptor()},
			{"card-view-image-right", () => new CardViewImageRightFragmentDescriptor()},
			{"card-view-image-top-list", () => new CardViewImageTopListFragmentDescriptor()},
			{"card-view-image-details", () => new CardViewImageWithDetailsFragmentDescriptor()},
			{"card-view-unit", () => new CardViewUnitFragmentDescriptor()},
			{"guest-book-list-view", () => new GuestBookListViewDescriptor()},
			{"guest-book-edit-view", () => new GuestBookEditViewDescriptor()},
			{"guest-book-view", () => new GuestBookViewDescriptor()},
			{"group-list", () => new GroupListViewDescriptor()},
			{"section-view-action-bar", () => new SectionViewActionBarFragmentDescriptor()},
			{"section-view-action-list", () => new SectionViewActionListFragmentDescriptor()},
            {"section-view-address", () => new SectionViewAddressFragmentDescriptor()},
            {"section-view-image", () => new SectionViewImageFragmentDescriptor()},
			{"section-view-review", () => new SectionViewReviewFragmentDescriptior()},
            {"section-view-list", () => new SectionViewListDescriptor()},
			{"section-view-text-block", () => new SectionViewTextBlockFragmentDescriptor()},
			{"card-view-image-left-small", () => new CardViewImageLeftSmallFragmentDescriptor()},
			{"message-detail", () => new MessageDetailViewDescriptor()},
			{"section-view-map-view", () => new SectionViewMapViewFragmentDescriptor()},
			{"section-view-list-section", () => new SectionViewListSectionFragmentDescriptor()},
			{"image-list", () => new ImageListViewDescriptor()},
			{"invite-guest-list-view", () => new InvitedGuestsListViewDescriptor()},
			{"suggestion-review-view", () => new SuggestionReviewViewDescriptor()},
		};
	}
}
