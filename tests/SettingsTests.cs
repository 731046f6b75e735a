/*
 * These tests open the settings dialog from BtnSetting and answer it through Ui.OnDialog, then
 * read back the session's Cfg. Saving with OK must survive a restart of the same account, while
 * Reset followed by Cancel must change nothing and write no file. The FilterUrls setting must keep
 * a matching page from loading.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Obsalin;
using Xunit;

namespace Tests
{
    /// <summary>The settings dialog and the URL filter.</summary>
    public class SettingsTests
    {
        static void Settings(FrmEvviZo form, Action<Form> act)
        {
            // The handler is set before the press because it must act on the dialog that the press
            // opens.
            Ui.OnDialog(act);
            form.Press("BtnSetting");
        }

        [Fact]
        public void OkStoresTheSettingsAndTheyComeBackAfterARestart()
        {
            int id = Ui.NewAccountId();
            Ui.Run((plugin, form, menu) => Settings(form, dialog =>
            {
                dialog.Find<TextBox>("Username").Text = "me";
                dialog.Find<TextBox>("Password").Text = "secret";
                // An empty field comes back as 3 after the restart, and 9 is kept as typed.
                dialog.Find<TextBox>("IntervalListMin").Text = "";
                dialog.Find<TextBox>("IntervalDetailMax").Text = "9";
                dialog.Press("btnOK");
            }), id);

            Ui.Run((plugin, form, menu) =>
            {
                var cfg = form.Session.Cfg;
                Assert.Equal(("me", 3, 9), (cfg.Username, cfg.IntervalListMin, cfg.IntervalDetailMax));
                // The password must not appear as plain text in the session file, yet the dialog
                // shows it again after the restart.
                Assert.DoesNotContain("secret", File.ReadAllText(Ui.SessionFile(id)));
                string password = null;
                Settings(form, dialog =>
                {
                    password = dialog.Find<TextBox>("Password").Text;
                    dialog.Press("btnCancel");
                });
                Assert.Equal("secret", password);
            }, id);
        }

        [Fact]
        public void ResetPutsTheDefaultsInTheFieldsAndCancelKeepsTheSettings()
        {
            Ui.Run((plugin, form, menu) =>
            {
                form.Session.Cfg.IntervalListMin = 8;
                string shown = null;
                Settings(form, dialog =>
                {
                    dialog.Find<TextBox>("Username").Text = "other";
                    // Reset only fills the fields with the defaults of a new AppSettings, and
                    // Cancel then drops them.
                    dialog.Press("BtnReset");
                    shown = dialog.Find<TextBox>("IntervalListMin").Text;
                    dialog.Press("btnCancel");
                });
                Assert.Equal(new AppSettings().IntervalListMin.ToString(), shown);
                // The 8 set before and the empty username remain, and no session file is written.
                Assert.Equal((8, ""), (form.Session.Cfg.IntervalListMin, form.Session.Cfg.Username));
                Assert.False(File.Exists(Ui.SessionFile(form.Account.Id)));
            });
        }

        [Fact]
        public void FilterUrlsSetInTheDialogKeepMatchingPagesFromLoading()
        {
            Ui.Run((plugin, form, menu) =>
            {
                Ui.Until(() => form.Browser.WebView.Source != null);
                Settings(form, dialog =>
                {
                    // Two entries are separated by "~". The page named blocked.html matches one of
                    // them and yields no #page, while a page under another name loads as usual.
                    dialog.Find<TextBox>("FilterUrls").Text = "blocked~nowhere";
                    dialog.Press("btnOK");
                });
                form.Browser.NavigateToAsync(Ui.Page("<p id='page'></p>", Path.Combine(Path.GetTempPath(), "blocked.html"))).Wait();
                Assert.Null(form.Driver.QuerySelectorAsync("#page").Result);
                form.Browser.NavigateToAsync(Ui.Page("<p id='page'></p>")).Wait();
                Assert.NotNull(form.Driver.QuerySelectorAsync("#page").Result);
            });
        }
    }
}
