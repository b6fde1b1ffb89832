using Xamarin.Forms;

namespace Core.Views
{
	/// <summary>
	/// A scroll view that can ask the platform not to bounce at its ends.
	/// </summary>
	public class ExtendedScrollView : ScrollView
	{
		public bool DisableBounce { get; set; }
	}
}
