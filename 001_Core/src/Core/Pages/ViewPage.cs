/*
 * Shows a spinner bound to a LoadingViewModel while a descriptor is fetched or taken as given. It
 * then swaps in the view that the descriptor factory builds and runs that view model's load steps
 * in order.
 */
using System;
using System.Threading.Tasks;
using Core.Data;
using Core.Mvvm;
using Core.ViewModels;
using Glad.Api.Models;
using Refit;
using Xamarin.Forms;

namespace Core.Pages
{
	/// <summary>
	/// Hosts the view of a descriptor, loading it by path when none is given; a spinner shows
	/// until then. Loaded completes once the view is in place.
	/// </summary>
	public class ViewPage : BasePage
	{
		public ViewPage (string path, string title, ViewFragmentDescriptor view = null, string filterGroupId = null)
		{
			Title = title;
			var indicator = new ActivityIndicator {
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Center,
			};
			indicator.SetBinding (ActivityIndicator.IsRunningProperty, "IsBusy");
			BindingContext = new LoadingViewModel ();
			Content = indicator;
			Loaded = LoadAsync (path, view, filterGroupId);
		}

		public Task Loaded { get; private set; }

		async Task LoadAsync (string path, ViewFragmentDescriptor view, string filterGroupId)
		{
			// The loading view model is captured before BindingContext is replaced, so the finally
			// block stops the spinner's busy state even after a successful swap.
			var loading = (LoadingViewModel)BindingContext;
			try {
				if (view == null) {
					view = await new ApiServiceClient ().GetViewAsync (path);
				}
				var content = ViewDescriptorFactory.CreateView (view, path, filterGroupId);
				var vm = (ViewModel)content.BindingContext;
				// A title given by the caller wins over the descriptor's title.
				if (!Title.HasValue ()) {
					Title = (view as ViewDescriptor)?.Title;
				}
				BindingContext = vm;
				Content = content;
				// These steps run after the content is attached, in this order:
				// BeforeViewLoadedAsync, ViewLoaded, then AfterViewLoadedAsync.
				await vm.BeforeViewLoadedAsync ();
				vm.ViewLoaded ();
				await vm.AfterViewLoadedAsync ();
			} catch (ApiException e) {
				loading.HandleApiException (e, path);
			} catch (Exception e) {
				loading.HandleException (e);
			} finally {
				loading.IsBusy = false;
			}
		}
	}
}
