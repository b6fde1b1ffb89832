namespace Glad.Api.Models
{
	/// <summary>
	/// The tag tracked when an action runs.
	/// </summary>
	public class AnalyticsEvent
	{
		public AnalyticsEvent()
		{
		}

		public string ActionTag { get; set; }
	}
}
