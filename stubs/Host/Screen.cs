// Stand-in for the phone's display: writes the page the user sees as text, one line per thing shown.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Core;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace Glad.Stubs
{
	public static partial class Host
	{
		// The page as text: the title, the tabs (the current one in brackets), toolbar items, then what the page
		// shows in visual order; each list row on one line ("- a | b"). Default: the page the user sees now.
		public static string ScreenText (Page page = null) => Screen (page).Text;

		internal static (string Text, bool Busy) Screen (Page page)
		{
			Start ();
			(string, bool) result = default;
			Main.Send (_ => {
				Render ();
				var chain = Chain (page ?? Top ());
				var writer = new ScreenWriter ();
				if (chain.Count > 0) {
					writer.Text.AppendLine (chain.Last ().Title);
					foreach (var tabs in chain.OfType<TabbedPage> ())
						writer.Add (string.Join (" | ", tabs.Children.Select (t => t == tabs.CurrentPage ? $"[{t.Title}]" : t.Title)));
					foreach (var item in chain.SelectMany (p => p.ToolbarItems))
						writer.Add ($"[toolbar {item.Text}]");
					writer.Walk (chain.Last ());
				}
				if (page == null && HudText != null) {
					writer.Add ($"[hud {HudText}]");
					writer.Busy = true;
				}
				result = (writer.Text.ToString (), writer.Busy);
			}, null);
			return result;
		}
	}

	sealed class ScreenWriter
	{
		static Dictionary<char, string> fontAwesome, icons;
		List<string> row;

		public StringBuilder Text { get; } = new StringBuilder ();

		public bool Busy { get; set; }

		public void Add (string text)
		{
			// Runs of whitespace, line breaks included, become one space, so multi-line text is
			// written on one line.
			text = Regex.Replace (text ?? "", @"\s+", " ").Trim ();
			if (text.Length == 0)
				return;
			if (row != null)
				row.Add (text);
			else
				Text.AppendLine (text);
		}

		public void Walk (Element element)
		{
			// Only IsVisible and Opacity hide an element; one clipped, scrolled away or placed off
			// screen is still written, unlike on a real display.
			if (Host.Hidden (element))
				return;
			switch (element) {
			case Label label:
				var text = label.FormattedText != null ? string.Concat (label.FormattedText.Spans.Select (s => s.Text)) : label.Text;
				Add (Glyphs (label.UpdateFormsText (label.TextType == TextType.Html ? StripHtml (text) : text, label.TextTransform), label.FontFamily));
				return;
			case Button button:
				Add ($"[button {Glyphs (button.Text, button.FontFamily)}]");
				return;
			case Entry entry:
				Add (Field ("entry", entry.IsPassword ? new string ('*', entry.Text?.Length ?? 0) : entry.Text, entry.Placeholder));
				return;
			case Editor editor:
				Add (Field ("editor", editor.Text, editor.Placeholder));
				return;
			case SearchBar search:
				Add (Field ("search", search.Text, search.Placeholder));
				return;
			case Image image:
				Add (Source (image.Source));
				return;
			case ActivityIndicator indicator:
				if (indicator.IsRunning) {
					Add ("[loading]");
					Busy = true;
				}
				return;
			case WebView web:
				// Nothing is loaded: a web view is written as its URL, or as its HTML with the
				// tags removed.
				Add (web.Source is UrlWebViewSource url ? $"[web {url.Url}]" : web.Source is HtmlWebViewSource html ? $"[web {StripHtml (html.Html)}]" : null);
				return;
			case Map map:
				Add ("[map]");
				foreach (var pin in map.Pins)
					Add ($"[pin {pin.Label} | {pin.Address}]");
				return;
			case Switch toggle:
				Add (toggle.IsToggled ? "[switch on]" : "[switch off]");
				return;
			case Picker picker:
				Add ($"[picker {picker.Title}: {(picker.SelectedIndex >= 0 ? picker.Items [picker.SelectedIndex] : "")}]");
				return;
			case ListView list:
				WalkList (list);
				return;
			case Grid grid:
				// Grid children are written by row, then column, not by pixel position, so a child
				// spanning rows sorts by its first row.
				foreach (var child in grid.Children.OrderBy (Grid.GetRow).ThenBy (Grid.GetColumn))
					Walk (child);
				return;
			}
			// Any other layout is written in the order of its logical children, not by where it
			// places them.
			foreach (var child in ((IElementController)element).LogicalChildren.ToArray ())
				Walk (child);
		}

		void WalkList (ListView list)
		{
			var controller = (IListViewController)list;
			if (controller.HeaderElement != null)
				Walk (controller.HeaderElement);
			if (list.IsRefreshing) {
				Add ("[loading]");
				Busy = true;
			}
			var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
			if (list.IsGroupingEnabled) {
				for (var i = 0; i < items.Count; i++) {
					var group = items.GetGroup (i);
					Row (group.HeaderContent, "");
					foreach (var cell in group)
						Row (cell, "- ");
				}
			} else {
				foreach (var cell in items)
					Row (cell, "- ");
			}
			if (controller.FooterElement != null)
				Walk (controller.FooterElement);
		}

		// A list row: what its cell shows, on one line (a group header without the "- ").
		void Row (Cell cell, string prefix)
		{
			var outer = row;
			row = new List<string> ();
			switch (cell) {
			case ViewCell view:
				if (view.View != null)
					Walk (view.View);
				break;
			case TextCell text:
				Add (Source ((text as ImageCell)?.ImageSource));
				Add (text.Text);
				Add (text.Detail);
				break;
			case SwitchCell toggle:
				Add (toggle.Text);
				Add (toggle.On ? "[switch on]" : "[switch off]");
				break;
			case EntryCell entry:
				Add (entry.Label);
				Add (Field ("entry", entry.Text, entry.Placeholder));
				break;
			}
			var texts = row;
			row = outer;
			if (texts.Count > 0)
				Add ((outer == null ? prefix : "") + string.Join (" | ", texts));
		}

		static string Field (string kind, string text, string placeholder) => string.IsNullOrEmpty (text) ? $"[{kind} ({placeholder})]" : $"[{kind} {text}]";

		static string Source (ImageSource source)
		{
			switch (source) {
			case null: return null;
			case UriImageSource uri: return $"[image {uri.Uri}]";
			case FileImageSource file: return $"[image {file.File}]";
			case FontImageSource font: return Glyphs (font.Glyph, font.FontFamily);
			default: return "[image]";
			}
		}

		static string StripHtml (string html) => Regex.Replace (WebUtility.HtmlDecode (Regex.Replace (html ?? "", "<[^>]*>", " ")), @"\s+", " ").Trim ();

		// Icon-font glyphs (private use characters) are written as [icon name], named by the app's icon tables.
		static string Glyphs (string text, string fontFamily)
		{
			if (text == null || !text.Any (IsGlyph))
				return text;
			if (fontAwesome == null) {
				fontAwesome = Names (typeof (FontAwesome).GetFields (BindingFlags.Public | BindingFlags.Static).Select (f => (f.Name, f.GetValue (null) as string)));
				var table = typeof (Icons).GetField ("IconDictionary", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue (null) as IDictionary<string, string>;
				icons = Names ((table ?? new Dictionary<string, string> ()).Select (p => (p.Key, p.Value)));
			}
			var (first, second) = fontFamily?.IndexOf ("awesome", StringComparison.OrdinalIgnoreCase) >= 0 ? (fontAwesome, icons) : (icons, fontAwesome);
			return string.Concat (text.Select (c => !IsGlyph (c) ? c.ToString () : $"[icon {(first.TryGetValue (c, out var name) || second.TryGetValue (c, out name) ? name : $"U+{(int)c:X4}")}]"));
		}

		static bool IsGlyph (char c) => c >= '\uE000' && c <= '\uF8FF';

		static Dictionary<char, string> Names (IEnumerable<(string Name, string Glyph)> glyphs)
		{
			var names = new Dictionary<char, string> ();
			foreach (var (name, glyph) in glyphs)
				if (glyph?.Length == 1)
					names.TryAdd (glyph [0], name);
			return names;
		}
	}
}
