using System;

namespace Glad.Api.Models.Actions
{
	/// <summary>
	/// A BaseAction with no members of its own, tagged "view-root-action".
	/// </summary>
	[Action(Type = "view-root-action")]
	public class ViewRootAction : BaseAction
	{
		public ViewRootAction()
		{
		}
	}
}
