/*
 * Binds a text block descriptor through the generic base view model and offers TapCommand, which
 * the text block view binds so that a tap opens the descriptor's linked view.
 */
using System.Threading.Tasks;
using Glad.Api.Models;
using Glad.Api.Models.Actions;
using Xamarin.Forms;

namespace Core.ViewModels
{
	/// <summary>
	/// Text Block view model
	/// </summary>
	public class SectionViewTextBlockViewModel : ViewModel<SectionViewTextBlockFragmentDescriptor>
    {
		public SectionViewTextBlockViewModel()
		{

		}

		Command _TapCommand;
		public Command TapCommand
		{
			get
			{
				// The command is built on first access and then cached.
				return _TapCommand ?? (_TapCommand = new Command(async () =>
				{
					await ExecuteTapCommand();
				}));
			}
		}

		public async Task ExecuteTapCommand()
		{
			// Without a linked view the tap does nothing.
			if (this.Model.View != null)
			{
				// No path is passed; the page title comes from the linked view.
				await this.PushViewPageAsync(null, this.Model.View.Title, this.Model.View);
			}
		}
    }
}
