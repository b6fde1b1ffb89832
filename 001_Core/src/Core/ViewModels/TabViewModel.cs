using Glad.Api.Models;

namespace Core.ViewModels
{
	/// <summary>
	/// A tabbed screen; its Model lists the tabs.
	/// </summary>
	public class TabViewModel : ViewModel<TabViewDescriptor>
	{
	}
}
