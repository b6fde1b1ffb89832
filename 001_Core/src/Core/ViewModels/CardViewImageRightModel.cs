/*
 * View model for the image-right card whose Model returns the fragment descriptor as that card's
 * type, or null for any other descriptor.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Core.Interfaces;
using Core.Models;
using Glad.Api.Models;

namespace Core.ViewModels
{
	public class CardViewImageRightModel : ViewModel
	{
		public CardViewImageRightModel()
		{
			
		}
			
		public CardViewImageRightFragmentDescriptor Model
		{
			get {
				return this.ViewFragmentDescriptor as CardViewImageRightFragmentDescriptor;
			}
		}
	}
}
