/*
 * Maps each view descriptor type to the view model type that displays it, so a descriptor can be
 * turned into a view. RegisterView records that pair and also registers the view with ViewFactory;
 * CreateView looks up the pair by the descriptor's runtime type and asks ViewFactory for the view.
 * A descriptor type must be registered before CreateView is called with it.
 */
using Core.Data;
using Core.Models;
using Core.Mvvm;
using Core.Views;
using Glad.Api.Models;
using Newtonsoft.Json;
using Splat;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Core.Mvvm
{
    public static class ViewDescriptorFactory
    {
        /// <summary>
        /// Keyed by exact runtime type, so a subclass of a registered descriptor type finds no
        /// entry.
        /// </summary>
        static Dictionary<Type, Type> ViewModelTypes = new Dictionary<Type, Type>();

        public static void RegisterView<TView, TViewDescriptor, TViewModel>()
                    where TView : View
                    where TViewDescriptor : ViewFragmentDescriptor
                    where TViewModel : ViewModel
        {
            // Indexer assignment: registering the same descriptor type again replaces its view
            // model.
            ViewModelTypes[typeof(TViewDescriptor)] = typeof(TViewModel);
            ViewFactory.RegisterView<TView, TViewModel>();
        }

        public static BaseView CreateView(ViewFragmentDescriptor viewFragmentDescriptor, string path, string filterGroupId)
        {
            var descriptorType = viewFragmentDescriptor.GetType();
            if (ViewModelTypes.ContainsKey(descriptorType)) {
                var viewModelType = ViewModelTypes[viewFragmentDescriptor.GetType()];
                // The "as" cast returns null if the created view is not a BaseView.
                return ViewFactory.CreateView(viewModelType, viewFragmentDescriptor, path, filterGroupId) as BaseView;
            }
            // Reached for any descriptor type that was never registered; the message carries its
            // type name.
            throw new ArgumentNullException("viewDescriptor", "Cannot find view model for view descriptor of type " + descriptorType.ToString());
        }
    }
}
