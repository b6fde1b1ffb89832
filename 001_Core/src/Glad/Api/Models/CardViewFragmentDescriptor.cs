using System.Collections.Generic;

using Newtonsoft.Json;

using Glad.Api.Models.Actions;

namespace Glad.Api.Models
{
	/// <summary>
	/// Base type for the cards of a card list. Tapping a card opens Path, or View when it is given.
	/// A card that names a SourcePath is loaded from there.
	/// </summary>
	public class CardViewFragmentDescriptor : ViewFragmentDescriptor
	{
		public CardViewFragmentDescriptor()
		{
		}

		public string Title { get; set; }
		public string Path { get; set; }
		public ViewFragmentDescriptor View { get; set; }
		public string SourcePath { get; set; }
		public string Content { get; set; }
		public string Image { get; set; }
		public string Icon { get; set; }
		public BaseAction Action1 { get; set; }
		public BaseAction Action2 { get; set; }
	}

	[View(Type = "card-view-image-left")]
	public class CardViewImageLeftFragmentDescriptor : CardViewFragmentDescriptor
	{
		public CardViewImageLeftFragmentDescriptor()
		{
		}
	}

	/// <summary>
	/// PrimaryAction covers the whole card; the action row shows only when HasActions.
	/// </summary>
	[View(Type = "card-view-image-right")]
	public class CardViewImageRightFragmentDescriptor : CardViewFragmentDescriptor
	{
		public CardViewImageRightFragmentDescriptor()
		{
		}

		public double ContentHeight { get; set; }
		public BaseAction PrimaryAction { get; set; }

		[JsonIgnore]
		public bool HasActions
		{
			get { return Action1 != null || Action2 != null; }
		}
	}

	[View(Type = "card-view-image-top")]
	public class CardViewImageTopFragmentDescriptor : CardViewFragmentDescriptor
	{
		public CardViewImageTopFragmentDescriptor()
		{
		}
	}

	[View(Type = "card-view-image-top-list")]
	public class CardViewImageTopListFragmentDescriptor : CardViewFragmentDescriptor
	{
		public CardViewImageTopListFragmentDescriptor()
		{
		}

		public List<ListItem> Items { get; set; }
	}

	[View(Type = "card-view-horizontal-list")]
	public class CardViewHorizontalListFragmentDescriptor : CardViewFragmentDescriptor
	{
		public CardViewHorizontalListFragmentDescriptor()
		{
		}

		public string SectionTitle { get; set; }
		public List<ListItem> Items { get; set; }
	}

	[View(Type = "card-view-image-left-small")]
	public class CardViewImageLeftSmallFragmentDescriptor : CardViewFragmentDescriptor
	{
		public CardViewImageLeftSmallFragmentDescriptor()
		{
		}
	}

	/// <summary>
	/// The card list shows this card with the image-left view model, which reads it as an
	/// image-left card.
	/// </summary>
	[View(Type = "card-view-unit")]
	public class CardViewUnitFragmentDescriptor : CardViewImageLeftFragmentDescriptor
	{
		public CardViewUnitFragmentDescriptor()
		{
		}
	}

	/// <summary>
	/// The card list has no case for this renderer and falls back to the image-left view model.
	/// </summary>
	[View(Type = "card-view-image-details")]
	public class CardViewImageWithDetailsFragmentDescriptor : CardViewImageLeftFragmentDescriptor
	{
		public CardViewImageWithDetailsFragmentDescriptor()
		{
		}
	}
}
