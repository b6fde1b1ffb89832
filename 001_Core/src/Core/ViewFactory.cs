using System;
using System.Collections.Generic;
using Core.Pages;
using Core.Views;
using Glad.Api.Models;
using Xamarin.Forms;

namespace Core
{
	/// <summary>
	/// Pairs each view model type with its view (or page) and builds them together.
	/// </summary>
	public static class ViewFactory
	{
		static readonly Dictionary<Type, Type> Views = new Dictionary<Type, Type> ();

		public static void RegisterView<TView, TViewModel> ()
			where TView : VisualElement
			where TViewModel : ViewModel
		{
			Views [typeof(TViewModel)] = typeof(TView);
		}

		/// <summary>
		/// Navigation, Path and FilterGroupId are set before the descriptor, whose setting may build
		/// child view models that copy them.
		/// </summary>
		public static VisualElement CreateView (Type viewModelType, ViewFragmentDescriptor descriptor, string path, string filterGroupId)
		{
			var vm = (ViewModel)Activator.CreateInstance (viewModelType);
			vm.Navigation = new ViewModelNavigation ();
			vm.Path = path;
			vm.FilterGroupId = filterGroupId;
			vm.ViewFragmentDescriptor = descriptor;
			var view = CreateElement (viewModelType);
			if (view is BaseView baseView && descriptor is ViewDescriptor viewDescriptor)
				baseView.Model = viewDescriptor;
			view.BindingContext = vm;
			return view;
		}

		/// <summary>
		/// A registered View is wrapped in a BasePage. PreviousViewModel is the view model of the
		/// page the user is on.
		/// </summary>
		public static Page CreatePage<TViewModel> (Action<TViewModel, Page> init = null) where TViewModel : ViewModel, new()
		{
			var vm = new TViewModel { Navigation = new ViewModelNavigation () };
			vm.PreviousViewModel = vm.Navigation.CurrentPage?.BindingContext as ViewModel;
			var element = CreateElement (typeof(TViewModel));
			var page = element as Page ?? new BasePage { Content = (View)element };
			page.BindingContext = vm;
			page.SetBinding (Page.TitleProperty, "Title");
			init?.Invoke (vm, page);
			return page;
		}

		static VisualElement CreateElement (Type viewModelType)
		{
			if (!Views.TryGetValue (viewModelType, out var viewType))
				throw new InvalidOperationException ("No view registered for " + viewModelType);
			return (VisualElement)Activator.CreateInstance (viewType);
		}
	}
}
