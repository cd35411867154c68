/*
 * Routes log entries into the session's list and, on request, into the on-screen list, and writes
 * waits and stops to the status label. Stopping only clears the session's IsProcessing flag and
 * logs it; it cancels nothing itself.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using AngleSharp.Html.Parser;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    /// <summary>
    /// The base of the scraper windows: the session, the browser's driver, the log list and the status line.
    /// </summary>
    public class FrmWithCallBack : Sunny.UI.UIForm
    {
        protected ListBox LstLog;
        protected Label LblStatus;

        public AppSession Session { get; set; }
        public WebView2DevToolsContext Driver { get; set; }
        public HtmlParser Parser { get; set; } = new HtmlParser();
        public List<string> LstStr { get; set; } = new List<string>();
        public string ToolCode { get; set; }

        /// <summary>
        /// Every entry is kept in Session.Logs, and show decides only whether it also appears in
        /// LstLog. The list then scrolls to the newest entry. Session must be set before the first
        /// call.
        /// </summary>
        public void AddLog(string message, string type, bool show)
        {
            var log = new Log(message, type);
            Session.Logs.Add(log);
            if (show)
            {
                LstLog.Items.Add(log);
                LstLog.TopIndex = LstLog.Items.Count - 1;
            }
        }

        public void ShowWaiting(int seconds)
        {
            LblStatus.Text = string.Format("Waiting {0} s", seconds);
        }

        public void StopScrape()
        {
            Session.IsProcessing = false;
            LblStatus.Text = "Stopped";
            AddLog("Stopped", "Info", true);
        }
    }
}
