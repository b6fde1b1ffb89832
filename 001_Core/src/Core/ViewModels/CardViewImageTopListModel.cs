/*
 * Backs the image-top list card. Model casts the shared fragment descriptor, and Items hands the
 * view at most the first five list items. ItemCommand is created once, on first read, and opens
 * the tapped item's page through PushViewPageAsync with the item's path, title and view.
 */
using Glad.Api.Models;
using System;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Glad.Api.Models.Actions;

namespace Core.ViewModels
{
    public class CardViewImageTopListModel : ViewModel
    {
        public CardViewImageTopListModel()
        {
        }

        public CardViewImageTopListFragmentDescriptor Model
        {
            get
            {
                return ViewFragmentDescriptor as CardViewImageTopListFragmentDescriptor;
            }
        }

        public List<ListItem> Items
        {
            get
            {
                // Skip(0) leaves the list as it is and Take(5) caps it, so 8 items give 5 and 3
                // give 3; a new list is built on each read, and the descriptor must already be of
                // the expected type.
                return Model.Items.Skip(0).Take(5).ToList();
            }
        }

        BaseAction _Action1;

        public BaseAction Action1
        {
            set
            {
                if (_Action1 == value)
                    return;
                SetProperty(ref _Action1, value);
            }

            get
            {
                return _Action1;
            }
        }

        Command _ItemCommand;

        public Command ItemCommand
        {
            get
            {
                return _ItemCommand ?? (_ItemCommand = new Command(async (p) => await ExecuteItemCommand(p)));
            }
        }

        public async Task ExecuteItemCommand(object p)
        {
            // The command parameter has to be a ListItem, because its Path, Title and View are
            // read directly.
            var item = p as ListItem;
            await PushViewPageAsync(item.Path, item.Title, item.View);
        }
    }
}
