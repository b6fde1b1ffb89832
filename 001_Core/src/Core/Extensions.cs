using System.Collections.Generic;
using System.Linq;
using Glad.Api.Models.Icons;

namespace Core
{
	public static class Extensions
	{
		public static bool HasValue (this string s)
		{
			return !string.IsNullOrWhiteSpace (s);
		}

		/// <summary>
		/// An IconMap key or a plain icon name to its glyph in Icons; empty when unknown.
		/// </summary>
		public static string ToIcon (this string key)
		{
			if (key == null)
				return string.Empty;
			var name = IconMap.Icons.FirstOrDefault (i => i.Key == key)?.Icon ?? key;
			return Icons.GetIcon (name.ToLowerInvariant ());
		}

		/// <summary>
		/// Splits the sequence into chunks of size items; the last may be shorter.
		/// </summary>
		public static IEnumerable<List<T>> GroupSelect<T> (this IEnumerable<T> source, int size)
		{
			return source.Select ((x, i) => new { x, i }).GroupBy (p => p.i / size, p => p.x).Select (g => g.ToList ());
		}
	}
}
