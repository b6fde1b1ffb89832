using System.Linq;
using Xamarin.Forms;

namespace Core.Views
{
	/// <summary>
	/// A list whose rows can take their template by item type from ItemTemplates.
	/// </summary>
	public class ExtendedListView : ListView
	{
		public ExtendedListView ()
		{
			ItemTemplates = new DataTemplateCollection ();
			// A list may take a selector as its template only once; it reads the collection as it is.
			ItemTemplates.CollectionChanged += (sender, e) => {
				if (!(ItemTemplate is TypeTemplateSelector)) {
					ItemTemplate = new TypeTemplateSelector (ItemTemplates);
				}
			};
		}

		public double SeparatorIndent { get; set; }

		public DataTemplateCollection ItemTemplates { get; private set; }

		/// <summary>
		/// Picks the wrapper of the item's exact type, then of a base type, then the default one.
		/// </summary>
		class TypeTemplateSelector : DataTemplateSelector
		{
			DataTemplateCollection templates;

			public TypeTemplateSelector (DataTemplateCollection templates)
			{
				this.templates = templates;
			}

			protected override DataTemplate OnSelectTemplate (object item, BindableObject container)
			{
				var type = item?.GetType ();
				var wrapper = templates.FirstOrDefault (t => t.Type == type)
					?? templates.FirstOrDefault (t => type != null && t.Type.IsAssignableFrom (type))
					?? templates.FirstOrDefault (t => t.IsDefault);
				return wrapper?.WrappedTemplate;
			}
		}
	}
}
