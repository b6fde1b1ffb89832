// Stand-in for the phone's touch screen: the user's tap on what shows a text.
using System;
using System.Linq;
using Xamarin.Forms;

namespace Glad.Stubs
{
	public static partial class Host
	{
		// Taps the first thing on the page the user sees (or the page given) whose text contains the text: a button is
		// clicked; a list row is tapped unless the tapped text inside it has a tap of its own; anything else runs the
		// tap gesture of the nearest element, itself or a parent, that has one. Throws when nothing there takes it.
		public static void Tap (string text, Page page = null)
		{
			Start ();
			Exception error = null;
			Main.Send (_ => {
				try {
					Render ();
					if (!TapIn (Chain (page ?? Top ()).Last (), text, null))
						throw new InvalidOperationException ($"Nothing on the screen takes a tap on \"{text}\".");
				} catch (Exception e) {
					error = e;
				}
			}, null);
			if (error != null)
				throw error;
		}

		static bool TapIn (Element element, string text, Element row)
		{
			if (element is VisualElement visual && (!visual.IsVisible || visual.Opacity <= 0))
				return false;
			switch (element) {
			case Button button when (button.Text ?? "").Contains (text):
				button.SendClicked ();
				return true;
			case Label label when (label.Text ?? "").Contains (text):
				for (Element e = label; e != null && e != row?.Parent; e = e.Parent)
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
