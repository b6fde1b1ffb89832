namespace Core.Views
{
	/// <summary>
	/// A repeater of items of any type.
	/// </summary>
	public class TemplateItemsView : RepeaterView<object>
	{
	}
}
