/*
 * Exposes the shared fragment descriptor typed as a card descriptor, or null otherwise.
 */
using Glad.Api.Models;

namespace Core.ViewModels
{
	public class CardViewUnitModel : ViewModel
	{
		public CardViewUnitModel()
		{
		}

		public CardViewUnitFragmentDescriptor Model 
		{ 
			get 
			{ 
				return ViewFragmentDescriptor as CardViewUnitFragmentDescriptor; 
			} 
		}
	}
}
