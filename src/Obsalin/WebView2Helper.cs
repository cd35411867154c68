/*
 * Every look-up goes through FindElementsSafe, which picks XPath or CSS and turns any exception
 * into an empty array. FindElementSafe takes the first element of that array or null, and
 * WaitElementsSafe repeats the search until something matches.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    /// <summary>
    /// Element look-ups that give null or none instead of throwing on a bad selector.
    /// </summary>
    public static class WebView2Helper
    {
        public static async Task<HtmlElement> FindElementSafe(WebView2DevToolsContext driver, string selector, bool isXPath)
        {
            return (await FindElementsSafe(driver, selector, isXPath)).FirstOrDefault();
        }

        /// <summary>
        /// Polls every 250 ms and checks the deadline only after each search, so a timeout of 0 or
        /// less still searches once. For example, a 1-second timeout with no match makes about five
        /// searches and then returns the empty array.
        /// </summary>
        public static async Task<HtmlElement[]> WaitElementsSafe(WebView2DevToolsContext driver, string selector, bool isXPath, int timeoutSeconds)
        {
            var end = DateTime.Now.AddSeconds(timeoutSeconds);
            while (true)
            {
                var elems = await FindElementsSafe(driver, selector, isXPath);
                if (elems.Length > 0 || DateTime.Now >= end)
                    return elems;
                await Task.Delay(250);
            }
        }

        public static async Task<string> GetText(HtmlElement element, string fallback)
        {
            try
            {
                return (await element.GetTextContentAsync()).Trim();
            }
            catch (Exception)
            {
                return fallback;
            }
        }

        private static async Task<HtmlElement[]> FindElementsSafe(WebView2DevToolsContext driver, string selector, bool isXPath)
        {
            try
            {
                return isXPath ? await driver.XPathAsync(selector) : await driver.QuerySelectorAllAsync(selector);
            }
            catch (Exception)
            {
                return new HtmlElement[0];
            }
        }
    }
}
