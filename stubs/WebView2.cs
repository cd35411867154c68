// Stand-in for the WebView2 control (a Windows-only browser runtime): it shows the open page's address and text, no rendering.
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : TextBox
    {
        public WebView2()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Vertical;
        }

        public CoreWebView2 CoreWebView2 { get; private set; }

        public Task EnsureCoreWebView2Async()
        {
            if (CoreWebView2 == null)
                CoreWebView2 = new CoreWebView2(text => Text = text);
            return Task.CompletedTask;
        }
    }
}
