/*
 * Converts a bound value to display text: it parses the value with the invariant culture,
 * optionally scales and rounds it, then formats it in the binding's culture.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Core
{
	/// <summary>
	/// Formats a number: a fraction as a percentage (0.25 -> 25), rounded to the given decimals.
	/// </summary>
	public class NumberConverter : IValueConverter
	{
		bool isPercentage;
		bool round;
		int? decimals;

		public NumberConverter (bool isPercentage, bool round, int? decimals)
		{
			this.isPercentage = isPercentage;
			this.round = round;
			this.decimals = decimals;
		}

		public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
				return null;
			double number;
			// A value that does not parse as a number, such as a word, is returned unchanged.
			if (!double.TryParse (System.Convert.ToString (value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
				return value;
			if (isPercentage) {
				number *= 100;
			}
			if (round) {
				// When rounding is on but decimals is null, the number is rounded to a whole
				// number.
				number = Math.Round (number, decimals ?? 0);
			}
			// With isPercentage, round and decimals 1, the value 0.1234 becomes 12.34, rounds to
			// 12.3 and prints "12.3".
			return decimals.HasValue ? number.ToString ("F" + decimals.Value, culture) : number.ToString (culture);
		}

		public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException ();
		}
	}
}
