/*
 * Guest book list view that holds the review count, whether a new review may be created, the
 * viewer's own review in edit form, and grouped review rows.
 */
using System;
using System.Collections.Generic;

namespace Glad.Api.Models
{
    [View(Type = "guest-book-list-view")]
    public class GuestBookListViewDescriptor : ViewDescriptor
    {
        public GuestBookListViewDescriptor()
        {
            // Starts empty rather than null, so rows can be added at once.
            Reviews = new List<GroupedItem<GuestBookItem>>();
        }

        public string ReviewedProperty { get; set; }
        /// <summary>
        /// Stored apart from Reviews, so it need not equal the number of listed items.
        /// </summary>
        public int TotalReviews { get; set; }
        public bool CanCreateReview { get; set; }
        public GuestBookEditViewDescriptor MyReview { get; set; }
        public List<GroupedItem<GuestBookItem>> Reviews { get; set; }
    }
}
