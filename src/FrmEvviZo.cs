/*
 * Drives a WebView2 page through its DevTools context to walk paged result lists and to read one
 * detail page. ScrollAndNextPage scrolls until a marker element under #annunci appears or five
 * tries pass, calls GetList, then clicks the first items selector to move on and waits for the
 * page to load. GetList waits through the items selectors from the last one back to the second and
 * returns every match of the last one. GetDetail reads fields by index from selectors, clicks a
 * contact element and saves one record per comma-separated phone value.
 */
using Microsoft.Web.WebView2.Core;
using Obsalin.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebView2.DevTools.Dom;
using Z.ExtensionMethods;
using static WebView2.DevTools.Dom.ElementExtensions;
using HtmlElement = WebView2.DevTools.Dom.HtmlElement;

namespace Obsalin
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public partial class FrmEvviZo : FrmWithCallBack
    {
        /// <summary>
        /// Being async void, it cannot be awaited by callers. It loops until the marker or the
        /// first items element is missing.
        /// </summary>
        public async void ScrollAndNextPage()
        {
            while (true)
            {
                await RemindersHelper.ScrollToBottom(DevToolsContext);

                bool endscroll = false;
                // The counter hits 6 on the sixth pass and breaks, so at most five
                // scroll-and-check rounds run, with a 500 ms pause after each miss.
                int counter = 0;
                while (!endscroll)
                {
                    counter++;
                    if (counter > 5)
                    {
                        break;
                    }
                    await RemindersHelper.ScrollToBottom(DevToolsContext);

                    var e = await DevToolsContext.QuerySelectorAsync("#annunci > div.d-flex.align-items-center.my-4 > div");
                    if (e != null)
                    {
                        endscroll = true;
                        break;
                    }
                    await Task.Delay(500);
                }

                await GetList();

                // The same marker decides whether another page follows; when it is absent the
                // outer loop ends.
                var busyElement = await DevToolsContext.QuerySelectorAsync("#annunci > div.d-flex.align-items-center.my-4 > div");
                if (busyElement == null)
                    break;

                // items.First() serves both as the element GetList waits for and as the control
                // clicked to reach the next page.
                var element = await DevToolsContext.WaitForElementAsync(items.First());
                if (element == null)
                    break;

                await DevToolsContext.ClickAsync(items.First());

                await DevToolsContext.WaitForPageLoadAsync();
                await Task.Delay(1500);
            }
        }

        public async Task<List<HtmlElement>> GetList()
        {
            var element = await DevToolsContext.WaitForElementAsync(items.First());
            if (element == null)
                throw new Exception($"Element not found xpath {items.First()}");

            if (items.Count > 1)
            {
                // The loop walks down from the last selector and never reaches index 0. With three
                // entries it waits on items[2], then items[1], and stops early when a query
                // returns null.
                for (int i = items.Count; i > 1; i--)
                {
                    await DevToolsContext.WaitForElementVisibleAsync(items[i - 1]);

                    element = await DevToolsContext.QuerySelectorAsync(items[i - 1]);

                    if (element == null)
                        break;
                }
            }

            await Task.Delay(2500);
            // element holds the node from the last query made, so null here means some step in the
            // chain found nothing.
            if (element == null)
                throw new Exception($"Element not found xpath {items[items.Count - 1]}");

            var elements = await DevToolsContext.QuerySelectorAllAsync(items[items.Count - 1]);
            return elements;
        }

        public async void GetDetail()
        {
            var name = await DevToolsContext.GetInnerTextAsync(selectors[0]);
            var location = await DevToolsContext.GetInnerTextAsync(selectors[1]);

            var price = await DevToolsContext.GetInnerTextAsync(selectors[2]);

            var link = await DevToolsContext.GetAttributeAsync(selectors[3], "href");

            var publications = await DevToolsContext.GetInnerTextAsync(selectors[4]);

            var attributes = await DevToolsContext.QuerySelectorAllAsync(selectors[5]);
            // Area comes from the first node matched by selectors[5] and rooms from the last; with
            // a single match, both read the same node.
            var area = await attributes.First().GetInnerTextAsync(DevToolsContext);
            var rooms = await attributes.Last().GetInnerTextAsync(DevToolsContext);

            var types = await DevToolsContext.GetInnerTextAsync(selectors[6]);

            var status = await DevToolsContext.GetInnerTextAsync(selectors[7]);

            // The contact element is queried, waited on until visible, then queried again before
            // the click. The 500 ms pause gives the number time to appear before selectors[10] is
            // read.
            var contacttelephone = await DevToolsContext.QuerySelectorAsync(selectors[9]);
            await contacttelephone.WaitForVisibleAsync(DevToolsContext);
            contacttelephone = await DevToolsContext.QuerySelectorAsync(selectors[9]);

            await contacttelephone.ClickAsync(DevToolsContext);

            await Task.Delay(500);

            var telephone = await DevToolsContext.GetInnerTextAsync(selectors[10]);
            if (telephone.IsNotEmpty())
            {
                // The mobile flag is true when the text contains 393 anywhere or starts with 3. It
                // is computed once for the whole string, so every split number shares it.
                var mobile = telephone.Contains("393") || telephone.StartsWith("3");
                var telephones = telephone.Split(',');
                foreach (var tel in telephones)
                {
                    // price.Substring(1) drops the first character of the price text before
                    // saving.
                    SaveItemHelper.SaveItem("",
                                            tel,
                                            name,
                                            mobile ? 1 : 0,
                                            new string[] { location },
                                            link,
                                            price.Substring(1),
                                            types,
                                            publications,
                                            area,
                                            rooms,
                                            status);
                }
            }
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
