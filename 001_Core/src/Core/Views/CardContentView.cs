/*
 * A Frame with zero padding that serves as the card background, with a float corner-radius
 * bindable property.
 */
using Xamarin.Forms;

namespace Core.Views
{
    public class CardContentView : Frame
    {
        public CardContentView()
        {
            this.Padding = 0;
        }

        public float CornderRadius
        {
            set
            {
                // Returns early when the value is unchanged; otherwise it stores the value and
                // raises a change notice under this property's own name, CornderRadius, which
                // bindings to that name depend on.
                if (CornderRadius == value)
                        return;
                        SetValue(CornerRadiusProperty, value);
                        OnPropertyChanged("CornderRadius");
            }

            get
            {
                return (float)GetValue(CornerRadiusProperty);
            }
        }

        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create((CardContentView p) => p.CornderRadius, 2, BindingMode.OneWay);
    }
}
