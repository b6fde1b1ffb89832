/*
 * Exception raised when a data template inflates to an object of an unusable type; it records that
 * type and the calling member, whose name the compiler fills in when no name is passed.
 */
using System;
using System.Runtime.CompilerServices;

namespace Core.Exceptions
{
	public class InvalidVisualObjectException : Exception
	{
		InvalidVisualObjectException ()
		{
		}

		public InvalidVisualObjectException (Type inflatedType, [CallerMemberName] String name = null) : base (String.Format ("Invalid template inflated in {0}. Datatemplates must inflate to Xamarin.Forms.View(and subclasses) or a Xamarin.Forms.ViewCell(or subclasses).\nActual Type received: [{1}]", name, inflatedType.Name))
		{
			InflatedType = inflatedType;
			MemberName = name;
		}

		public Type InflatedType { get; set; }

		public String MemberName { get; set; }
	}
}
