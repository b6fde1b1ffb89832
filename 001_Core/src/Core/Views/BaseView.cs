/*
 * Base content view holding a view descriptor model and two display hints, a dark status bar flag
 * and a page background color. Each property raises its change notification only when the new
 * value differs.
 */
using Glad.Api.Models;
using Xamarin.Forms;

namespace Core.Views
{
    public class BaseView : ContentView
    {
        public BaseView()
        {
            // Copied from the current theme once at construction, so later theme changes do not
            // reach an existing view.
            PageBackgroundColor = Theme.Current.BackgroundColor;
        }

        ViewDescriptor _Model;

        public ViewDescriptor Model
        {
            get { return _Model; }
            set
            {
                // An equal value returns early, so no "Model" notification is raised.
                if (_Model == value) return;
                _Model = value;
                OnPropertyChanged("Model");
            }
        }

        bool _UseDarkStatusBar = false;

        public bool UseDarkStatusBar
        {
            get { return _UseDarkStatusBar; }
            set
            {
                if (_UseDarkStatusBar == value) return;
                _UseDarkStatusBar = value;
                OnPropertyChanged("UseDarkStatusBar");
            }
        }

        Color _PageBackgroundColor;

        public Color PageBackgroundColor
        {
            get { return _PageBackgroundColor; }
            set
            {
                if (_PageBackgroundColor == value) return;
                _PageBackgroundColor = value;
                OnPropertyChanged("PageBackgroundColor");
            }
        }
    }
}
