/*
 * Reads the card's descriptor as the small left-image card descriptor, or null when it is another
 * kind.
 */
using Glad.Api.Models;

namespace Core.ViewModels
{
	public class CardViewImageLeftSmallModel : ViewModel
	{
		public CardViewImageLeftSmallFragmentDescriptor Model
		{
			get { return ViewFragmentDescriptor as CardViewImageLeftSmallFragmentDescriptor; }
		}
	}
}
