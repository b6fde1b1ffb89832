using Glad.Api.Models.Actions;

namespace Glad.Api.Models
{
	/// <summary>
	/// A map of points, centred on Center when given, otherwise on the first point.
	/// </summary>
	[View(Type = "map-view")]
	public class MapViewDescriptor : ViewDescriptor
	{
		public MapViewDescriptor()
		{
			// The same zoom as MapAction, kept when the payload leaves it out.
			MapZoomLevel = new MapZoomLevel { Miles = 15, GoogleMapsLevel = 8 };
		}

		public MapPoint Center { get; set; }
		public MapPoint[] Points { get; set; }
		public MapZoomLevel MapZoomLevel { get; set; }
	}

	/// <summary>
	/// A place on a map. ItemId matches the ListItem it stands for; Action runs when it is tapped.
	/// </summary>
	public class MapPoint
	{
		public MapPoint()
		{
		}

		public double Lat { get; set; }
		public double Lng { get; set; }
		public string Title { get; set; }
		public string Subtitle { get; set; }
		public int ItemId { get; set; }
		public BaseAction Action { get; set; }
	}

	public class MapZoomLevel
	{
		public MapZoomLevel()
		{
		}

		public double Miles { get; set; }
		public int GoogleMapsLevel { get; set; }
	}
}
