/*
 * A BaseAction with no members of its own, tagged "change-reservation".
 */
using System;

namespace Glad.Api.Models.Actions
{
	[Action(Type = "change-reservation")]
	public class ChangeReservationAction : BaseAction
	{
		public ChangeReservationAction()
		{
		}
	}
}
