using System.Collections.Generic;

namespace Glad.Api.Models
{
	[View(Type = "gallery-view")]
	public class GalleryViewDescriptor : ViewDescriptor
	{
		public GalleryViewDescriptor()
		{
		}

		public MediaGallery MediaGallery { get; set; }
	}

	public class MediaGallery
	{
		public MediaGallery()
		{
		}

		public List<Media> Photos { get; set; }
	}

	/// <summary>
	/// One photo: Full is the full-size image, Thumb its thumbnail.
	/// </summary>
	public class Media
	{
		public Media()
		{
		}

		public string Full { get; set; }
		public string Thumb { get; set; }
	}
}
