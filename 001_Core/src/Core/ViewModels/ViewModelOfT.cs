using System.ComponentModel;
using Glad.Api.Models;

namespace Core.ViewModels
{
	/// <summary>
	/// A view model whose Model is its descriptor as T; Model changes with the descriptor.
	/// </summary>
	public class ViewModel<T> : ViewModel where T : ViewFragmentDescriptor
	{
		public T Model => ViewFragmentDescriptor as T;

		protected override void OnPropertyChanged (PropertyChangedEventArgs e)
		{
			base.OnPropertyChanged (e);
			if (e.PropertyName == "ViewFragmentDescriptor")
				base.OnPropertyChanged (new PropertyChangedEventArgs ("Model"));
		}
	}
}
