/*
 * Common base for actions, with display text, an analytics event and a Type taken from the class's
 * [Action] tag.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Glad.Api.Models.Actions
{
	public class BaseAction
	{
		protected BaseAction()
		{
		}

		public string Icon { get; set; }
        public string Title { get; set; }
		public string PathTitle { get; set; }
        public AnalyticsEvent Track { get; set; }

		public virtual string Type
		{
			get
			{
				// Reads the attribute on every access and includes one inherited from a base
				// class; First throws InvalidOperationException when no class in the chain carries
				// [Action].
				var actionAttribute = GetType().GetTypeInfo().GetCustomAttributes(typeof(ActionAttribute), true).First() as ActionAttribute;
				return actionAttribute.Type;
			}
		}
    }
}
