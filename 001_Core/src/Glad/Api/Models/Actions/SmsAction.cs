using System;

namespace Glad.Api.Models.Actions
{
    /// <summary>
    /// SMS action with recipient and text, preset with the sms icon and glad_sms tag; both strings
    /// start null.
    /// </summary>
    [Action(Type = "sms-action")]
    public class SmsAction : BaseAction
    {
        public SmsAction()
        {
            Icon = "sms";
            Track = new AnalyticsEvent
            {
                ActionTag = "glad_sms"
            };
        }

        public string To { get; set; }
        public string Contents { get; set; }
    }
}
