/*
 * Walkthrough view made of ordered pages, each holding title, type, media, thumbnail and body
 * strings.
 */
using System;
using System.Collections.Generic;

namespace Glad.Api.Models
{
    public class WalkthroughPage
    {
        public WalkthroughPage()
        {
        }

        public string Title { get; set; }
        public string Type { get; set; }
        public string Media { get; set; }
        public string Thumb { get; set; }
        public string Body { get; set; }
    }

    [View(Type="walkthrough-view")]
	public class WalkthroughViewDescriptor : ViewDescriptor
    {
        public WalkthroughViewDescriptor()
        {
            // Starts empty rather than null, so pages can be added at once and ToJson writes an
            // empty array.
            Pages = new List<WalkthroughPage>();
        }

        public List<WalkthroughPage> Pages { get; set; }
    }
}
