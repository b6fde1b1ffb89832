/*
 * Holds the guest book form's state as bindable properties. Each setter goes through SetProperty,
 * so bindings are notified only when a value actually changes.
 */
using Xamarin.Forms;

namespace Core.Models
{
	/// <summary>
	/// The guest book form's fields; ratings are 0 until chosen.
	/// </summary>
	public class GuestBookEntry : ObservableObject
	{
		/// <summary>
		/// Always write through the properties rather than these fields, or no change notification
		/// is raised.
		/// </summary>
		string _Title;
		string _HomeTown;
		string _Message;
		int _Experience;
		int _Value;
		int _Property;
		ImageSource _Image;

		public string Title { get { return _Title; } set { SetProperty (ref _Title, value); } }

		public string HomeTown { get { return _HomeTown; } set { SetProperty (ref _HomeTown, value); } }

		public string Message { get { return _Message; } set { SetProperty (ref _Message, value); } }

		public int Experience { get { return _Experience; } set { SetProperty (ref _Experience, value); } }

		public int Value { get { return _Value; } set { SetProperty (ref _Value, value); } }

		public int Property { get { return _Property; } set { SetProperty (ref _Property, value); } }

		public ImageSource Image { get { return _Image; } set { SetProperty (ref _Image, value); } }
	}
}
