using System.Collections.Generic;

namespace Glad.Api.Models
{
	/// <summary>
	/// A screen of cards; each card's renderer picks its concrete type.
	/// </summary>
	[View(Type = "card-list")]
	public class CardListViewDescriptor : ViewDescriptor
	{
		public CardListViewDescriptor()
		{
		}

		public List<CardViewFragmentDescriptor> Cards { get; set; }
	}
}
