/*
 * Summary row in a guest book listing. OverallRating is a stored double and Path is a plain
 * string, and neither is computed or checked here.
 */
namespace Glad.Api.Models
{
    public class GuestBookItem
    {
        public GuestBookItem()
        {
        }

        public string ImagePath { get; set; }
        public string Title { get; set; }
        public string TimeFrame { get; set; }
        public string Preview { get; set; }
        public double OverallRating { get; set; }
        public string Path { get; set; }
        public string FirstName { get; set; }
        public string HomeTown { get; set; }
    }
}
