/*
 * Defines a section-list screen and nine fragment types that can fill its Sections. Each fragment
 * class only carries data and is told apart by the type tag of its View attribute. Several
 * fragment types mirror whole-screen descriptors: action details, list items and map points are
 * the same model types used elsewhere.
 */
using System.Collections.Generic;

namespace Glad.Api.Models
{
	/// <summary>
	/// A screen of stacked sections; each section is any fragment with a registered view.
	/// </summary>
	[View(Type = "section-view-list")]
	public class SectionViewListDescriptor : ViewDescriptor
	{
		public SectionViewListDescriptor()
		{
		}

		/// <summary>
		/// Typed as the base fragment, so one list can mix every tagged fragment kind.
		/// </summary>
		public List<ViewFragmentDescriptor> Sections { get; set; }
	}

	[View(Type = "section-view-title")]
	public class SectionViewTitleFragmentDescriptor : ViewFragmentDescriptor
	{
		public SectionViewTitleFragmentDescriptor()
		{
		}

		public string Title { get; set; }
		public string SubTitle { get; set; }
		public string Content { get; set; }
	}

	[View(Type = "section-view-action-bar")]
	public class SectionViewActionBarFragmentDescriptor : ViewFragmentDescriptor
	{
		public SectionViewActionBarFragmentDescriptor()
		{
		}

		/// <summary>
		/// The action list has the same shape; only the type tag decides whether the actions appear
		/// as a bar or a list.
		/// </summary>
		public List<ActionDetail> Actions { get; set; }
	}

	[View(Type = "section-view-action-list")]
	public class SectionViewActionListFragmentDescriptor : ViewFragmentDescriptor
	{
		public SectionViewActionListFragmentDescriptor()
		{
		}

		public List<ActionDetail> Actions { get; set; }
	}

	[View(Type = "section-view-address")]
	public class SectionViewAddressFragmentDescriptor : ViewFragmentDescriptor
	{
		/// <summary>
		/// Adds no members of its own; only its tag sets it apart.
		/// </summary>
		public SectionViewAddressFragmentDescriptor()
		{
		}
	}

	[View(Type = "section-view-image")]
	public class SectionViewImageFragmentDescriptor : ViewFragmentDescriptor
	{
		public SectionViewImageFragmentDescriptor()
		{
		}

		public string Image { get; set; }
	}

	[View(Type = "section-view-review")]
	public class SectionViewReviewFragmentDescriptior : ViewFragmentDescriptor
	{
		public SectionViewReviewFragmentDescriptior()
		{
		}

		public double Stars { get; set; }
		public string Guest { get; set; }
		public string Title { get; set; }
		public string Content { get; set; }
	}

	/// <summary>
	/// Tapping the block opens View, a whole screen, under its own title.
	/// </summary>
	[View(Type = "section-view-text-block")]
	public class SectionViewTextBlockFragmentDescriptor : ViewFragmentDescriptor
	{
		public SectionViewTextBlockFragmentDescriptor()
		{
		}

		public string Content { get; set; }
		/// <summary>
		/// Typed as ViewDescriptor rather than ViewFragmentDescriptor, so only whole-screen
		/// descriptors fit here, unlike ListItem.View, which takes any fragment.
		/// </summary>
		public ViewDescriptor View { get; set; }
	}

	[View(Type = "section-view-list-section")]
	public class SectionViewListSectionFragmentDescriptor : ViewFragmentDescriptor
	{
		public SectionViewListSectionFragmentDescriptor()
		{
		}

		public string SectionTitle { get; set; }
		/// <summary>
		/// Same ListItem type as the simple and image lists, so each item's Path, PathTitle and
		/// View are available here too.
		/// </summary>
		public List<ListItem> Items { get; set; }
	}

	/// <summary>
	/// Centres on Center when given, otherwise on the first point.
	/// </summary>
	[View(Type = "section-view-map-view")]
	public class SectionViewMapViewFragmentDescriptor : ViewFragmentDescriptor
	{
		public SectionViewMapViewFragmentDescriptor()
		{
		}

		/// <summary>
		/// Same shape as MapViewDescriptor's Center and Points, but there is no MapZoomLevel and so
		/// no default zoom.
		/// </summary>
		public MapPoint Center { get; set; }
		public MapPoint[] Points { get; set; }
	}
}
