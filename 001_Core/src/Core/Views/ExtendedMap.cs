using System;
using Glad.Api.Models;
using Xamarin.Forms.Maps;

namespace Core.Views
{
	/// <summary>
	/// A map that keeps its zoom level and reports pin taps from the platform through PinClicked.
	/// </summary>
	public class ExtendedMap : Map
	{
		public ExtendedMap ()
		{
		}

		public ExtendedMap (MapSpan region) : base (region)
		{
		}

		public MapZoomLevel MapZoomLevel { get; set; }

		public event EventHandler PinClicked;
	}
}
