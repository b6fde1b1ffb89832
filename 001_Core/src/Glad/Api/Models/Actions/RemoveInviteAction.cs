using System;

namespace Glad.Api.Models.Actions
{
	/// <summary>
	/// A BaseAction with no members of its own, tagged "invite-remove".
	/// </summary>
	[Action(Type = "invite-remove")]
	public class RemoveInviteAction : BaseAction
	{
		public RemoveInviteAction()
		{
		}
	}
}
