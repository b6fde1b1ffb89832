using Xamarin.Forms;

namespace Core.Controls
{
	/// <summary>
	/// A content view with rounded corners.
	/// </summary>
	public class RoundedContentView : ContentView
	{
		public double CornerRadius { get; set; }
	}
}
