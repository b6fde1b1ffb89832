/*
 * Exposes the bound view fragment descriptor as a MapViewDescriptor, or null otherwise.
 */
using Glad.Api.Models;

namespace Core.ViewModels
{
	public class MapViewModel : ViewModel
	{
		public MapViewModel ()
		{
		}

		public MapViewDescriptor Model {
			get {
				return this.ViewFragmentDescriptor as MapViewDescriptor;
			}
		}
	}
}
