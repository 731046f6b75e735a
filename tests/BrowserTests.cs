/*
 * These tests drive a FrmEvviZo form inside Ui.Run, which hands over the plugin, the form and the
 * menu and opens urlUtama when one is given. Ui.Page writes HTML and gives a URL for it, and
 * Ui.Until polls until a condition holds, so each step waits for the page it needs before acting.
 * The tests cover three things: a category change reopening the start page, the walk through
 * result pages and its stop, and the cache being cleared after the toolbar's confirmation.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Xunit;

namespace Tests
{
    /// <summary>Category, result pages and the browser's cache.</summary>
    public class BrowserTests
    {
        /// <summary>
        /// This gives null while DevToolsContext is not yet set, so an Until that waits for
        /// non-null text also waits for the form to attach. It blocks on the async call through
        /// Result.
        /// </summary>
        static string Text(FrmEvviZo form, string selector) => form.DevToolsContext?.GetInnerTextAsync(selector).Result;

        [Fact]
        public void CategoryIsStoredAndOpensUrlUtama()
        {
            Ui.Run((plugin, form, menu) =>
            {
                Ui.Until(() => Text(form, "#home") != null);
                // The test leaves the start page first, so the #home that appears next can only
                // come from the category change reopening urlUtama.
                form.Browser.NavigateToAsync(Ui.Page("<p>other</p>")).Wait();
                form.Find<ComboBox>("Category").SelectedIndex = 1;
                Ui.Until(() => Text(form, "#home") != null);
                // Index 1 of the Category box stands for "Houses", and that value is kept in the
                // session.
                Assert.Equal("Houses", form.Session.Category);
            });
        }

        /// <summary>Three result pages; the last lacks the pagination block but keeps its next-page link.</summary>
        static string ResultPages()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName, url = null;
            // The loop counts down from 3, so url ends as p1.html, the first page. Page i links to
            // p(i+1). Only pages 1 and 2 carry the pagination block, and page 3 still links to
            // p4.html, which is never written.
            for (int i = 3; i > 0; i--)
                url = Ui.Page("<div id='annunci'><div class='annuncio'>A" + i + "</div><div class='annuncio'>B" + i + "</div>" +
                    (i < 3 ? "<div class='d-flex align-items-center my-4'><div>pages</div></div>" : "") +
                    "<a class='next' href='p" + (i + 1) + ".html'>next</a></div>", Path.Combine(dir, "p" + i + ".html"));
            return url;
        }

        [Fact]
        public void ScrollAndNextPageWalksToThePageWithoutPagination()
        {
            var opened = new List<string>();
            Ui.Run((plugin, form, menu) =>
            {
                Ui.Until(() => Text(form, "#annunci") != null);
                // The handler is added after p1 has loaded, so only later loads are recorded. Each
                // entry is the last URL segment, the file name.
                form.Browser.WebView.CoreWebView2.NavigationCompleted += (s, e) => opened.Add(form.Browser.WebView.Source.Segments.Last());
                form.ScrollAndNextPage();
                Ui.Until(() => opened.Contains("p3.html"), 30000);
                // The extra pumping gives any further load time to happen. The exact list then
                // shows that the walk stopped at p3 and never asked for p4.html.
                Ui.Pump(8000);
                Assert.Equal(new[] { "p2.html", "p3.html" }, opened);
            }, urlUtama: ResultPages());
        }

        [Fact]
        public void GetListGivesThePagesItemsAndThrowsWithoutTheNextPageLink()
        {
            Ui.Run((plugin, form, menu) =>
            {
                Ui.Until(() => Text(form, "#annunci") != null);
                var list = form.GetList();
                Ui.Until(() => list.IsCompleted);
                // Only the two items of the first page, p1, are read.
                Assert.Equal(new[] { "A1", "B1" }, list.Result.Select(e => e.GetTextContentAsync().Result));
                form.Browser.NavigateToAsync(Ui.Page("<div id='annunci'></div>")).Wait();
                list = form.GetList();
                Ui.Until(() => list.IsCompleted, 15000);
                // The task faults, so its Exception is an AggregateException. The inner message
                // names the selector for the missing next-page link.
                Assert.Contains("#annunci a.next", list.Exception.InnerException.Message);
            }, urlUtama: ResultPages());
        }

        [Fact]
        public void ClearCacheReloadsThePageAfresh()
        {
            // GetTempFileName makes an empty file, and the added .html gives a second path that
            // Ui.Page fills.
            string path = Path.GetTempFileName() + ".html";
            Ui.Run((plugin, form, menu) =>
            {
                Ui.Until(() => Text(form, "#v") == "one");
                Ui.Page("<p id='v'>two</p>", path);
                // This reloads the same URL after the file has changed. The cached copy still
                // answers, so "one" stays.
                form.Browser.NavigateToAsync(form.Browser.WebView.Source.AbsoluteUri).Wait();
                Assert.Equal("one", Text(form, "#v"));
                // The toolbar label asks before clearing the cache. Answering Yes lets the page
                // reload from the file and show "two".
                Ui.OnDialog(dialog => dialog.DialogResult = DialogResult.Yes);
                form.Find<ToolStrip>("toolStrip1").Items["toolStripLabel1"].PerformClick();
                Ui.Until(() => Text(form, "#v") == "two");
            }, urlUtama: Ui.Page("<p id='v'>one</p>", path));
        }
    }
}
