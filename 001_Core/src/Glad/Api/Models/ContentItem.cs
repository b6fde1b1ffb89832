/*
 * Plain pair of title and description with no defaults; both start null.
 */
namespace Glad.Api.Models
{
    public class ContentItem
    {
        public ContentItem()
        {
        }

        public string Title { get; set; }

        public string Description { get; set; }
    }
}
