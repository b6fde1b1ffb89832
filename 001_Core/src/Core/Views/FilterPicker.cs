using Xamarin.Forms;

namespace Core.Views
{
	/// <summary>
	/// Picks one of the view model's filter groups: binds Filter.Items and Filter.SelectedFilter.
	/// </summary>
	public class FilterPicker : Picker
	{
		public FilterPicker ()
		{
			Title = "Filter";
			ItemDisplayBinding = new Binding ("Title");
			this.SetBinding (ItemsSourceProperty, "Filter.Items");
			this.SetBinding (SelectedItemProperty, "Filter.SelectedFilter", BindingMode.TwoWay);
		}
	}
}
