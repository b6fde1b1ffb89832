namespace Core.Services
{
	/// <summary>
	/// The host's analytics: screens shown and action events.
	/// </summary>
	public interface ITrackerService
	{
		void TrackScreen (string path);
		void TrackEvent (string actionTag);
	}
}
