/*
 * Checks how view descriptors and actions map to and from JSON: the renderer field picks the
 * descriptor class and the type field picks the action class, down through nested cards, sections
 * and items. Parsing is checked through ToView, ToViewAsync and a ToJson round trip. The factory
 * tables are read so that each key is shown to build an object whose Renderer or Type matches it.
 * Unknown keys throw NotSupportedException, which the synchronous ToView wraps in an
 * AggregateException, and null or empty input gives null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Glad.Api.Models;
using Glad.Api.Models.Actions;
using Xunit;

namespace Glad.Tests
{
	public class DescriptorJsonTests
	{
		/// <summary>
		/// A card list with a bottom share button, a left-image card with a call action, and a
		/// horizontal list whose item nests a web view, so one parse covers views, actions and
		/// nesting.
		/// </summary>
		const string CardListJson = @"{
			""renderer"": ""card-list"", ""title"": ""Home"",
			""bottomButtons"": [ { ""type"": ""share-action"", ""message"": ""Hi"" } ],
			""cards"": [
				{ ""renderer"": ""card-view-image-left"", ""title"": ""Front desk"", ""action1"": { ""type"": ""call-action"", ""phoneNumber"": ""555-0100"" } },
				{ ""renderer"": ""card-view-horizontal-list"", ""title"": ""Near"", ""items"": [ { ""title"": ""Cafe"", ""view"": { ""renderer"": ""web-view"", ""url"": ""http://localhost/"" } } ] }
			] }";

		/// <summary>
		/// Shared by all three parses, so the round-tripped JSON is held to the same classes and
		/// values as the original.
		/// </summary>
		static void AssertCardList (ViewFragmentDescriptor view)
		{
			var list = Assert.IsType<CardListViewDescriptor> (view);
			Assert.Equal ("Home", list.Title);
			var card = Assert.IsType<CardViewImageLeftFragmentDescriptor> (list.Cards [0]);
			Assert.Equal ("555-0100", Assert.IsType<CallAction> (card.Action1).PhoneNumber);
			var horizontal = Assert.IsType<CardViewHorizontalListFragmentDescriptor> (list.Cards [1]);
			Assert.Equal ("http://localhost/", Assert.IsType<WebViewDescriptor> (horizontal.Items [0].View).Url);
			Assert.Equal ("Hi", Assert.IsType<ShareAction> (list.BottomButtons [0]).Message);
		}

		[Fact]
		public async Task CardListJsonParsesToItsClassesAndBack ()
		{
			var view = CardListJson.ToView ();
			AssertCardList (view);
			AssertCardList (await CardListJson.ToViewAsync ());

			var json = view.ToJson ();
			// ToJson writes each key with a space after the colon, and these substring checks
			// depend on that formatting.
			Assert.Contains ("\"renderer\": \"card-view-image-left\"", json);
			Assert.Contains ("\"type\": \"call-action\"", json);
			AssertCardList (json.ToView ());
		}

		[Fact]
		public void NestedDescriptorsAndActionsParse ()
		{
			// The cast is from the base type that ToView returns; one section holds actions with a
			// nested deviceAction, the other holds map points with their own action.
			var view = (SectionViewListDescriptor)@"{ ""renderer"": ""section-view-list"", ""sections"": [
				{ ""renderer"": ""section-view-action-list"", ""actions"": [ { ""title"": ""Mail"", ""deviceAction"": { ""type"": ""email-action"", ""to"": ""a@b.c"" } } ] },
				{ ""renderer"": ""section-view-map-view"", ""points"": [ { ""title"": ""Inn"", ""action"": { ""type"": ""external-map-action"" } } ] } ] }".ToView ();

			var actions = Assert.IsType<SectionViewActionListFragmentDescriptor> (view.Sections [0]);
			Assert.Equal ("a@b.c", Assert.IsType<EmailAction> (actions.Actions [0].DeviceAction).To);
			var map = Assert.IsType<SectionViewMapViewFragmentDescriptor> (view.Sections [1]);
			Assert.IsType<ExternalMapAction> (map.Points [0].Action);
		}

		[Fact]
		public void EveryFactoryKeyBuildsItsOwnRendererOrType ()
		{
			// ViewFactories is private and static, so it is read by reflection, while
			// ActionFactories is public.
			var views = (Dictionary<string, Func<ViewFragmentDescriptor>>)typeof (ViewExtensions)
				.GetField ("ViewFactories", BindingFlags.NonPublic | BindingFlags.Static).GetValue (null);
			// Each factory's new object must report its own key, so a mistyped key or a factory
			// that builds the wrong class fails here.
			foreach (var pair in views)
				Assert.Equal (pair.Key, pair.Value ().Renderer);
			foreach (var pair in ActionExtensions.ActionFactories)
				Assert.Equal (pair.Key, pair.Value ().Type);
		}

		[Fact]
		public async Task UnknownRenderersAndTypesThrowAndEmptyInputGivesNull ()
		{
			var unknownRenderer = @"{ ""renderer"": ""no-such-view"" }";
			var unknownType = @"{ ""renderer"": ""card-list"", ""bottomButtons"": [ { ""type"": ""no-such-action"" } ] }";

			// The synchronous ToView surfaces the NotSupportedException inside an
			// AggregateException, while ToViewAsync throws it unwrapped.
			Assert.IsType<NotSupportedException> (Assert.Throws<AggregateException> (() => unknownRenderer.ToView ()).InnerException);
			Assert.IsType<NotSupportedException> (Assert.Throws<AggregateException> (() => unknownType.ToView ()).InnerException);
			await Assert.ThrowsAsync<NotSupportedException> (() => unknownRenderer.ToViewAsync ());
			await Assert.ThrowsAsync<NotSupportedException> (() => unknownType.ToViewAsync ());
			// Null or empty input gives null without throwing; for ToViewAsync only null is
			// checked.
			Assert.Null (((string)null).ToView ());
			Assert.Null (string.Empty.ToView ());
			Assert.Null (await ((string)null).ToViewAsync ());
		}
	}
}
