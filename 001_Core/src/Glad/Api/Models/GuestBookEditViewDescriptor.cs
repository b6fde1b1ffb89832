/*
 * Has the same fields as GuestBookViewDescriptor; only its view tag, guest-book-edit-view,
 * differs.
 */
using System;
namespace Glad.Api.Models
{
    [View(Type = "guest-book-edit-view")]
    public class GuestBookEditViewDescriptor : GuestBookViewDescriptor
    {
        public GuestBookEditViewDescriptor()
        {
        }
    }
}
