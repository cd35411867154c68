/*
 * Drives an embedded WebView2 browser to collect entries from a listing page the user enters, then
 * visits each collected entry and keeps its page text as a lead. Load creates the DevTools context
 * held in Driver, which both GetList and GetDetail query. Start resets the shared Session and
 * navigates to the address. GetList fills Session.Targets up to TargetLimit, and GetDetail then
 * adds one Lead per target to Session.Results.
 */
using AngleSharp;
using AngleSharp.Html;
using AngleSharp.Html.Parser;
using SimpleLibrary.Api;
using Ssel.ASFramework;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;
using WinformsVS;

namespace Obsalin
{
    public partial class FrmExpatriatesComSlovenia : FrmWithCallBack
    {
        public FrmExpatriatesComSlovenia()
        {
            InitializeComponent();
            ToolCode = nameof(FrmExpatriatesComSlovenia);
            // The handlers below all read and write this one Session, keyed by ToolCode.
            Session = new AppSession(ToolCode, Text, new AppSettings());
        }

        private async void FrmExpatriatesComSlovenia_Load(object sender, EventArgs e)
        {
            // CoreWebView2 stays null until this await completes, so nothing may touch
            // webView.CoreWebView2 before it.
            await webView.EnsureCoreWebView2Async();
            Driver = await webView.CoreWebView2.CreateDevToolsContextAsync();
        }

        private async void BtnStart_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty and returns before any session state is
            // changed.
            if (string.IsNullOrWhiteSpace(txtUrl.Text))
            {
                ShowWarningDialog("Enter the address of the listing page", true);
                return;
            }
            // Clearing targets, results and the insert counter keeps a second run from mixing with
            // the previous run's data.
            Session.SearchKeyword = txtUrl.Text;
            // numLimit.Value is a decimal, so the cast drops any fractional part.
            Session.TargetLimit = (int)numLimit.Value;
            Session.Page = 1;
            Session.ScrollKe = 1;
            Session.IsStopScroll = false;
            Session.Targets.Clear();
            Session.Results.Clear();
            Session.JmlInsert = 0;
            Session.IsProcessing = true;
            // Navigate returns without waiting for the page to load.
            webView.CoreWebView2.Navigate(txtUrl.Text);
            await ScrollAndNextPage();
        }

        private void BtnStop_Click(object sender, EventArgs e)
        {
            StopScrape();
        }

        private void BtnSetting_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmExpatriatesComSloveniaSetting(Session.Settings))
            {
                // Settings are replaced only on OK; cancelling keeps the current ones.
                if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    Session.Settings = frm.Settings;
            }
        }

        /// <summary>
        /// step records the last stage reached, so a failure's log shows where it stopped; any
        /// exception ends the run, but leads already added stay in Session.Results.
        /// </summary>
        private async Task GetDetail()
        {
            int step = 0;
            if (!Session.IsProcessing)
                return;
            try
            {
                foreach (LeadTarget target in Session.Targets)
                {
                    step = 1;
                    // The random interval is in seconds: a value of 5 becomes a 5000 ms delay.
                    int waitDetail = new RandomGenerator().RandomNumber(Session.Settings.IntervalDetailMin, Session.Settings.IntervalDetailMax);
                    ShowWaiting(waitDetail);
                    await Task.Delay(waitDetail * 1000);
                    // Re-checked after the pause so a Stop during the wait ends the loop before
                    // navigating.
                    if (!Session.IsProcessing)
                        return;

                    step = 2;
                    // The target's Title serves as the address to open.
                    webView.CoreWebView2.Navigate(target.Title);
                    var body = await WebView2Helper.FindElementSafe(Driver, "body", false);
                    // A missing body yields empty text, and a Lead is still added for the target.
                    string data = body == null ? "" : await WebView2Helper.GetText(body, "");

                    step = 3;
                    Session.Results.Add(new Lead(target.ExtId, data, target.Title, ToolCode, target.Keyword));
                    Session.JmlInsert++;
                    AddLog(target.Title, "Info", true);
                }
                AddLog(string.Format("{0} {1}", Session.JmlInsert, BaseConfig<TranslationConfig>.Current.Data), "Info", true);
                StopScrape();
            }
            catch (Exception e)
            {
                AddLog(string.Format("GetDetail {0}: {1}", step, e.Message), "Error", true);
                StopScrape();
            }
        }

        /// <summary>
        /// Returns every element matched, including ones that did not become targets.
        /// </summary>
        private async Task<List<HtmlElement>> GetList()
        {
            int step = 0;
            List<HtmlElement> lstElems = new List<HtmlElement>();
            try
            {
                step = 1;
                Session.LastProcess = "".SERT();
                // LstStr and lstElems are filled together, so index i refers to the same element
                // in both.
                LstStr.Clear();
                step = 2;
                foreach (HtmlElement elem in await WebView2Helper.WaitElementsSafe(Driver, "".SERT(), false, Browser.Cfg.DefaultTimeout))
                {
                    string texto = await elem.GetOuterHtmlAsync();
                   
                    // Elements with empty outer HTML are left out of both lists, keeping them
                    // aligned.
                    if (!string.IsNullOrEmpty(texto))
                    {
                        LstStr.Add(texto);
                        lstElems.Add(elem);
                    }
                }

                // A second query appends to the same lists; an element matched by both appears
                // twice, but the extId check below stops a duplicate target.
                foreach (HtmlElement elem in await WebView2Helper.WaitElementsSafe(Driver, "".SERT(), false, Browser.Cfg.DefaultTimeout))
                {
                    string texto = await elem.GetOuterHtmlAsync();

                    if (!string.IsNullOrEmpty(texto))
                    {
                        LstStr.Add(texto);
                        lstElems.Add(elem);
                    }
                }

                step = 3;
                // With no matches, the method returns early and LastUpdate is not set.
                if (lstElems.Count == 0)
                {
                    AddLog(BaseConfig<TranslationConfig>.Current.NoResultStop, "ѓѤѤѹѤ".SERT(), true);
                    return lstElems;
                }

                step = 4;
                for (int i = 0; i < lstElems.Count; i++)
                {
                    HtmlElement elem = lstElems[i];
                    step = 5;
                    // With TargetLimit 10 and 10 targets already held, the loop stops; a limit of
                    // 0 adds nothing.
                    if (!(Session.Targets.Count < Session.TargetLimit)) break;
                    step = 6;
                    string data = "";
                    string html = LstStr[i];
                    // Works on the stored HTML string, not on the live page element.
                    AngleSharp.Html.Dom.IHtmlDocument document = Parser.ParseDocument(html);
                    step = 7;
                    // Only the first matching element is used; an entry without one is skipped.
                    var arrDataTMP = document.GetElementsByTagName("豚".SERT());
                    if (arrDataTMP.Length > 0)
                    {
                        step = 8;
                        string title = "".SERT() + arrDataTMP[0].GetAttribute("㋯㋵㋢㋡".SERT());
                        step = 9;
                        var dataElem = await elem.QuerySelectorAsync("림".SERT());
                        if (dataElem != null)
                        {
                            data = await WebView2Helper.GetText(dataElem, "");
                        }
                        // The second selector is tried when the first finds no element or empty
                        // text.
                        if (string.IsNullOrEmpty(data))
                        {
                            var altElem = await elem.QuerySelectorAsync("".SERT());
                            if (altElem != null)
                            {
                                data = await WebView2Helper.GetText(altElem, "");
                            }
                        }
                        step = 10;
                        if (!string.IsNullOrEmpty(data))
                        {
                            // The last piece of the split title becomes the external id.
                            string extId = title.Split("륑".SERT()).LastOrDefault().ReplaceByEmpty("".SERT());
                            // The first target with a given extId wins; later ones are ignored.
                            if (Session.Targets.Where(x => x.ExtId == extId).Count() == 0)
                            {
                                Session.Targets.Add(new LeadTarget(extId, data, title, ToolCode, Session.SearchKeyword));
                            }
                            
                        }
                       
                    }
                }
                // Set only after a full pass without an exception.
                Session.LastUpdate = DateTime.UtcNow;

            }
            catch (Exception e)
            {
                AddLog(string.Format("".SERT(), step, e.Message), "ᑯᑘᑘᑅᑘ".SERT(), true);
            }
            return lstElems;
        }
    }
}
