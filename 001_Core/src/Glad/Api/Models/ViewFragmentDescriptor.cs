/*
 * Base view descriptor that holds a renderer name taken from the class's [View] tag, plus shared
 * attributes, precomputed items, bottom buttons and a passphrase flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Newtonsoft.Json;

using Glad.Api.Models.Actions;

namespace Glad.Api.Models
{
	public class ViewFragmentDescriptor 
	{
		public ViewFragmentDescriptor()
		{
			Precomputes = new List<ViewPrecomputedItem>();
			// Keys ignore case, so Attributes["Color"] and Attributes["color"] are one entry; the
			// private setter keeps this dictionary in place.
			Attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Order 0 writes renderer ahead of the other properties in ToJson output.
		/// </summary>
		[JsonProperty(Order = 0)]
		public virtual string Renderer
		{
			get
			{
				// First throws InvalidOperationException for a class with no [View] tag anywhere
				// in its chain, such as a bare ViewFragmentDescriptor.
				var viewAttribute = GetType().GetTypeInfo().GetCustomAttributes(typeof(ViewAttribute), true).First() as ViewAttribute;
				return viewAttribute.Type;
			}
		}
		public TimeSpan Elapsed { get; set; }
		public Dictionary<string, string> Attributes { get; private set; }
		public List<ViewPrecomputedItem> Precomputes { get; set; }
		/// <summary>
		/// Starts null, and ToJson omits it until it is set.
		/// </summary>
		public List<BaseAction> BottomButtons { get; set; }
        public bool PassphraseRequired { get; set; }
	}
}
