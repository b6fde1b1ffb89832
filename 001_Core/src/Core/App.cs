/*
 * Builds the application object from a product's config and decides which screen comes first. The
 * constructor publishes the instance through Instance before it does anything else, because the
 * theme, the API client's base URL (through App.Instance.Config) and the view registrations all
 * read it. SetMainPage picks a root page from the saved identity state and the API, and Logout
 * clears the token and runs SetMainPage again. IsMyStayRoot records whether the current root is
 * the tabbed My Stay page. The remaining helpers build pages for view models and run work on the
 * main thread.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Core.Data;
using Core.Mvvm;
using Core.Pages;
using Core.Resx;
using Core.Services;
using Core.ViewModels;
using Core.Views;
using Glad.Api.Models;
using Refit;
using Xamarin.Forms;

namespace Core
{
	/// <summary>
	/// The app: built from a product's config; the host shows its first screen with SetMainPage.
	/// </summary>
	public class App : Application
	{
		/// <summary>
		/// This flag is static so that a second App in the same process skips registering the views
		/// again.
		/// </summary>
		static bool viewsRegistered;

		public static App Instance { get; private set; }

		public App (IConfig config)
		{
			// Instance and Config must be set first: ApiServiceClient.Register reads BaseUrl,
			// which falls back to App.Instance.Config.BaseApiUrl.
			Instance = this;
			Config = config;
			// The theme is built before AddStyles copies its colours into the resources. Color is
			// a struct, so later changes to Theme.Current do not reach the styles already added.
			Theme.Current = Theme.Create (config.Theme, config.ThemeOverrides);
			Theme.Current.AddStyles (Resources);
			Location = new LocationService ();
			ApiServiceClient.Register ();
			RegisterViews ();
		}

		public IConfig Config { get; }

		public Size ScreenSize { get; set; }

		public LocationService Location { get; }

		/// <summary>
		/// This is true only while MainPage is the My Stay tabs from SetMainPage; every other
		/// branch sets it to false.
		/// </summary>
		public bool IsMyStayRoot { get; set; }

		/// <summary>
		/// The debug screen when the setting GLAD_DEBUG_SCREEN is 1; else the walkthrough until it
		/// was viewed, then the My Stay tabs when signed in (a 401 signs out), else the guest home.
		/// </summary>
		public async Task SetMainPage ()
		{
			// The debug screen skips the walkthrough and sign-in checks. Its view model gets a
			// navigation object and is loaded only after the page is already MainPage.
			if (Environment.GetEnvironmentVariable ("GLAD_DEBUG_SCREEN") == "1") {
				var debug = new TestViewModel { Navigation = new ViewModelNavigation () };
				IsMyStayRoot = false;
				MainPage = new NavigationPage (new TestPage { BindingContext = debug });
				await debug.LoadAsync ();
				return;
			}
			var identity = IdentityContext.Current;
			// The walkthrough becomes the root without a NavigationPage, unlike the guest home
			// below.
			if (!identity.HasViewedWalkthrough) {
				IsMyStayRoot = false;
				MainPage = CreateViewPage ("/views/walkthrough", null);
				return;
			}
			if (identity.IsSignedIn) {
				try {
					// The tabs descriptor is fetched before MainPage changes, so a failed request
					// leaves the current page in place. Only a 401 is caught: it clears the token
					// and falls through to the guest home, and any other error reaches the caller.
					var tabs = await new ApiServiceClient ().GetViewAsync ("/views/mystay");
					MainPage = ViewFactory.CreatePage<MyStayViewModel> ((vm, page) => vm.ViewFragmentDescriptor = tabs);
					IsMyStayRoot = true;
					return;
				} catch (ApiException e) when (e.StatusCode == HttpStatusCode.Unauthorized) {
					await identity.SetAccessToken (null);
				}
			}
			IsMyStayRoot = false;
			MainPage = new NavigationPage (CreateViewPage ("/views/guest/home", null));
		}

		/// <summary>
		/// Forgets the token and shows the guest screens, telling the guest the session ended when
		/// allowed.
		/// </summary>
		public async void Logout (bool mayShowInvalidMessage = true)
		{
			// Logout is async void, so this catch is the only place its failures surface, and they
			// go to the Logger.
			try {
				await IdentityContext.Current.SetAccessToken (null);
				// The token is already cleared, so SetMainPage takes the guest branch, or the
				// debug or walkthrough branch when those apply.
				await SetMainPage ();
				// The alert is shown on the new MainPage, after the switch.
				if (mayShowInvalidMessage)
					await MainPage.DisplayAlert (Strings.InvalidSessionTitle, Strings.InvalidSessionMessage, Strings.Ok);
			} catch (Exception e) {
				Logger.Error (e);
			}
		}

		public Task DisplayNoNetworkAlert ()
		{
			return MainPage.DisplayAlert (Strings.NoNetworkTitle, Strings.NoNetworkMessage, Strings.Ok);
		}

		/// <summary>
		/// Passing view skips the fetch that ViewPage otherwise makes by path; filterGroupId goes
		/// on to ViewDescriptorFactory.CreateView.
		/// </summary>
		public Page CreateViewPage (string path, string title, ViewFragmentDescriptor view = null, string filterGroupId = null)
		{
			return new ViewPage (path, title, view, filterGroupId);
		}

		public Page CreateWebPage (string url, string title)
		{
			return ViewFactory.CreatePage<WebViewModel> ((vm, page) => {
				vm.Url = url;
				vm.Title = title;
			});
		}

		public static Task BeginInvokeOnMainThreadAsync (Func<Task> action)
		{
			// The returned task completes when the task that action returns has finished on the
			// main thread.
			return Device.InvokeOnMainThreadAsync (action);
		}

		/// <summary>
		/// Pairs every descriptor with its view model and view; runs once per process.
		/// </summary>
		public static void RegisterViews ()
		{
			// Any later call, such as one from a second App constructor, returns here without
			// registering anything.
			if (viewsRegistered)
				return;
			viewsRegistered = true;
			// Each descriptor type is paired with a view type and a view model type; ViewPage
			// builds content from these pairs through ViewDescriptorFactory.CreateView.
			ViewDescriptorFactory.RegisterView<CardListView, CardListViewDescriptor, CardListViewModel> ();
			ViewDescriptorFactory.RegisterView<SimpleListView, ListViewDescriptor, SimpleListViewModel> ();
			ViewDescriptorFactory.RegisterView<ImageListView, ImageListViewDescriptor, ImageListViewModel> ();
			ViewDescriptorFactory.RegisterView<SectionListView, SectionViewListDescriptor, SectionListViewModel> ();
			ViewDescriptorFactory.RegisterView<SectionViewActionBarView, SectionViewActionBarFragmentDescriptor, SectionViewActionBarViewModel> ();
			ViewDescriptorFactory.RegisterView<SectionViewActionListView, SectionViewActionListFragmentDescriptor, SectionViewActionListViewModel> ();
			ViewDescriptorFactory.RegisterView<SectionViewAddressView, SectionViewAddressFragmentDescriptor, SectionViewAddressViewModel> ();
			ViewDescriptorFactory.RegisterView<SectionViewImageView, SectionViewImageFragmentDescriptor, SectionViewImageViewModel> ();
			ViewDescriptorFactory.RegisterView<SectionViewListSectionView, SectionViewListSectionFragmentDescriptor, SectionViewListSectionViewModel> ();
			ViewDescriptorFactory.RegisterView<SectionViewMapView, SectionViewMapViewFragmentDescriptor, SectionViewMapViewModel> ();
			ViewDescriptorFactory.RegisterView<SectionViewReviewView, SectionViewReviewFragmentDescriptior, SectionViewReviewViewModel> ();
			ViewDescriptorFactory.RegisterView<SectionViewTextBlockView, SectionViewTextBlockFragmentDescriptor, SectionViewTextBlockViewModel> ();
			ViewDescriptorFactory.RegisterView<SectionViewTitleView, SectionViewTitleFragmentDescriptor, SectionViewTitleViewModel> ();
			ViewDescriptorFactory.RegisterView<GalleryView, GalleryViewDescriptor, GalleryViewModel> ();
			ViewDescriptorFactory.RegisterView<MapView, MapViewDescriptor, MapViewModel> ();
			ViewDescriptorFactory.RegisterView<WeatherView, WeatherViewDescriptor, WeatherViewModel> ();
			ViewDescriptorFactory.RegisterView<WebPageView, WebViewDescriptor, WebViewModel> ();
			ViewDescriptorFactory.RegisterView<WalkthroughView, WalkthroughViewDescriptor, WalkthroughViewModel> ();
			ViewDescriptorFactory.RegisterView<GuestBookEntryView, GuestBookEditViewDescriptor, GuestBookEntryViewModel> ();
			// These are registered by view model alone, for pages built through
			// ViewFactory.CreatePage, as SetMainPage does for MyStayViewModel.
			ViewFactory.RegisterView<MyStayPage, MyStayViewModel> ();
			ViewFactory.RegisterView<SearchView, SearchViewModel> ();
			ViewFactory.RegisterView<ImageGalleryPage, ImageGalleryViewModel> ();
			ViewFactory.RegisterView<LoadingPage, LoadingViewModel> ();
		}
	}
}
