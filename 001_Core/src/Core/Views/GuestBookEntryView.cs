/*
 * Builds a scrolling guest book form whose fields bind two-way to the view model's Entry, with the
 * photo and submit commands taken from the view model. RatingPicker maps a bound rating of 1 to 5
 * onto a five-item star list. The selected index is the rating minus one, and picking an index
 * writes the index plus one back.
 */
using System.Linq;
using Core.Resx;
using Xamarin.Forms;

namespace Core.Views
{
	/// <summary>
	/// The guest book entry form over the view model's Entry: photo, title, hometown, message and
	/// three ratings, then submit.
	/// </summary>
	public class GuestBookEntryView : BaseView
	{
		public GuestBookEntryView ()
		{
			var photo = new Image {
				HeightRequest = 200,
				Aspect = Aspect.AspectFill,
				BackgroundColor = Theme.Current.LightBackgroundColor,
			};
			photo.SetBinding (Image.SourceProperty, "Entry.Image");
			photo.SetTapCommand ("PickPhotoCommand");

			var pickPhoto = new Button { Text = Strings.AddAPhoto };
			pickPhoto.SetBinding (Button.CommandProperty, "PickPhotoCommand");

			var title = new Entry { Placeholder = "Title" };
			title.SetBinding (Entry.TextProperty, "Entry.Title", BindingMode.TwoWay);

			var homeTown = new Entry { Placeholder = "Hometown" };
			homeTown.SetBinding (Entry.TextProperty, "Entry.HomeTown", BindingMode.TwoWay);

			var message = new Editor { Placeholder = "Message", HeightRequest = 120 };
			message.SetBinding (Editor.TextProperty, "Entry.Message", BindingMode.TwoWay);

			var submit = new Button { Text = "Submit" };
			submit.SetBinding (Button.CommandProperty, "SubmitCommand");

			Content = new ScrollView {
				Content = new StackLayout {
					Padding = 10,
					Spacing = 10,
					Children = {
						photo,
						pickPhoto,
						title,
						homeTown,
						message,
						new RatingPicker ("Experience", "Entry.Experience"),
						new RatingPicker ("Property", "Entry.Property"),
						new RatingPicker ("Value", "Entry.Value"),
						submit,
					}
				}
			};
		}
	}

	/// <summary>
	/// Picks a rating of 1 to 5 stars; 0 means none picked yet.
	/// </summary>
	public class RatingPicker : Picker
	{
		/// <summary>
		/// A rating of 3 selects index 2, the three-star item; the default 0 gives -1, which leaves
		/// nothing selected.
		/// </summary>
		public static readonly BindableProperty RatingProperty = BindableProperty.Create ("Rating", typeof(int), typeof(RatingPicker), 0, BindingMode.TwoWay,
			propertyChanged: (b, o, n) => ((RatingPicker)b).SelectedIndex = (int)n - 1);

		public RatingPicker (string title, string ratingBinding)
		{
			Title = title;
			// The items run from one star to five stars, so each index is the rating minus one.
			ItemsSource = Enumerable.Range (1, 5).Select (i => new string ('★', i)).ToList ();
			// Picking index 4 writes 5; the write comes back through propertyChanged and sets the
			// same index again, which raises nothing further.
			SelectedIndexChanged += (sender, e) => Rating = SelectedIndex + 1;
			this.SetBinding (RatingProperty, ratingBinding);
		}

		public int Rating {
			get { return (int)GetValue (RatingProperty); }
			set { SetValue (RatingProperty, value); }
		}
	}
}
