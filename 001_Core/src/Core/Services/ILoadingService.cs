namespace Core.Services
{
	/// <summary>
	/// The host's loading overlay.
	/// </summary>
	public interface ILoadingService
	{
		void Show (string text);
		void Hide ();
	}
}
