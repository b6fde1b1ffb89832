/*
 * Loads a card's items from elsewhere: when the descriptor names a source path, the view at that
 * path is fetched from the API and its Items are copied onto this card's descriptor by reflection,
 * then OnRemoteLoaded runs. IsBusy is true for the whole load.
 */
using System;
using System.Reflection;
using Core.Data;
using Glad.Api.Models;
using Refit;

namespace Core.ViewModels
{
	/// <summary>
	/// A card that may name a SourcePath: its items are then loaded from there.
	/// </summary>
	public class CardViewModel<T> : ViewModel<T> where T : CardViewFragmentDescriptor
	{
		public virtual void OnRemoteLoaded ()
		{
		}

		public override async void CheckForRemoteReload (bool isRefreshing = false)
		{
			var source = Model?.SourcePath;
			if (!source.HasValue ())
				return;
			try {
				IsBusy = true;
				var remote = await new ApiServiceClient ().GetViewAsync (source, isRefreshing);
				var from = remote?.GetType ().GetRuntimeProperty ("Items");
				var to = Model.GetType ().GetRuntimeProperty ("Items");
				// The copy is skipped when either side has no Items or the types do not fit, but
				// OnRemoteLoaded still runs.
				if (from != null && to != null && to.PropertyType.IsAssignableFrom (from.PropertyType))
					to.SetValue (Model, from.GetValue (remote));
				OnRemoteLoaded ();
			} catch (ApiException e) {
				HandleApiException (e, source);
			} catch (Exception e) {
				HandleException (e);
			} finally {
				IsBusy = false;
			}
		}
	}
}
