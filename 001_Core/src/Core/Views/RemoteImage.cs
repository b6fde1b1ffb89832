using Xamarin.Forms;

namespace Core.Views
{
	/// <summary>
	/// An image loaded from Url, showing Placeholder while the url is empty.
	/// </summary>
	public class RemoteImage : Image
	{
		public static readonly BindableProperty UrlProperty = BindableProperty.Create ("Url", typeof(string), typeof(RemoteImage), null,
			propertyChanged: (b, o, n) => ((RemoteImage)b).UpdateSource ());

		public string Url {
			get { return (string)GetValue (UrlProperty); }
			set { SetValue (UrlProperty, value); }
		}

		string _Placeholder;

		public string Placeholder {
			get { return _Placeholder; }
			set {
				if (_Placeholder == value)
					return;
				_Placeholder = value;
				UpdateSource ();
			}
		}

		public bool ShowBlur { get; set; }

		public bool IsRounded { get; set; }

		public double CornerRadius { get; set; }

		void UpdateSource ()
		{
			// A string converts to a UriImageSource for an absolute url, else to a FileImageSource.
			var source = Url.HasValue () ? Url : Placeholder;
			Source = source.HasValue () ? (ImageSource)source : null;
		}
	}
}
