/*
 * Runs one pass of a paging loop over a results list in a WebView2 page, driven by shared Session
 * state. Unless scrolling is already stopped, it waits a random interval and probes the page
 * through WebView2Helper.FindElementSafe. Depending on what it finds, it stops the scrape, hands
 * off to GetList and GetDetail, or scrolls further. It then collects the listed items, scrolls to
 * the last one and stops once the target limit is reached; otherwise it clicks the next-page link
 * between random waits. A new pass starts at the end while Session.IsStopScroll is false, and any
 * exception is logged with the last step reached before the scrape is stopped.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core.DevToolsProtocolExtension.DOM;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using WebView2.DevTools.Dom;
using Sunny.UI;
using WebView2.DevTools.Dom.Input;

namespace Obsalin
{
    public partial class FrmExpatriatesComSlovenia : FrmWithCallBack
    {
        public async Task ScrollAndNextPage()
        {
            // step records the last checkpoint reached so the catch block can report where a
            // failure happened.
            int step = 0;
            try
            {
                step = 1;
                Session.LastProcess = Module1.SERT("ᓏᓿᓮᓳᓰᓰᓝᓲᓸᓒᓹᓤᓨᓌᓽᓻᓹ", 1586828444);
                step = 2;

                if (!Session.IsStopScroll)
                {
                    step = 3;
                    // The wait is in whole seconds, drawn between IntervalListMin and
                    // IntervalListMax; a draw of 4 becomes Task.Delay(4000).
                    int waitList = new RandomGenerator().RandomNumber(Session.Settings.IntervalListMin, Session.Settings.IntervalListMax);
                    ShowWaiting(waitList);
                    await Task.Delay(waitList * 1000);

                    step = 6;
                    // Finding either of these two elements ends the scrape with the NoResultStop
                    // message and returns before any scrolling.
                    var noResultElem = await WebView2Helper.FindElementSafe(Driver, Module1.SERT("", 1460328074), true);
                    if (noResultElem != null)
                    {
                        StopScrape();
                        AddLog(BaseConfig<TranslationConfig>.Current.NoResultStop, Module1.SERT("맙맾맶맿", 406305168), true);
                        ShowWarningDialog(BaseConfig<TranslationConfig>.Current.NoResultStop, true);
                        return;
                    }

                    step = 7;
                    var noResultElem2 = await WebView2Helper.FindElementSafe(Driver, Module1.SERT("", 225662237), true);
                    if (noResultElem2 != null)
                    {
                        StopScrape();
                        AddLog(BaseConfig<TranslationConfig>.Current.NoResultStop, Module1.SERT("⤜⤻⤳⤺", 1807296853), true);
                        ShowWarningDialog(BaseConfig<TranslationConfig>.Current.NoResultStop, true);
                        return;
                    }

                    step = 8;
                    // When this element is missing, scrolling is marked stopped and the results go
                    // through GetList then GetDetail; returning here means no further pass is
                    // started.
                    var scrollElem = await WebView2Helper.FindElementSafe(Driver, Module1.SERT("", 258066557), true);
                    if (scrollElem == null)
                    {
                        step = 9;
                        Session.IsStopScroll = true;
                        AddLog(BaseConfig<TranslationConfig>.Current.ReachedLimitList, Module1.SERT("", 663005866), true);
                        await GetList();
                        GetDetail();
                        return;
                    }

                    step = 10;
                    // More than 1000 scrolls ends scrolling the same way; ScrollKe is reset to 1
                    // after each page advance below, so the cap applies per page.
                    if (Session.ScrollKe > 1000)
                    {
                        step = 11;
                        Session.IsStopScroll = true;
                        AddLog(string.Format(Module1.SERT("", 2129282933), BaseConfig<TranslationConfig>.Current.ReachedLimitScroll, Session.ScrollKe),
                            Module1.SERT("霞霹霱霸", 1231066967), true);
                        await GetList();
                        GetDetail();
                        return;
                    }

                    // Returning here when processing was cleared leaves IsStopScroll unchanged and
                    // starts no further pass.
                    if (!Session.IsProcessing)
                        return;

                    step = 12;
                    if (scrollElem != null)
                    {
                        await scrollElem.ScrollIntoViewIfNeededAsync();
                    }
                }

                step = 13;
                // When IsStopScroll was already true, execution comes straight here, skipping the
                // wait and all page checks above.
                var items = await GetList();
                int itemCount = items.Count;
                if (Session.IsDebug)
                    AddLog(string.Format(Module1.SERT("", 1507682679), Session.Page, itemCount, Session.Targets.Count),
                        Module1.SERT("薒薵薽薴", 126780891), true);

                step = 14;
                if (itemCount > 0)
                {
                    step = 15;
                    await GetList();
                    if (!Session.IsProcessing)
                        return;

                    step = 16;
                    var lastItem = items.LastOrDefault();
                    if (lastItem != null)
                    {
                        await lastItem.ScrollIntoViewIfNeededAsync();
                    }

                    step = 17;
                    // With TargetLimit 50 and 50 targets collected the condition holds, so
                    // scrolling stops and GetDetail runs without another GetList.
                    if (!(Session.Targets.Count < Session.TargetLimit))
                    {
                        Session.IsStopScroll = true;
                        AddLog(string.Format(Module1.SERT("", 680709111), BaseConfig<TranslationConfig>.Current.ReachedLimitTarget, Session.TargetLimit, BaseConfig<TranslationConfig>.Current.Data),
                            Module1.SERT("ῼΊΐῚ", 2043092917), true);
                        GetDetail();
                        return;
                    }

                    step = 18;
                    var nextLink = await WebView2Helper.FindElementSafe(Driver, Module1.SERT("꯱꯱ꮿꮅꮪꮻꮦꮪ꯶꯷ꯣ꯹ꮐꮻꮦꮪ꯹ꮃ", 1103014878), true);

                    step = 20;
                    if (itemCount >= 1)
                    {
                        // Page is incremented and ScrollKe reset even if no next link was found,
                        // so the page log below shows the new number.
                        Session.Page++;
                        Session.ScrollKe = 1;

                        step = 21;
                        if (nextLink != null)
                        {
                            step = 22;
                            // Two separate random waits from the IntervalNextPage range surround
                            // the click, and processing is rechecked only after the first one.
                            int waitNext = new RandomGenerator().RandomNumber(Session.Settings.IntervalNextPageMin, Session.Settings.IntervalNextPageMax);
                            ShowWaiting(waitNext);
                            await Task.Delay(waitNext * 1000);
                            if (!Session.IsProcessing)
                                return;

                            step = 23;
                            AddLog(string.Format(Module1.SERT("㋞㊕㋘㊅㊆㋞㊔㋘", 470758053), BaseConfig<TranslationConfig>.Current.GoToPage, Session.Page),
                                Module1.SERT("", 516676769), true);
                            await nextLink.ScrollIntoViewIfNeededAsync();
                            await nextLink.ClickAsync();

                            step = 24;
                            int waitAfter = new RandomGenerator().RandomNumber(Session.Settings.IntervalNextPageMin, Session.Settings.IntervalNextPageMax);
                            ShowWaiting(waitAfter);
                            await Task.Delay(waitAfter * 1000);
                        }
                        else
                        {
                            AddLog(BaseConfig<TranslationConfig>.Current.LinkNextPageNotFound, Module1.SERT("椳椔検椕", 1938188666), true);
                        }
                    }
                }
                else
                {
                    // An empty list stops both scrolling and the whole scrape.
                    Session.IsStopScroll = true;
                    AddLog(BaseConfig<TranslationConfig>.Current.NoResultStop, Module1.SERT("\uF799\uF7BE\uF7B6\uF7BF", 2087450576), true);
                    StopScrape();
                }

                step = 25;
                // The call is not awaited, so this task completes while the next pass runs on its
                // own, with failures there handled by that pass's catch block.
                if (!Session.IsStopScroll)
                    ScrollAndNextPage();
            }
            catch (Exception ex)
            {
                // The message carries the step value and the exception text, and StopScrape then
                // ends processing.
                AddLog(string.Format(Module1.SERT("ױׁא\u05CD\u05CE\u05CEף\u05CC׆\u05ECׇךזײ׃ׇׅւבזׇגւי֒ןւ֘ւי֓ן", 1409942946), step, ex.Message),
                    Module1.SERT("", 1108860246), true);
                StopScrape();
            }
        }
    }
}
