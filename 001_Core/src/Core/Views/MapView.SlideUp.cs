using System.Threading.Tasks;

namespace Core.Views
{
	public partial class MapView
	{
		/// <summary>
		/// Brings the info panel of the chosen pin into view.
		/// </summary>
		Task SlideUp ()
		{
			this.infoView.TranslationY = 0;
			return Task.CompletedTask;
		}
	}
}
