/*
 * Pairs a DataTemplate with the type T it is meant for, plus an IsDefault flag, and gathers such
 * wrappers in an observable collection that XAML can fill. ContentProperty lets a template be
 * written as the wrapper's child element.
 */
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Core.Views
{
	[ContentProperty("WrappedTemplate")]
	public class DataTemplateWrapper<T>: BindableObject, IDataTemplateWrapper
	{
		public static readonly BindableProperty IsDefaultProperty = BindableProperty.Create(
			propertyName: "IsDefault", 
			returnType: typeof(bool), 
			declaringType: typeof(DataTemplateWrapper<T>), 
			defaultValue: default(bool));

		public static readonly BindableProperty WrappedTemplateProperty = BindableProperty.Create(
			propertyName: "WrappedTemplate",
			returnType: typeof(DataTemplate),
			declaringType: typeof(DataTemplateWrapper<T>),
			defaultValue: default(DataTemplate));

		public bool IsDefault {
			get {
				return (bool)GetValue (IsDefaultProperty);
			}
			set {                
				// Equal values return early; otherwise the value is stored and a change is raised
				// under the calling property's name.
				if (IsDefault == value) {
					return;
				}
				SetValue (IsDefaultProperty, value);
				OnPropertyChanged ();
			}
		}

		/// <summary>
		/// Reports the generic argument, so a consumer can match a wrapper to an item's type
		/// without knowing T.
		/// </summary>
		public Type Type{
			get{
				return typeof(T);
			}
		}

		public DataTemplate WrappedTemplate {
			get{ 
				return (DataTemplate)GetValue (WrappedTemplateProperty);
			}
			set {
				if (WrappedTemplate == value) {
					return;
				}
				SetValue (WrappedTemplateProperty, value);
				OnPropertyChanged ();
			}
		}

	}

	public class DataTemplateCollection : ObservableCollection<IDataTemplateWrapper>
	{
		public DataTemplateCollection ()
		{
		}
	}
}
