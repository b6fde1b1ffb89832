/*
 * Marks an action class with the Type string that BaseAction.Type returns at run time.
 */
using System;

namespace Glad.Api.Models.Actions
{
	[AttributeUsage(AttributeTargets.Class)]
	public class ActionAttribute : Attribute
	{
		public ActionAttribute()
		{
		}

		public string Type { get; set; }
	}
}
