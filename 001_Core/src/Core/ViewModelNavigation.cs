using System.Threading.Tasks;
using Xamarin.Forms;

namespace Core
{
	/// <summary>
	/// Navigation on the stack the user is on now: the main page's, or the current tab's.
	/// </summary>
	public class ViewModelNavigation
	{
		static Page Root {
			get {
				var page = App.Instance.MainPage;
				return page is TabbedPage tabs && tabs.CurrentPage != null ? tabs.CurrentPage : page;
			}
		}

		static INavigation Current => Root.Navigation;

		/// <summary>
		/// The page on top of the current stack, or null before there is a main page.
		/// </summary>
		public Page CurrentPage {
			get {
				if (App.Instance?.MainPage == null)
					return null;
				var root = Root;
				return (root as NavigationPage)?.CurrentPage ?? root;
			}
		}

		public Task PushAsync (Page page, bool animated = true) => Current.PushAsync (page, animated);

		public Task PushAsync<TViewModel> (System.Action<TViewModel, Page> init = null) where TViewModel : ViewModel, new()
		{
			return PushAsync (ViewFactory.CreatePage (init));
		}

		public Task PopAsync (bool animated = true) => Current.PopAsync (animated);

		public Task PopToRootAsync (bool animated = true) => Current.PopToRootAsync (animated);

		public Task PushModalAsync (Page page, bool animated = true) => Current.PushModalAsync (page, animated);

		public Task PopModalAsync (bool animated = true) => Current.PopModalAsync (animated);
	}
}
