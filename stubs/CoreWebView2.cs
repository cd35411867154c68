// Stand-in for WebView2's CoreWebView2: Navigate loads the page with WebClient and keeps its address and AngleSharp document.
using System;
using System.Net;
using System.Text;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        private readonly Action<string> _show;

        internal CoreWebView2(Action<string> show)
        {
            _show = show;
        }

        public string Source { get; private set; }

        internal IHtmlDocument Document { get; private set; }

        /// <summary>
        /// Downloads the page before returning, while WebView2's Navigate only starts navigation
        /// and signals its end through NavigationCompleted.
        /// </summary>
        public void Navigate(string uri)
        {
            string html;
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                try
                {
                    html = client.DownloadString(uri);
                }
                catch (WebException e)
                {
                    html = e.Message;
                }
            }
            Source = uri;
            Document = new HtmlParser().ParseDocument(html);
            _show(uri + Environment.NewLine + Document.Body.TextContent);
        }
    }
}
