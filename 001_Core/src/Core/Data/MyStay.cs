using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Core.Data
{
	/// <summary>
	/// The signed-in guest's stay from /mystay, kept field by field as the API sends it.
	/// </summary>
	public class MyStay
	{
		[JsonExtensionData]
		public IDictionary<string, JToken> Fields { get; set; } = new Dictionary<string, JToken> ();
	}
}
