/*
 * Email action that starts with the email-open icon and the glad_email tag. The recipient, subject
 * and body start null and are never checked.
 */
using System;

namespace Glad.Api.Models.Actions
{
    [Action(Type="email-action")]
    public class EmailAction : BaseAction
    {
        public EmailAction()
        {
            Icon = "email-open";
            Track = new AnalyticsEvent
            {
                ActionTag = "glad_email"
            };
        }

        public string To { get; set; }
        public string Subject { get; set; }
        public string Contents { get; set; }
    }
}
