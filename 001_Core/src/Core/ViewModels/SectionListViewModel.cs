/*
 * Exposes the loaded descriptor as a SectionViewListDescriptor, or null for any other type.
 */
using Glad.Api.Models;
using Xamarin.Forms;
using Core.Data;

namespace Core.ViewModels
{
	public class SectionListViewModel : ViewModel
	{
		public SectionListViewModel ()
		{
		}

		public SectionViewListDescriptor Model { get { return ViewFragmentDescriptor as SectionViewListDescriptor; } }
	}
}
