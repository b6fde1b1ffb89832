/*
 * Gives subclasses a SetProperty helper that stores a value and raises PropertyChanged with the
 * calling property's name, but only when the value really changes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Core
{
	/// <summary>
	/// Base for change-notifying objects.
	/// </summary>
	public class ObservableObject : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected bool SetProperty<T> (ref T field, T value, [CallerMemberName] string propertyName = null)
		{
			// The default equality comparer decides; equal values return false and raise nothing.
			if (EqualityComparer<T>.Default.Equals (field, value))
				return false;
			field = value;
			OnPropertyChanged (new PropertyChangedEventArgs (propertyName));
			return true;
		}

		protected virtual void OnPropertyChanged (PropertyChangedEventArgs e)
		{
			PropertyChanged?.Invoke (this, e);
		}
	}
}
