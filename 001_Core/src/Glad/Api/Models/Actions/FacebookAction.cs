using System;

namespace Glad.Api.Models.Actions
{
	/// <summary>
	/// A BaseAction with no members of its own, tagged "facebook-action".
	/// </summary>
	[Action(Type = "facebook-action")]
	public class FacebookAction : BaseAction
	{
		public FacebookAction()
		{
		}
	}
}
