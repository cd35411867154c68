// Stand-in for WebView2.DevTools.Dom's HtmlElement (not served): an AngleSharp element of the open page.
using System;
using System.Threading.Tasks;
using AngleSharp.Dom;
using Microsoft.Web.WebView2.Core;

namespace WebView2.DevTools.Dom
{
    public class HtmlElement
    {
        private readonly IElement _element;
        private readonly CoreWebView2 _core;

        internal HtmlElement(IElement element, CoreWebView2 core)
        {
            _element = element;
            _core = core;
        }

        public Task<string> GetOuterHtmlAsync() => Task.FromResult(_element.OuterHtml);

        public Task<string> GetTextContentAsync() => Task.FromResult(_element.TextContent);

        public Task<HtmlElement> QuerySelectorAsync(string selector)
        {
            var found = _element.QuerySelector(selector);
            return Task.FromResult(found == null ? null : new HtmlElement(found, _core));
        }

        // Nothing is rendered, so there is nothing to scroll.
        public Task ScrollIntoViewIfNeededAsync() => Task.CompletedTask;

        /// <summary>
        /// Only follows an href by loading its page; a real click also fires mouse and click events
        /// and runs page scripts.
        /// </summary>
        public Task ClickAsync()
        {
            var href = _element.GetAttribute("href");
            if (href != null)
                _core.Navigate(new Uri(new Uri(_core.Source), href).AbsoluteUri);
            return Task.CompletedTask;
        }
    }
}
