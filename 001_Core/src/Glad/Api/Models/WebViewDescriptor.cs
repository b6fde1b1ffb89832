/*
 * Carries a Url and an Html string for the web-view renderer; neither is required or checked.
 */
using System;

namespace Glad.Api.Models
{
    [View(Type="web-view")]
	public class WebViewDescriptor : ViewDescriptor
    {
        public WebViewDescriptor()
        {
        }

        public string Url { get; set; }
        public string Html { get; set; }
    }
}
