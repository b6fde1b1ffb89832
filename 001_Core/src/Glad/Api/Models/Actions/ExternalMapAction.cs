using System;

namespace Glad.Api.Models.Actions
{
    /// <summary>
    /// Opens one point externally, starting with the map-marker icon and glad_map tag; Point starts
    /// null.
    /// </summary>
    [Action(Type = "external-map-action")]
    public class ExternalMapAction : BaseAction
    {
        public ExternalMapAction()
        {
            Icon = "map-marker";
            Track = new AnalyticsEvent
            {
                ActionTag = "glad_map"
            };
        }

        public MapPoint Point { get; set; }
    }
}
