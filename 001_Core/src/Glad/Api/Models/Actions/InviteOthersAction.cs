using System;

namespace Glad.Api.Models.Actions
{
	/// <summary>
	/// Invite action that only presets the people icon and the glad_invite tag.
	/// </summary>
	[Action(Type = "invite-action")]
    public class InviteOthersAction : BaseAction
	{
		public InviteOthersAction()
		{
			Icon = "people";
			Track = new AnalyticsEvent
			{
				ActionTag = "glad_invite"
			};
		}
	}
}
