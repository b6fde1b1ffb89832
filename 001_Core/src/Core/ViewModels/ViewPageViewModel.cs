/*
 * Reloads a screen's descriptor from the API for its Path when the refresh command runs, then
 * calls ViewLoaded. IsRefreshing is true for the whole call, so it is always true when passed to
 * the API, and it is cleared even when the call fails.
 */
using System;
using System.Threading.Tasks;
using Core.Data;
using Glad.Api.Models;
using Refit;
using Xamarin.Forms;

namespace Core.ViewModels
{
	/// <summary>
	/// A whole screen's view model that reloads its descriptor from the API on pull-to-refresh.
	/// </summary>
	public class ViewPageViewModel<T> : ViewModel<T> where T : ViewFragmentDescriptor
	{
		Command _RefreshCommand;
		public Command RefreshCommand {
			get { return _RefreshCommand ?? (_RefreshCommand = new Command (async () => await ExecuteRefreshCommand ())); }
		}

		public async Task ExecuteRefreshCommand ()
		{
			try {
				IsRefreshing = true;
				ViewFragmentDescriptor = await new ApiServiceClient ().GetViewAsync (Path, IsRefreshing);
				ViewLoaded ();
			} catch (ApiException e) {
				HandleApiException (e, Path);
			} catch (Exception e) {
				HandleException (e);
			} finally {
				IsRefreshing = false;
			}
		}
	}
}
