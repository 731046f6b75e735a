/*
 * These tests run the plugin and its form through Ui.Run. They check the calls the host makes, the
 * leads saved from a listing page and the session file that carries an unfinished run into the
 * next Ui.Run. Listing writes one detail page with two phone numbers, so one Start yields two
 * leads. Counters on the session (JmlInsert, JmlIgnored, JmlUpdate) show how each phone was
 * handled, and menu.Messages shows the counts passed to the host. Runs that share an account id
 * from Ui.NewAccountId also share one session file.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Xunit;

namespace Tests
{
    /// <summary>The host's calls, the session on disk, Start / Stop / Continue and the leads.</summary>
    public class PluginTests
    {
        /// <summary>
        /// The telephone block holds two numbers separated by a comma, so each run meets two
        /// phones. The euro price becomes " 120.000", with the sign dropped and the space kept.
        /// </summary>
        internal static string Listing(string price = "€ 120.000", string path = null) => Ui.Page(
            "<h1 class='title'>Flat</h1><div class='location'>Milano</div><div class='price'>" + price + "</div>" +
            "<div class='published'>today</div><ul class='features'><li>80 m2</li><li>3 rooms</li></ul><div class='type'>Flat</div>" +
            "<div class='status'>New</div><button class='contact'>Phone</button><div class='telephone'>3331234567,061234567</div>", path);

        static DataGridView Grid(FrmEvviZo form, string name) => form.Find<DataGridView>(name);

        [Fact]
        public void ShownWorkingFormOpensUrlUtamaAndLogsReady()
        {
            Ui.Run((plugin, form, menu) =>
            {
                Ui.Until(() => form.DevToolsContext?.QuerySelectorAsync("#home").Result != null);
                // The first log row is the ready message, written once the start page is open.
                Assert.Equal(CT.Current.ReadyToStart, Grid(form, "Log").Rows[0].Cells["Message"].Value);
                Assert.Same(form, plugin.PluginForm().Controls.OfType<FrmEvviZo>().Single());
                // The plugin's name ends with the form's account id.
                Assert.Matches("^test.+" + form.Account.Id + "$", plugin.Name());
            });
        }

        [Fact]
        public void StartSavesEachPhoneAsLeadAndStopEndsTheRun()
        {
            Ui.Run((plugin, form, menu) =>
            {
                Ui.Until(() => form.Browser.WebView.Source != null);
                plugin.Start().Wait();
                Ui.Until(() => form.Session.JmlInsert == 2);
                Assert.Equal(nameof(Process.Scraping), form.Session.LastProcess);
                var lead = form.Session.Results[0];
                // The first lead takes the first number, 3331234567, marked IsMobile 1, and the
                // fields read from the page's classes.
                Assert.Equal(new object[] { "3331234567", "Milano", " 120.000", "80 m2", "3 rooms", "Flat", "New", 1 },
                    new object[] { lead.Phone, lead.Address, lead.Price, lead.Area, lead.Rooms, lead.Types, lead.Status, lead.IsMobile });
                Assert.Equal(2, Grid(form, "Result").RowCount);
                // The last count passed to the host is the two leads just saved.
                Assert.Equal("2", menu.Messages.Last());
                Assert.Equal(CT.Current.Stop, form.Find<Button>("BtnProses").Text);

                // While a run is going, BtnProses stops it and its text returns to Start.
                form.Press("BtnProses");
                Assert.False(form.Session.IsProcessing);
                Assert.Equal(CT.Current.Start, form.Find<Button>("BtnProses").Text);
                plugin.ResetCount();
                Assert.Equal(0, form.Session.JmlInsert);
                // Stop from the host disposes the form.
                plugin.Stop();
                Assert.True(form.IsDisposed);
            }, urlUtama: Listing());
        }

        [Fact]
        public void KnownPhoneIsIgnoredWhenTheSameAndUpdatedWhenChanged()
        {
            string page = Listing();
            Ui.Run((plugin, form, menu) =>
            {
                Ui.Until(() => form.Browser.WebView.Source != null);
                form.Start();
                Ui.Until(() => form.Session.JmlInsert == 2);
                form.Start();
                // On the second pass both phones are known with the same data, so both are ignored
                // and none are inserted.
                Ui.Until(() => form.Session.JmlIgnored == 2);
                Listing("€ 99.000", new System.Uri(page).LocalPath);
                // The cache is cleared because the page keeps its URL. Without this the old price
                // could be served from the cache.
                form.Browser.WebView.CoreWebView2.Profile.ClearBrowsingDataAsync().Wait();
                form.Browser.NavigateToAsync(page).Wait();
                form.Start();
                Ui.Until(() => form.Session.JmlUpdate == 2);
                Assert.Equal(new[] { " 99.000", " 99.000" }, form.Session.Results.Select(l => l.Price));
                // The changed price updates the two stored leads in place, and the insert count
                // stays at 2.
                Assert.Equal(2, form.Session.JmlInsert);
            }, urlUtama: page);
        }

        [Fact]
        public void UnfinishedSessionIsOfferedAtTheNextStartAndContinued()
        {
            // One id ties the three runs to the same session file.
            int id = Ui.NewAccountId();
            string page = Listing();
            Ui.Run((plugin, form, menu) =>
            {
                Ui.Until(() => form.Browser.WebView.Source != null);
                form.Start();
                Ui.Until(() => form.Session.JmlInsert == 2);
                // The wait holds until the file records IsProcessing true, so the next run finds
                // an unfinished session.
                Ui.Until(() => File.Exists(Ui.SessionFile(id)) && File.ReadAllText(Ui.SessionFile(id)).Contains("\"IsProcessing\":true"), 15000);
            }, id, page);

            // The dialog answer passed here says Yes to the offer, so the grid and the host's
            // count are restored from the file before Continue is pressed.
            Ui.Run((plugin, form, menu) =>
            {
                Ui.Until(() => form.Find<Button>("BtnContinue").Visible && form.Browser.WebView.Source != null);
                Assert.Equal(2, Grid(form, "Result").RowCount);
                Assert.Equal("2", menu.Messages.Single());
                form.Press("BtnContinue");
                // Continuing meets the same two phones, so both are ignored.
                Ui.Until(() => form.Session.JmlIgnored == 2);
            }, id, page, dialog => dialog.DialogResult = DialogResult.Yes);

            // Answering No to the offer leaves no leads, an empty grid and a hidden Continue
            // button.
            Ui.Run((plugin, form, menu) =>
            {
                Ui.Until(() => form.Browser.WebView.Source != null);
                Assert.Empty(form.Session.Results);
                Assert.Equal(0, Grid(form, "Result").RowCount);
                Assert.False(form.Find<Button>("BtnContinue").Visible);
            }, id, page, dialog => dialog.DialogResult = DialogResult.No);
        }

        [Fact]
        public void DetailDisposeShowsTheSessionsLeadsAgain()
        {
            Ui.Run((plugin, form, menu) =>
            {
                // The lead is added straight to the session. Detail_Dispose then fills the grid
                // from Results again and reports the count of 1 to the host.
                form.Session.Results.Add(new Lead { Phone = "1" });
                form.Detail_Dispose();
                Ui.Until(() => Grid(form, "Result").RowCount == 1);
                Assert.Equal("1", menu.Messages.Last());
            });
        }
    }
}
