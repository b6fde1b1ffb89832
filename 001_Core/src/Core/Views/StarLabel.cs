/*
 * Renders a bindable 0 to 5 rating as a five-character star string. The property-changed callback
 * redraws the text whenever Stars changes.
 */
using System;
using Xamarin.Forms;

namespace Core.Views
{
	/// <summary>
	/// Shows a rating of 0 to 5 as filled and empty stars.
	/// </summary>
	public class StarLabel : Label
	{
		public static readonly BindableProperty StarsProperty = BindableProperty.Create ("Stars", typeof(double), typeof(StarLabel), 0.0,
			propertyChanged: (b, o, n) => ((StarLabel)b).UpdateText ());

		public StarLabel (string starsBinding)
		{
			TextColor = Theme.Current.IconColor;
			this.SetBinding (StarsProperty, starsBinding);
			// The default 0.0 raises no change, so without this call the text would stay empty
			// until a different value arrives.
			UpdateText ();
		}

		public double Stars {
			get { return (double)GetValue (StarsProperty); }
			set { SetValue (StarsProperty, value); }
		}

		void UpdateText ()
		{
			// Rounds, then clamps. For example, 3.6 gives ★★★★☆ and 7 gives five filled stars.
			var filled = (int)Math.Max (0, Math.Min (5, Math.Round (Stars)));
			Text = new string ('★', filled) + new string ('☆', 5 - filled);
		}
	}
}
