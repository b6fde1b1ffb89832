// Stand-in for the Xamarin.Forms.Maps package: a map view that keeps its region and pins but draws
// nothing, as no platform map renderer is present.
using System;
using System.Collections.ObjectModel;

namespace Xamarin.Forms.Maps
{
	public struct Position
	{
		public Position (double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public double Latitude { get; }

		public double Longitude { get; }
	}

	public struct Distance
	{
		const double MetersPerMile = 1609.344;

		public Distance (double meters)
		{
			Meters = meters;
		}

		public double Meters { get; }

		public double Miles => Meters / MetersPerMile;

		public static Distance FromMiles (double miles) => new Distance (miles * MetersPerMile);
	}

	public sealed class MapSpan
	{
		MapSpan (Position center, Distance radius)
		{
			Center = center;
			Radius = radius;
		}

		public Position Center { get; }

		public Distance Radius { get; }

		public static MapSpan FromCenterAndRadius (Position center, Distance radius) => new MapSpan (center, radius);
	}

	public class Pin
	{
		public Position Position { get; set; }

		public string Label { get; set; }

		public string Address { get; set; }

		public event EventHandler Clicked;

		// What the platform renderer does when the pin's marker is tapped; the host calls it.
		public void SendMarkerClick ()
		{
			Clicked?.Invoke (this, EventArgs.Empty);
		}

		// Pins with the same place and texts compare equal.
		public override bool Equals (object obj)
		{
			return obj is Pin other && Position.Equals (other.Position) && Label == other.Label && Address == other.Address;
		}

		public override int GetHashCode ()
		{
			return (Position, Label, Address).GetHashCode ();
		}
	}

	public class Map : View
	{
		public Map ()
		{
		}

		public Map (MapSpan region)
		{
			VisibleRegion = region;
		}

		public ObservableCollection<Pin> Pins { get; } = new ObservableCollection<Pin> ();

		public bool IsShowingUser { get; set; }

		// The region last moved to; null until a region is given.
		public MapSpan VisibleRegion { get; protected set; }

		public virtual void MoveToRegion (MapSpan mapSpan)
		{
			VisibleRegion = mapSpan ?? throw new ArgumentNullException (nameof (mapSpan));
		}
	}
}
