// Stand-in for the phone's touch screen, keyboard and back button: what the user does to the page shown, one line at
// a time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace Glad.Stubs
{
	public static partial class Host
	{
		// Does what the line says, then returns the screen once it has settled: "back" (the phone's back button),
		// "type HINT=TEXT", "pick HINT=ITEM", "answer BUTTON" (the next alert or action sheet gets that button),
		// "swipe left", "swipe right", "refresh" (pulls the first list to refresh); any other line is a tap on that text.
		public static async Task<string> ActAsync (string line)
		{
			var form = Regex.Match (line, "^(type|pick) ([^=]+)=(.*)$");
			if (line == "back")
				Back ();
			else if (line == "refresh")
				Refresh ();
			else if (line == "swipe left" || line == "swipe right")
				Swipe (line == "swipe left" ? SwipeDirection.Left : SwipeDirection.Right);
			else if (line.StartsWith ("answer "))
				Answers.Enqueue (line.Substring ("answer ".Length));
			else if (form.Success && form.Groups [1].Value == "type")
				Type (form.Groups [2].Value, form.Groups [3].Value);
			else if (form.Success)
				Pick (form.Groups [2].Value, form.Groups [3].Value);
			else if (line.Length > 0)
				Tap (line);
			return await WaitIdleAsync ();
		}

		// Taps the first thing on the page the user sees (or the page given) that shows the text as the screen prints
		// it: a tab by its title, a toolbar item, a button; a list row unless the tapped text inside it has a tap of its
		// own; a label, an icon (by its name) or an image (by its source) runs the tap gesture of the nearest element,
		// itself or a parent, that has one; last, a map pin by its label. Throws when nothing there takes it.
		public static void Tap (string text, Page page = null) => OnScreen (page, chain => {
			foreach (var tabs in chain.OfType<TabbedPage> ())
				if (tabs.Children.FirstOrDefault (t => (t.Title ?? "").Contains (text)) is Page tab) {
					tabs.CurrentPage = tab;
					return;
				}
			if (chain.SelectMany (p => p.ToolbarItems).FirstOrDefault (i => (i.Text ?? "").Contains (text)) is ToolbarItem item)
				((IMenuItemController)item).Activate ();
			else if (!TapIn (chain.Last (), text, null))
				Shown (chain.Last ()).OfType<Map> ().SelectMany (m => m.Pins).FirstOr (p => (p.Label ?? "").Contains (text), $"Nothing on the screen takes a tap on \"{text}\".").SendMarkerClick ();
		});

		// The phone's back button: a modal page is closed first; else the stack the user is on goes back a page.
		public static void Back () => OnScreen (null, chain => {
			var modal = Application.Current.NavigationProxy.ModalStack.LastOrDefault ();
			if (modal != null && !modal.SendBackButtonPressed ())
				modal.Navigation.PopModalAsync ();
			else if (modal == null && !chain [0].SendBackButtonPressed ())
				throw new InvalidOperationException ("There is no screen to go back to.");
		});

		// Types the text into the entry, editor or search bar whose placeholder or text holds the hint; empty clears it.
		public static void Type (string hint, string text) => OnScreen (null, chain =>
			Shown (chain.Last ()).OfType<InputView> ().FirstOr (i => (i.Placeholder ?? "").Contains (hint) || (i.Text ?? "").Contains (hint), $"Nothing on the screen takes typing for \"{hint}\".").Text = text);

		// Chooses the item in the picker whose title or items hold the hint.
		public static void Pick (string hint, string item) => OnScreen (null, chain => {
			var picker = Shown (chain.Last ()).OfType<Picker> ().FirstOr (p => (p.Title ?? "").Contains (hint) || p.Items.Any (i => i.Contains (hint)), $"No picker on the screen holds \"{hint}\".");
			picker.SelectedIndex = picker.Items.IndexOf (item) is var index && index >= 0 ? index : throw new InvalidOperationException ($"The picker has no \"{item}\".");
		});

		// Swipes the first element that takes a swipe that way.
		public static void Swipe (SwipeDirection direction) => OnScreen (null, chain => {
			var (view, swipe) = Shown (chain.Last ()).OfType<View> ().SelectMany (v => v.GestureRecognizers.OfType<SwipeGestureRecognizer> ().Where (g => g.Direction.HasFlag (direction)).Select (g => (v, g)))
				.FirstOr (_ => true, $"Nothing on the screen takes a swipe {direction.ToString ().ToLowerInvariant ()}.");
			swipe.SendSwiped (view, direction);
		});

		// Pulls the first list on the screen that can be pulled to refresh.
		public static void Refresh () => OnScreen (null, chain =>
			((IListViewController)Shown (chain.Last ()).OfType<ListView> ().FirstOr (l => l.IsPullToRefreshEnabled, "Nothing on the screen can be pulled to refresh.")).SendRefreshing ());

		// What the screen shows inside the element (default: the page the user sees), the element first, in order.
		public static List<Element> Elements (Element root = null)
		{
			List<Element> elements = null;
			OnScreen (null, chain => elements = Shown (root ?? chain.Last ()).ToList ());
			return elements;
		}

		// The first element of that type shown inside root (default: the page the user sees) that matches, or null.
		public static T Find<T> (Func<T, bool> match = null, Element root = null) => Elements (root).OfType<T> ().FirstOrDefault (match ?? (_ => true));

		// Runs the user's act on the main thread, with the pages shown (the page given, or the one the user sees, and
		// the pages inside it); what it throws is thrown here.
		static void OnScreen (Page page, Action<List<Page>> act)
		{
			Start ();
			Main.Send (_ => {
				Render ();
				act (Chain (page ?? Top ()));
			}, null);
		}

		static T FirstOr<T> (this IEnumerable<T> items, Func<T, bool> match, string none)
		{
			foreach (var item in items)
				if (match (item))
					return item;
			throw new InvalidOperationException (none);
		}

		// What the user can't see: a hidden or fully transparent element, and so all inside it.
		internal static bool Hidden (Element element) => element is VisualElement visual && (!visual.IsVisible || visual.Opacity <= 0);

		// The element, unless hidden, and what it shows: its children, or a list's header, rows and footer.
		static IEnumerable<Element> Shown (Element element)
		{
			if (element == null || Hidden (element))
				return Enumerable.Empty<Element> ();
			var children = element is ListView list
				? ((ITemplatedItemsView<Cell>)list).TemplatedItems.OfType<ViewCell> ().Select (c => (Element)c.View)
					.Prepend (((IListViewController)list).HeaderElement).Append (((IListViewController)list).FooterElement)
				: ((IElementController)element).LogicalChildren;
			return children.ToArray ().SelectMany (Shown).Prepend (element);
		}

		static bool TapIn (Element element, string text, Element row)
		{
			if (Hidden (element))
				return false;
			switch (element) {
			case Button button when ScreenWriterText (button).Contains (text):
				button.SendClicked ();
				return true;
			case Label _ when ScreenWriterText (element).Contains (text):
			case Image _ when ScreenWriterText (element).Contains (text):
				for (Element e = element; e != null && e != row?.Parent; e = e.Parent)
					if (e is View view && view.GestureRecognizers.OfType<TapGestureRecognizer> ().FirstOrDefault () is TapGestureRecognizer tap) {
						tap.SendTapped (view);
						return true;
					}
				return false;
			case ListView list:
				var controller = (IListViewController)list;
				if (controller.HeaderElement != null && TapIn (controller.HeaderElement, text, null))
					return true;
				var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems.ToList ();
				for (var i = 0; i < cells.Count; i++) {
					if (!(cells [i] is ViewCell cell) || cell.View == null)
						continue;
					if (TapIn (cell.View, text, cell.View))
						return true;
					if (ScreenWriterText (cell.View).Contains (text)) {
						controller.NotifyRowTapped (i, cells [i]);
						return true;
					}
				}
				return controller.FooterElement != null && TapIn (controller.FooterElement, text, null);
			}
			return ((IElementController)element).LogicalChildren.ToArray ().Any (child => TapIn (child, text, row));
		}

		static string ScreenWriterText (Element element)
		{
			var writer = new ScreenWriter ();
			writer.Walk (element);
			return writer.Text.ToString ();
		}
	}
}
