/*
 * Hides itself whenever it stops running and shows again when started, by copying IsRunning onto
 * IsVisible after each change.
 */
using Xamarin.Forms;

namespace Core.Views
{
	public class ExtendedActivityIndicator : ActivityIndicator
	{
		public ExtendedActivityIndicator()
		{
		}

		protected override void OnPropertyChanged(string propertyName)
		{
			base.OnPropertyChanged(propertyName);

			if (propertyName == ActivityIndicator.IsRunningProperty.PropertyName)
			{
				this.IsVisible = this.IsRunning;
			}

		}
	}
}
