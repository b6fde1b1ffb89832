using System;

namespace Glad.Api.Models.Actions
{
    /// <summary>
    /// Share action that carries a message and a URL, with the share icon and glad_share tag
    /// preset; values set later replace these defaults.
    /// </summary>
    [Action(Type="share-action")]
    public class ShareAction : BaseAction
    {
        public ShareAction()
        {
            Icon = "share";
            Track = new AnalyticsEvent
            {
                ActionTag = "glad_share"
            };
        }

        public string Message { get; set; }
        public string Url { get; set; }
    }
}
