using Glad.Api.Models.Actions;

namespace Glad.Api.Models
{
	/// <summary>
	/// A titled, iconed entry of an action bar or action list; tapping it runs DeviceAction.
	/// </summary>
	public class ActionDetail
	{
		public ActionDetail()
		{
		}

		public string Title { get; set; }
		public string Icon { get; set; }
		public BaseAction DeviceAction { get; set; }
	}
}
