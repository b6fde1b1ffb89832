/*
 * Serves as a base view model that holds shared page state, reusable navigation and alert
 * commands, and overridable lifecycle hooks for derived view models. Its property setters compare
 * the incoming value first and only call SetProperty or OnPropertyChanged when it differs. The
 * OnPropertyChanged override links IsBusy to a loading overlay, shown or hidden on the UI thread.
 * The commands route through the Navigation property and App.Instance, so Navigation must be
 * assigned before any navigation command runs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Glad.Api.Models;
using Glad.Api.Models.Actions;
using Xamarin.Forms;
using Core.Resx;
using System.Collections.Concurrent;
using Core.Interfaces;
using Core.Services;
using System.Net;
using Refit;
using System.Threading.Tasks;
using Core.ViewModels;

namespace Core
{
    public class ViewModel : ObservableObject, IDisposable, IUnsubscribe
    {
        /// <summary>
        /// Resolved once in the constructor and used only from OnPropertyChanged to show or hide
        /// the loading overlay.
        /// </summary>
        ILoadingService loadingService;
        /// <summary>
        /// Resolved once in the constructor and used by PushViewPageAsync to record the pushed path
        /// as a screen.
        /// </summary>
        ITrackerService tracker;

        public ViewModel ()
        {
            // DependencyService lookups run for every instance, so each derived view model needs
            // ILoadingService and ITrackerService registered before it is constructed.
            loadingService = DependencyService.Get<ILoadingService>();
            tracker = DependencyService.Get<ITrackerService>();
        }

        public const string TitlePropertyName = "Title";

        string title = string.Empty;

        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                // Ordinal comparison treats a change of letter case as a real change, so "home" to
                // "Home" still reaches SetProperty.
                if (string.Equals(title, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetProperty(ref title, value, TitlePropertyName);
            }
        }

        bool _isBusy;

        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                // The early return keeps a repeated assignment of the same value from raising a
                // change, so the overlay is not shown or hidden twice.
                if (_isBusy == value)
                {
                    return;
                }

                SetProperty(ref _isBusy, value, "IsBusy");
            }
        }

        protected override void OnPropertyChanged (PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Only an IsBusy change triggers the overlay, and only when UseHudForIsBusy is already
            // true. Setting UseHudForIsBusy after IsBusy is already true does not show the overlay
            // until IsBusy changes again.
            if (e.PropertyName == "IsBusy" && UseHudForIsBusy)
            {
                // IsBusy is read inside the queued action, so the overlay follows the value at the
                // time the UI thread runs it. For example, true then false in quick succession
                // queues Show then Hide, which both see false and both call Hide.
                RunOnUIThread(() =>
                    {
                        if (IsBusy)
                        {
                            loadingService.Show("Loading...");
                        }
                        else
                        {
                            loadingService.Hide();
                        }
                    });
            }
        }

        bool _IsRefreshing;

        public bool IsRefreshing
        {
            get { return _IsRefreshing; }
            set
            {
                if (_IsRefreshing == value)
                {
                    return;
                }

                SetProperty(ref _IsRefreshing, value, "IsRefreshing");
            }
        }


        string _Path;

        public string Path
        {
            get
            {
                return _Path;
            }
            set
            {
                if (string.Equals(_Path, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetProperty(ref _Path, value, "Path");
            }
        }


        string _FilterGroupId;

        public string FilterGroupId
        {
            get
            {
                return _FilterGroupId;
            }
            set
            {
                if (string.Equals(_FilterGroupId, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetProperty(ref _FilterGroupId, value, "FilterGroupId");
            }
        }

        bool _UseHudForIsBusy;

        public bool UseHudForIsBusy
        {
            get
            {
                return _UseHudForIsBusy;
            }
            set
            {
                if (_UseHudForIsBusy == value)
                {
                    return;
                }

                SetProperty(ref _UseHudForIsBusy, value, "UseHudForIsBusy");
            }
        }

        bool _isLoaded;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ViewModel parentViewModel;

        public ViewModel ParentViewModel
        {
            get
            {
                return  parentViewModel ;
            }
            set
            {
                // Reference equality decides the early return, and the change is raised through
                // OnPropertyChanged directly rather than SetProperty.
                if (parentViewModel == value)
                    return;
                parentViewModel = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ParentViewModel"));
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ViewModel previousViewModel;

        public ViewModel PreviousViewModel
        {
            get
            {
                return  previousViewModel ;
            }
            set
            {
                if (previousViewModel == value)
                    return;
                previousViewModel = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PreviousViewModel"));
            }
        }

        ViewFragmentDescriptor _ViewFragmentDescriptor;

        public ViewFragmentDescriptor ViewFragmentDescriptor
        {
            get
            {
                return _ViewFragmentDescriptor;
            }
            set
            {
                // Uses the type's == operator, which is reference equality unless
                // ViewFragmentDescriptor overloads it.
                if (_ViewFragmentDescriptor == value)
                    return;
                SetProperty(ref _ViewFragmentDescriptor, value, "ViewFragmentDescriptor");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ViewModelNavigation navigation;

        public ViewModelNavigation Navigation
        {
            get
            {
                return  navigation ;
            }
            set
            {
                if (navigation == value)
                    return;
                navigation = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Navigation"));
            }
        }

        public bool IsLoaded
        {
            get
            {
                return  _isLoaded ;
            }
            set
            {
                if (_isLoaded == value)
                    return;
                SetProperty(ref _isLoaded, value, "IsLoaded");
            }
        }

        Command _ViewCommand;
        Command _ActionCommand;
        Command _WebCommand;
        Command _PopToRootCommand;
        Command _SearchCommand;
        Command _BackCommand;

        public Command ViewCommand
        {
            get
            {
                // Created on first access and cached in the field, so bindings reading the
                // property repeatedly share one Command instance.
                return _ViewCommand ?? (_ViewCommand =
                    new Command(async (p) => { await ExecuteViewCommand(p); }));
            }
        }

        public async Task ExecuteViewCommand(object p)
        {
            // The parameter is treated as a path string. A non-string parameter becomes null
            // through the as cast and is passed on as a null path.
            await PushViewPageAsync(p as string, null);
        }

        public Command ActionCommand
        {
            get
            {
                return _ActionCommand ?? (_ActionCommand =
                    new Command(
                        async (p) => { await ExecuteActionCommand(p); }));
            }
        }

        public async Task ExecuteActionCommand(object p)
        {
            // The direct cast requires a BaseAction. Any other type throws InvalidCastException,
            // and a null parameter throws once Title is read.
            var action = (BaseAction)p;
            await DisplayAlert(action.Title, action.Type);
        }

        public Command WebCommand
        {
            get
            {
                return _WebCommand ?? (_WebCommand =
                    new Command(async (p) => { await ExecuteWebCommand(p); }));
            }
        }

        public async Task ExecuteWebCommand(object p)
        {
            // The configure callback sets the new WebViewModel's Url from the parameter's
            // ToString, so the parameter must be non-null.
            await Navigation.PushAsync<WebViewModel>((vm, page) =>
            {
                vm.Url = p.ToString();
            });
        }

        public virtual void Unsubscribe ()
        {
           
        }

        public virtual async Task BeforeViewLoadedAsync ()
        {
            // Delay(0) completes at once, so the default hook finishes without doing any work.
            // Overrides replace it.
            await Task.Delay (0);
        }

        public virtual async Task AfterViewLoadedAsync ()
        {
            await Task.Delay (0);
        }

        public virtual void ViewLoaded ()
        {
        }


        public virtual void ViewActivating ()
        {
        }

        public virtual void ViewDeactivating ()
        {
        }

        public virtual void ReverseInit (object value)
        {
        }

        public virtual void CheckForRemoteReload (bool isRefreshing = false)
        {
        }

        #region utilties

        public void RunOnUIThread (Action action)
        {
            // Queues the action on the main thread and returns without waiting for it to run.
            Device.BeginInvokeOnMainThread (action);
        }

        public Task DisplayAlert (string title, string message)
        {
            // The returned task finishes once the alert is queued on the UI thread, not when the
            // user dismisses it. Awaiting it therefore does not wait for the user.
            return Task.Run (() =>
            {
                RunOnUIThread (async () =>
                {
                    await App.Instance.MainPage.DisplayAlert(title, message, Strings.Ok);
                });
            });

        }

        public async Task DisplayNoNetworkAlert ()
        {
            await App.Instance.DisplayNoNetworkAlert ();
        }

        public async Task<bool> DisplayPrompt (string title, string message)
        {
            // Unlike DisplayAlert, this awaits the page dialog directly and returns true for the
            // OK button and false for Cancel.
            return await App.Instance.MainPage.DisplayAlert (title, message, Strings.Ok, Strings.Cancel);
        }

        public async Task<bool> DisplayPrompt (string title, string message, string okText)
        {
            return await App.Instance.MainPage.DisplayAlert (title, message, okText, Strings.Cancel);
        }

        public Task<string> DisplayActionSheet (string title, string cancel, string destruction, params string[] buttons)
        {
            // Returns the text of the button the user picked as the page's action sheet reports
            // it.
            return App.Instance.MainPage.DisplayActionSheet (title, cancel, destruction, buttons);
        }
        #endregion


        public Page CreateWebPage (string url, string title)
        {
            return App.Instance.CreateWebPage (url: url, title: title);
        }

        public Page CreateViewPage (string path, string title, ViewFragmentDescriptor view = null, string filterGroupId = null)
        {
            return App.Instance.CreateViewPage(path, title, view, filterGroupId);
        }

        public async Task PushViewPageAsync (string path, string title, ViewFragmentDescriptor view = null, string filterGroupId = null)
        {
            // Builds the page through App.Instance, so path, title, view and filter group id are
            // passed through unchanged.
            var page = CreateViewPage(path: path, title: title, view: view, filterGroupId: filterGroupId);
            await Navigation.PushAsync (page, true);
            // Tracking runs only after the animated push has completed, and it records the path,
            // not the title.
            tracker.TrackScreen(path);
        }

        public async Task ExecutePopToRootCommand ()
        {
            // When IsMyStayRoot is true, the existing navigation stack is popped. Otherwise
            // App.Instance.SetMainPage replaces the main page.
            if(App.Instance.IsMyStayRoot)
            {
                await Navigation.PopToRootAsync(true);
            }
            else
            {
                await App.Instance.SetMainPage();
            }
        }

        public Command PopToRootCommand
        {
            get
            {
                return _PopToRootCommand ?? (_PopToRootCommand =
                    new Command(async () => { await ExecutePopToRootCommand(); }));
            }
        }

        public async Task ExecuteSearchCommand ()
        {
            await Navigation.PushAsync<SearchViewModel>();
        }

        public Command SearchCommand
        {
            get
            {
                return _SearchCommand ?? (_SearchCommand =
                    new Command(async () => { await ExecuteSearchCommand(); }));
            }
        }

        public async Task ExecuteBackCommand ()
        {
            await Navigation.PopAsync(true);
        }

        public Command BackCommand
        {
            get
            {
                return _BackCommand ?? (_BackCommand =
                    new Command(async () => { await ExecuteBackCommand(); }));
            }
        }


        public void HandleApiException (ApiException apiEx, String path)
        {
            // A 401 response logs the user out on the UI thread with mayShowInvalidMessage set to
            // false. Every other status code is only logged.
            if (apiEx.StatusCode == HttpStatusCode.Unauthorized)
            {
                RunOnUIThread(() =>
                {
                    App.Instance.Logout(mayShowInvalidMessage: false);
                });
            }
            else
            {
                Logger.Error(apiEx);
            }
        }

        public void HandleException (Exception ex)
        {
            Logger.Error (ex);
        }

        #region Dispoable

        bool disposed;

        public void Dispose ()
        {
            Dispose (true);
            // Suppressing finalization is safe because the class has no finalizer-only cleanup.
            // All cleanup runs through OnDisposing.
            GC.SuppressFinalize (this);
        }

        protected virtual void OnDisposing ()
        {
        }

        void Dispose (bool disposing)
        {
            // The flag makes repeated Dispose calls no-ops, so OnDisposing runs at most once.
            if (disposed)
                return;

            // OnDisposing runs only when disposing is true. The one caller here always passes
            // true.
            if (disposing)
            {
                OnDisposing ();
            }
        
            disposed = true;
        }
        #endregion

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int sourceHash;

        public int SourceHash
        {
            get
            {
                return sourceHash;
            }
            set
            {
                // The early return keeps an equal hash from raising a SourceHash change.
                if (sourceHash == value)
                    return;
                sourceHash = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SourceHash"));
            }
        }
    }
}
