using System.Threading.Tasks;
using Xamarin.Forms;

namespace Core.Data
{
	/// <summary>
	/// The guest's walkthrough flag and sign-in token, kept in the app's saved properties.
	/// </summary>
	public class IdentityContext
	{
		const string WalkthroughKey = "HasViewedWalkthrough";
		const string TokenKey = "AccessToken";

		public static IdentityContext Current { get; } = new IdentityContext ();

		public bool HasViewedWalkthrough => Get (WalkthroughKey) is bool viewed && viewed;

		public string AccessToken => Get (TokenKey) as string;

		public bool IsSignedIn => AccessToken.HasValue ();

		public Task SetHasViewedWalkthrough (bool value) => Set (WalkthroughKey, value);

		/// <summary>
		/// A null token signs the guest out.
		/// </summary>
		public Task SetAccessToken (string token) => Set (TokenKey, token);

		static object Get (string key)
		{
			return Application.Current.Properties.TryGetValue (key, out var value) ? value : null;
		}

		static Task Set (string key, object value)
		{
			if (value == null)
				Application.Current.Properties.Remove (key);
			else
				Application.Current.Properties [key] = value;
			return Application.Current.SavePropertiesAsync ();
		}
	}
}
