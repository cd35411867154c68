// Stand-in namespaces of WebView2's tools (not served): only `using`s name them. A namespace of
// another assembly exists only through a type in it, so each holds one empty marker.
namespace Microsoft.Web.WebView2.Core.DevToolsProtocolExtension.DOM
{
    internal static class Marker
    {
    }
}

namespace WebView2.DevTools.Dom.Input
{
    internal static class Marker
    {
    }
}
