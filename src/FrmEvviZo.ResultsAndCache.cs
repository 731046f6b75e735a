/*
 * Collects search-result elements from the page in the embedded WebView2 browser and turns them
 * into unique LeadTarget entries on the session. Each element's outer HTML is stored in LstStr, in
 * the same order as the element list. Each entry is then parsed with AngleSharp to read an
 * attribute, while its text comes from the live element. A toolbar handler clears the browser
 * cache after confirmation and reloads the returned address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using Sunny.UI;
using HtmlElement = WebView2.DevTools.Dom.HtmlElement;

namespace Obsalin
{
    public partial class FrmEvviZo : FrmWithCallBack
    {
        /// <summary>
        /// Returns the elements whose outer HTML was non-empty, even when the session limit stops
        /// target creation early; after an exception it returns whatever was gathered so far.
        /// </summary>
        private async Task<List<HtmlElement>> CollectResultElementsAsync()
        {
            // Progress marker that the catch block writes to the log, so a failure can be traced
            // to a phase.
            int step = 0;
            var lstTar = new List<HtmlElement>();
            HtmlElement[] results;
            HtmlElement singleTd;
            string rawHtml;

            try
            {
                step = 1;
                Session.LastProcess = Module1.SERT("", 1741605931);
                // Cleared before filling so that LstStr[idx] later matches the idx-th entry of
                // lstTar; both lists are appended together.
                LstStr.Clear();
                step = 2;
                results = await WebView2Helper.WaitElementsSafe(Driver, Module1.SERT("", 364937794), true, Browser.Cfg.DefaultTimeout);
                for (int i = 0; i < results.Length; i++)
                {
                    singleTd = results[i];
                    rawHtml = await singleTd.GetOuterHtmlAsync();
                    if (string.IsNullOrEmpty(rawHtml) == false)
                    {
                        LstStr.Add(rawHtml);
                        lstTar.Add(singleTd);
                    }
                }
                step = 3;
                if (lstTar.Count == 0)
                {
                    // An empty result logs the stop message and returns early, leaving
                    // Session.LastUpdate unchanged.
                    AddLog(CT.Current.NoResultStop, Module1.SERT("❮❙❙❄❙", 2095130411), true);
                    return lstTar;
                }
                step = 4;
                int idx = 0;
                foreach (HtmlElement target in lstTar)
                {
                    step = 5;
                    // Checked before each element, so if the session already holds TargetLimit
                    // targets nothing is added.
                    if (Session.Targets.Count >= Session.TargetLimit)
                    {
                        break;
                    }
                    step = 6;
                    string extName = "";
                    string detail = "";
                    rawHtml = LstStr[idx];
                    // The attribute is read from a static parse of the captured HTML, while the
                    // detail text below is queried from the live element.
                    IHtmlDocument doc = Parser.ParseDocument(rawHtml);
                    idx = idx + 1;
                    step = 7;
                    IHtmlCollection<IElement> tds = doc.GetElementsByTagName(Module1.SERT("㳈", 547896489));
                    if (tds.Length > 0)
                    {
                        step = 8;
                        IElement anchor = tds[0];
                        extName = anchor.GetAttribute(Module1.SERT("嫆嫜嫋嫈", 572349102));
                        step = 9;
                        WebView2.DevTools.Dom.Element tagSpan = await target.QuerySelectorAsync(Module1.SERT("횄훟", 2125649644));
                        if (tagSpan != null)
                        {
                            detail = await tagSpan.GetTextContentAsync();
                            detail = detail.Trim();
                        }
                        step = 10;
                        // Entries without detail text are skipped, so they never become targets.
                        if (string.IsNullOrEmpty(detail) == false)
                        {
                            // The id is the text after the last separator, with one substring
                            // removed and whitespace trimmed; an id already in Session.Targets is
                            // not added again.
                            string extId = extName.SplitLast(Module1.SERT("ᡜ", 1063524467), false).Replace(Module1.SERT("ꢾ꣸꣤ꣽ꣼", 536324240), "").Trim();
                            if (Session.Targets.Where((LeadTarget t) => t.LeadId == extId).Count() == 0)
                                Session.Targets.Add(new LeadTarget(extId, detail, extName, ToolCode, Session.SearchKeyword));
                        }
                    }
                }
                // Set only when the loop finishes without throwing.
                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception exc)
            {
                AddLog(string.Format(Module1.SERT("", 1144047798), step, exc.Message), Module1.SERT("ᤗᤠᤠ\u193Dᤠ", 1793071442), true);
            }
            return lstTar;
        }
        /// <summary>
        /// Runs only after the user confirms; success is shown and navigation happens only when
        /// ClearCache returns a non-empty address.
        /// </summary>
        private async void toolStripLabel1_Click(object sender, EventArgs e)
        {
            if (ShowAskDialog(Module1.SERT("", 185840752), Module1.SERT("", 166619878), UIStyle.Orange, false))
            {
                string url = await WebView2Helper.ClearCache(Browser.WebView);
                if (string.IsNullOrEmpty(url) == false)
                {
                    UIMessageTip.ShowOk(CT.Current.Successfully, -1, default(bool?), default(System.Drawing.Point?), false);
                    await Browser.NavigateToAsync(url);
                }
            }
        }
    }
}
