/*
 * Exposes the base view model's fragment descriptor as an address descriptor, whose Renderer text
 * the address view shows.
 */
using Core.Helpers;
using Glad.Api.Models;
using Glad.Api.Models.Actions;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Forms;

namespace Core.ViewModels
{
	public class SectionViewAddressViewModel : ViewModel
    {
		public SectionViewAddressViewModel()
		{

		}

		public SectionViewAddressFragmentDescriptor Model
		{
			// The as cast returns null when the descriptor is of another type.
			get { return this.ViewFragmentDescriptor as SectionViewAddressFragmentDescriptor; }
		}
	}
}
