// Stand-in for WebView2.DevTools.Dom's context (not served): CSS through AngleSharp, XPath through an XML copy of the document.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using AngleSharp.Dom;
using Microsoft.Web.WebView2.Core;

namespace WebView2.DevTools.Dom
{
    public class WebView2DevToolsContext
    {
        private readonly CoreWebView2 _core;

        internal WebView2DevToolsContext(CoreWebView2 core)
        {
            _core = core;
        }

        public Task<HtmlElement[]> QuerySelectorAllAsync(string selector)
        {
            return Task.FromResult(_core.Document.QuerySelectorAll(selector).Select(e => new HtmlElement(e, _core)).ToArray());
        }

        /// <summary>
        /// Evaluates XPath with System.Xml over a copy holding only elements, attributes and text,
        /// and drops matches that are not elements; the real library evaluates it in the browser
        /// page.
        /// </summary>
        public Task<HtmlElement[]> XPathAsync(string expression)
        {
            var xml = new XmlDocument();
            var map = new Dictionary<XmlNode, IElement>();
            xml.AppendChild(ToXml(xml, _core.Document.DocumentElement, map));
            var nodes = xml.SelectNodes(expression).Cast<XmlNode>().Where(map.ContainsKey);
            return Task.FromResult(nodes.Select(n => new HtmlElement(map[n], _core)).ToArray());
        }

        private static XmlElement ToXml(XmlDocument xml, IElement element, Dictionary<XmlNode, IElement> map)
        {
            var node = xml.CreateElement(element.LocalName);
            map[node] = element;
            foreach (var attr in element.Attributes)
                node.SetAttribute(attr.LocalName, attr.Value);
            foreach (var child in element.ChildNodes)
            {
                if (child is IElement e)
                    node.AppendChild(ToXml(xml, e, map));
                else if (child.NodeType == NodeType.Text)
                    node.AppendChild(xml.CreateTextNode(child.TextContent));
            }
            return node;
        }
    }
}
