using System.Collections.Generic;

namespace Core
{
	/// <summary>
	/// A product's settings that the app reads.
	/// </summary>
	public interface IConfig
	{
		string BaseApiUrl { get; }

		string Theme { get; }

		/// <summary>
		/// Keys name Theme properties; their values replace the theme's.
		/// </summary>
		IDictionary<string, object> ThemeOverrides { get; }
	}
}
