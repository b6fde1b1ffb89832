using System;

namespace Glad.Api.Models.Actions
{
	/// <summary>
	/// A BaseAction with no members of its own, tagged "favorite-action".
	/// </summary>
	[Action(Type = "favorite-action")]
	public class FavoriteAction : BaseAction
	{
		public FavoriteAction()
		{
		}
	}
}
