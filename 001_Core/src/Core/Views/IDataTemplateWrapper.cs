/*
 * Pairs a row template with the item type it serves, or marks it as the default.
 */
using System;
using Xamarin.Forms;

namespace Core.Views
{
	public interface IDataTemplateWrapper
	{
		bool IsDefault { get; set; }

		Type Type { get; }

		DataTemplate WrappedTemplate { get; set; }
	}
}
