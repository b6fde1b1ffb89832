using System;

namespace Glad.Api.Models
{
	/// <summary>
	/// Supplies the discriminator that ViewFragmentDescriptor.Renderer reads. Allowed only on
	/// classes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ViewAttribute : Attribute
	{
		public ViewAttribute()
		{
		}

		public string Type { get; set; }
	}
}
