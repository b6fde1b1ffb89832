/*
 * Row model holding one area as Item1, which AreaSelectorViewCell binds for its image, title and
 * tap parameter.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Core.Interfaces;
using Core.Models;
using Glad.Api.Models;

namespace Core.ViewModels
{
	public class AreaSelectorRowViewModel
	{
		public AreaSelectorRowViewModel()
		{
		}

		public LocalArea Item1 { get; set; }
	}
}
