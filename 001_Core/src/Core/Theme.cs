/*
 * Holds the app's colours and turns them into named styles. Create starts from the property
 * defaults, applies a palette by name and then the product's overrides, both through Set, which
 * writes properties by reflection, so an override replaces a palette value. App builds
 * Theme.Current this way and calls AddStyles once, which copies the colours into the resource
 * dictionary.
 */
using System.Collections.Generic;
using System.Reflection;
using Xamarin.Forms;

namespace Core
{
	/// <summary>
	/// The app's colours, from a named palette and then the product's overrides (keys name
	/// properties), and the named text styles built from them.
	/// </summary>
	public class Theme
	{
		/// <summary>
		/// Palette names and keys are matched case-sensitively. A key that names no Theme property
		/// is skipped without error.
		/// </summary>
		static readonly Dictionary<string, Dictionary<string, object>> Palettes = new Dictionary<string, Dictionary<string, object>> {
			{ "silver", new Dictionary<string, object> {
				{ "BackgroundColor", Color.FromHex ("#F2F2F2") },
				{ "LightBackgroundColor", Color.FromHex ("#E8E8EA") },
				{ "BorderColor", Color.FromHex ("#D6D6D8") },
				{ "DarkBorderColor", Color.FromHex ("#A9A9AD") },
				{ "BottomBarBackgroundColor", Color.FromHex ("#5E6066") },
				{ "NavigationBgColor", Color.FromHex ("#8E9096") },
				{ "IconColor", Color.FromHex ("#6D6F75") },
				{ "AccentColor", Color.FromHex ("#4A4C52") },
				{ "TextColor", Color.FromHex ("#2B2B2E") },
				{ "SecondaryTextColor", Color.FromHex ("#8A8A8F") },
				{ "SplashTextColor", Color.FromHex ("#2B2B2E") },
			} },
		};

		/// <summary>
		/// This stays a plain default theme until App replaces it.
		/// </summary>
		public static Theme Current { get; set; } = new Theme ();

		/// <summary>
		/// These defaults remain for any colour that neither the palette nor the overrides set.
		/// </summary>
		public Color BackgroundColor { get; set; } = Color.White;
		public Color LightBackgroundColor { get; set; } = Color.White;
		public Color BorderColor { get; set; } = Color.LightGray;
		public Color DarkBorderColor { get; set; } = Color.Gray;
		public Color BottomBarBackgroundColor { get; set; } = Color.Gray;
		public Color NavigationBgColor { get; set; } = Color.Gray;
		public Color IconColor { get; set; } = Color.Gray;
		public Color AccentColor { get; set; } = Color.Black;
		public Color TextColor { get; set; } = Color.Black;
		public Color SecondaryTextColor { get; set; } = Color.Gray;
		public Color SplashTextColor { get; set; } = Color.Black;

		/// <summary>
		/// An unknown name keeps the plain defaults; an override key that names no property is
		/// skipped; a string value for a colour is read as hex.
		/// </summary>
		public static Theme Create (string name, IDictionary<string, object> overrides)
		{
			// For example, Create("silver", {"AccentColor": "#FF0000"}) applies every silver
			// colour, and then AccentColor becomes red from the hex string.
			var theme = new Theme ();
			if (name != null && Palettes.TryGetValue (name, out var palette))
				theme.Set (palette);
			if (overrides != null)
				theme.Set (overrides);
			return theme;
		}

		void Set (IDictionary<string, object> values)
		{
			foreach (var pair in values) {
				var property = typeof(Theme).GetRuntimeProperty (pair.Key);
				// Static properties such as Current are refused, so an override cannot replace the
				// shared theme.
				if (property == null || property.GetMethod.IsStatic)
					continue;
				// Only string values aimed at Color properties are converted. Any other value must
				// already have the property's type, or SetValue throws.
				var value = pair.Value is string s && property.PropertyType == typeof(Color) ? Color.FromHex (s) : pair.Value;
				property.SetValue (this, value);
			}
		}

		public void AddStyles (ResourceDictionary resources)
		{
			// Views look these styles up by key, for example through BasePage.GetStyle.
			// "listTitleStyle" is cased differently from the rest and must be matched exactly.
			resources ["TitleTextStyle"] = LabelStyle (16, TextColor, FontAttributes.Bold);
			resources ["TitleTextBoldStyle"] = LabelStyle (22, TextColor, FontAttributes.Bold);
			resources ["SectionTitleStyle"] = LabelStyle (18, TextColor, FontAttributes.Bold);
			resources ["listTitleStyle"] = LabelStyle (15, TextColor, FontAttributes.None);
			resources ["HtmlTextStyle"] = LabelStyle (14, TextColor, FontAttributes.None);
			resources ["SmallTextStyle"] = LabelStyle (12, TextColor, FontAttributes.None);
			resources ["SmallGrayTextStyle"] = LabelStyle (12, SecondaryTextColor, FontAttributes.None);
			// The secondary button uses the light background, accent text and a 1-unit border in
			// the border colour.
			resources ["SecondaryButtonStyle"] = new Style (typeof(Button)) {
				Setters = {
					new Setter { Property = Button.BackgroundColorProperty, Value = LightBackgroundColor },
					new Setter { Property = Button.TextColorProperty, Value = AccentColor },
					new Setter { Property = Button.BorderColorProperty, Value = BorderColor },
					new Setter { Property = Button.BorderWidthProperty, Value = 1.0 },
				}
			};
		}

		/// <summary>
		/// Every label style sets exactly these three properties: font size, text colour and font
		/// attributes.
		/// </summary>
		static Style LabelStyle (double fontSize, Color color, FontAttributes attributes)
		{
			return new Style (typeof(Label)) {
				Setters = {
					new Setter { Property = Label.FontSizeProperty, Value = fontSize },
					new Setter { Property = Label.TextColorProperty, Value = color },
					new Setter { Property = Label.FontAttributesProperty, Value = attributes },
				}
			};
		}
	}
}
