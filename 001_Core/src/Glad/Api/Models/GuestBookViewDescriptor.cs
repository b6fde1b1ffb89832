/*
 * Full view of one guest book entry, including the message text and an optional manager response.
 */
using System;

namespace Glad.Api.Models
{
    [View(Type = "guest-book-view")]
    public class GuestBookViewDescriptor: ViewDescriptor
    {
        public GuestBookViewDescriptor()
        {
        }

        public string ImagePath { get; set; }
        public string FirstName { get; set; }
        public string HomeTown { get; set; }
        public string TimeFrame { get; set; }
        public string Preview { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// A stored double that is not calculated from the three integer ratings below; each of
        /// those must be set on its own.
        /// </summary>
        public double OverallRating { get; set; }
        public int ValueRating { get; set; }
        public int PropertyRating { get; set; }
        public int ExperienceRating { get; set; }
        public string ManagerResponse { get; set; }
    }
}
