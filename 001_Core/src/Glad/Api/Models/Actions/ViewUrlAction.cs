using System;

namespace Glad.Api.Models.Actions
{
    /// <summary>
    /// Opens a URL, starting with the web icon and glad_view_url tag; Url starts null.
    /// </summary>
    [Action(Type="url-action")]
    public class ViewUrlAction : BaseAction
    {
        public ViewUrlAction()
        {
            Icon = "web";
            Track = new AnalyticsEvent
            {
                ActionTag = "glad_view_url"
            };
        }

        public string Url { get; set; }
    }
}
