/*
 * Holds the user-facing texts as compile-time constants, so they are inlined where they are used
 * and do not vary by culture at run time.
 */
namespace Core.Resx
{
	/// <summary>
	/// The app's user-facing texts.
	/// </summary>
	public static class Strings
	{
		public const string Ok = "OK";
		public const string Cancel = "Cancel";
		public const string Loading = "Loading";
		public const string Logout = "Logout";
		public const string Favorites = "Favorites";
		public const string Search = "Search";
		public const string All = "All";
		public const string AddAPhoto = "Add a photo";
		public const string TakePhoto = "Take photo";
		public const string ChooseFromLibrary = "Choose from library";
		/// <summary>
		/// This is a format string: {0} takes the search term, so "pool" gives Results for "pool".
		/// </summary>
		public const string MapTitleSearchResults = "Results for \"{0}\"";
		public const string EmptyMapTitle = "Map";
		public const string EmptyMapMessage = "There are no places to show on the map.";
		public const string NoNetworkTitle = "No connection";
		public const string NoNetworkMessage = "Please check your internet connection and try again.";
		/// <summary>
		/// App.Logout shows this title and the message below after it switches to the guest
		/// screens.
		/// </summary>
		public const string InvalidSessionTitle = "Signed out";
		public const string InvalidSessionMessage = "Your session is no longer valid. Please sign in again.";
	}
}
