/*
 * Drives the scraper window against local HTML files: a full run from the Start button, a direct
 * run of the detail-visiting step, and the helper's look-ups with bad selectors. Each test opens
 * the window through Ui and pumps messages until the work ends. It then checks the session's logs,
 * results and counters.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ssel.ASFramework;
using Xunit;

namespace Obsalin.Tests
{
    public class ScrapeTests
    {
        [Fact]
        public void StartRunsTheListingToItsStopAndRefusesAnEmptyAddress()
        {
            var form = Ui.OpenWindow();
            var url = Ui.WritePage("list.html", "<html><body><div class='ad'><a href='d.html'>Ad</a></div></body></html>");
            Ui.Find<TextBox>(form, "txtUrl").Text = url;
            Ui.Find<Button>(form, "btnStart").PerformClick();
            // WaitUntil gives up after 20 seconds without failing, so the asserts below are what
            // catch a run that never ends.
            Ui.WaitUntil(() => !form.Session.IsProcessing);

            var messages = form.Session.Logs.Select(l => l.Message).ToList();
            Assert.False(form.Session.IsProcessing);
            Assert.Equal(url, form.Session.SearchKeyword);
            Assert.StartsWith(url, Ui.Find<Microsoft.Web.WebView2.WinForms.WebView2>(form, "webView").Text);
            // The page holds one ad link and nothing else, and the test expects the run to log
            // both the end-of-list text and the no-result text.
            Assert.Contains(BaseConfig<TranslationConfig>.Current.ReachedLimitList, messages);
            Assert.Contains(BaseConfig<TranslationConfig>.Current.NoResultStop, messages);

            int logs = form.Session.Logs.Count;
            string warning = null;
            // The empty address must raise a modal dialog. The handler records the dialog's window
            // text and closes it, and the logs, flag and keyword must then be as they were before.
            Ui.OnNextDialog(d => { warning = d.Text; d.Close(); });
            Ui.Find<TextBox>(form, "txtUrl").Text = "";
            Ui.Find<Button>(form, "btnStart").PerformClick();
            Assert.NotNull(warning);
            Assert.False(form.Session.IsProcessing);
            Assert.Equal(logs, form.Session.Logs.Count);
            Assert.Equal(url, form.Session.SearchKeyword);
            form.Close();
        }

        [Fact]
        public void ScrollAndNextPageVisitsEachTargetForItsDetail()
        {
            var form = Ui.OpenWindow();
            foreach (var id in new[] { "1", "2" })
            {
                var url = Ui.WritePage("detail" + id + ".html", "<html><body><p>Flat " + id + "</p></body></html>");
                // Each target's title is the address of its detail page. The results are expected
                // to carry that page's text, "Flat 1", rather than the "Ad 1" given here.
                form.Session.Targets.Add(new LeadTarget(id, "Ad " + id, url, form.ToolCode, "list"));
            }
            form.Session.IsProcessing = true;
            var run = form.ScrollAndNextPage();
            Ui.WaitUntil(() => run.IsCompleted && !form.Session.IsProcessing);

            Assert.False(form.Session.IsProcessing);
            Assert.Equal(new[] { "Flat 1", "Flat 2" }, form.Session.Results.Select(r => r.Data));
            Assert.Equal(new[] { "1", "2" }, form.Session.Results.Select(r => r.ExtId));
            Assert.Equal(2, form.Session.JmlInsert);
            form.Close();
        }

        [Fact]
        public void HelperGivesNothingForBadSelectorsAndWaitGivesUp()
        {
            var form = Ui.OpenWindow();
            var page = Ui.WritePage("page.html", "<html><body><p>Text</p></body></html>");
            Ui.Find<Microsoft.Web.WebView2.WinForms.WebView2>(form, "webView").CoreWebView2.Navigate(page);
            var driver = form.Driver;

            Assert.NotNull(Ui.Run(WebView2Helper.FindElementSafe(driver, "//p", true)));
            Assert.Null(Ui.Run(WebView2Helper.FindElementSafe(driver, "", false)));
            Assert.Null(Ui.Run(WebView2Helper.FindElementSafe(driver, "//p[", true)));
            Assert.Null(Ui.Run(WebView2Helper.FindElementSafe(driver, "p.none", false)));
            var start = DateTime.Now;
            // With a 1-second timeout and no match, the wait must return an empty array and take
            // at least that second.
            Assert.Empty(Ui.Run(WebView2Helper.WaitElementsSafe(driver, "p.none", false, 1)));
            Assert.True(DateTime.Now - start >= TimeSpan.FromSeconds(1));
            form.Close();
        }
    }
}
