// Stand-in for WebView2.DevTools.Dom (not served): gives the context that queries the CoreWebView2's current document.
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;

namespace WebView2.DevTools.Dom
{
    public static class DevToolsExtensions
    {
        public static Task<WebView2DevToolsContext> CreateDevToolsContextAsync(this CoreWebView2 coreWebView2)
        {
            return Task.FromResult(new WebView2DevToolsContext(coreWebView2));
        }
    }
}
