using System;

namespace Glad.Api.Models.Actions
{
    /// <summary>
    /// Map action that holds point arrays and starts with the map icon and the glad_map tag, the
    /// same tag ExternalMapAction uses.
    /// </summary>
    [Action(Type="map-action")]
    public class MapAction : BaseAction
    {
        public MapAction()
        {
            Icon = "map";
            Track = new AnalyticsEvent
            {
                ActionTag = "glad_map"
            };
        }

        public MapPoint[] Points { get; set; }
        public MapPoint[] FilteredPoints { get; set; }
        public bool ShowEmptyMapNotice { get; set; }

        /// <summary>
        /// There is no setter, so every read builds a new object with Miles 15 and GoogleMapsLevel
        /// 8, and changes made to that object are lost.
        /// </summary>
        public MapZoomLevel MapZoomLevel
        {
            get { return new MapZoomLevel { Miles = 15, GoogleMapsLevel = 8 }; }
        }
    }
}
