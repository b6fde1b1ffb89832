/*
 * Call action that starts with the phone icon and the glad_call analytics tag; PhoneNumber has no
 * default.
 */
using System;

namespace Glad.Api.Models.Actions
{
    [Action(Type = "call-action")]
    public class CallAction : BaseAction
    {
        public CallAction()
        {
            Icon = "phone";
            Track = new AnalyticsEvent
            {
                ActionTag = "glad_call"
            };
        }

        public string PhoneNumber { get; set; }
    }
}
