/*
 * Keeps a per-account scraping session on disk and binds it to the form's grids. The constructor
 * loads the session JSON when the account's file exists and otherwise builds a fresh one. It then
 * points the Log and Result grids at the session's own lists and sets up the browser. The save
 * timer writes the session through SaveSession with setData true, so the grids' current lists are
 * handed to the session first. The process button starts a run or stops the current one, depending
 * on Session.IsProcessing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Threading.Tasks;
using AngleSharp.Html.Parser;
using Newtonsoft.Json;
using Obsalin.Shared;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmEvviZo : FrmWithCallBack
    {
        public const string ToolCode = "EVZ";
        public const string ToolName = "EvviZo";

        /// <summary>The address of the listing site, from the host's configuration.</summary>
        public static string UrlUtama { get; set; } = ConfigurationManager.AppSettings["UrlUtama"];

        // CSS selectors of the listing site. items: the next-page link first, the result item last.
        readonly List<string> items = new List<string> { "#annunci a.next", "#annunci", "#annunci .annuncio" };
        // name, location, price, link, publications, attributes, types, status, agency, contact control, telephone
        readonly string[] selectors = { "h1.title", ".location", ".price", "link[rel=canonical]", ".published",
            ".features li", ".type", ".status", ".agency", ".contact", ".telephone" };

        public readonly Account Account;
        public readonly object FrmMenu;
        public AppSession Session;
        public bool IsLastSessionNotCompleted;
        public WebViewBrowser Browser;
        public DevToolsContext DevToolsContext => Browser?.DevToolsContext;
        public DevToolsContext Driver => DevToolsContext;

        readonly List<string> LstStr = new List<string>();
        readonly HtmlParser Parser = new HtmlParser();
        readonly Helpers.SaveItemHelper SaveItemHelper;

        public FrmEvviZo(Account account, dynamic frmMenu)
        {
            InitializeComponent();
            Account = account;
            FrmMenu = frmMenu;
            Session = File.Exists(SessionFile)
                ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile))
                : new AppSession(ToolCode, ToolName, new AppSettings());
            // This is read before anything changes the session, so it reflects whether the saved
            // run was still processing.
            IsLastSessionNotCompleted = Session.IsProcessing;
            Log.Datas = Session.Logs;
            Result.Datas = Session.Results;
            SaveItemHelper = new Helpers.SaveItemHelper(this);
            SetupBrowser();
        }

        /// <summary>
        /// For account Id 7 this resolves to the ApplicationData folder plus Obsalin/EVZ_7.json, so
        /// each account keeps a separate session file.
        /// </summary>
        string SessionFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            nameof(Obsalin), $"{ToolCode}_{Account.Id}.json");

        public void Start()
        {
            Session.LastProcess = nameof(Process.Scraping);
            InitAppStart();
        }

        public void ResetCount()
        {
            Session.JmlInsert = 0;
            Session.JmlUpdate = 0;
            Session.JmlIgnored = 0;
        }

        public void AddLog(string msg, string category, bool Focus)
        {
            Session.Logs.Add(new Log { Message = msg, Category = category });
            Log.Datas = Session.Logs;
            Log.AdaPerubahan = true;
            // Scrolls to the newest row only when asked and only when the grid has at least one
            // row.
            if (Focus && Log.RowCount > 0)
                Log.FirstDisplayedScrollingRowIndex = Log.RowCount - 1;
        }

        /// <summary>Writes the session to the account's file; setData first hands it the grids' lists.</summary>
        public void SaveSession(bool setData)
        {
            if (setData)
                Session.SetData(Result.Datas, Log.Datas);
            // Creates the Obsalin folder when it is absent, because writing a file into a missing
            // folder throws.
            Directory.CreateDirectory(Path.GetDirectoryName(SessionFile));
            File.WriteAllText(SessionFile, JsonConvert.SerializeObject(Session));
        }

        public void SetupBrowser()
        {
            // An unset UrlUtama becomes an empty address rather than null.
            Browser = new WebViewBrowser(webView21, UrlUtama ?? "");
            InitFilterUrl();
        }

        /// <summary>Shows the session's leads in the Result grid and their count in the host's menu.</summary>
        public Task SetDataList(bool refresh)
        {
            Result.Datas = Session.Results;
            Result.AdaPerubahan = refresh;
            ((dynamic)FrmMenu).ShowMessage(Account, Result.Datas.Count.ToString());
            return Task.CompletedTask;
        }

        /// <summary>
        /// Returns the name's position in the Category list as text, or "-1" when the name is not
        /// listed.
        /// </summary>
        string GetCategoryId(string name) => Category.Items.IndexOf(name).ToString();

        private void BtnProses_Click(object sender, EventArgs e)
        {
            if (Session.IsProcessing)
                StopProcess();
            else
                Start();
        }

        /// <summary>
        /// Resumes through InitAppStart without setting LastProcess, unlike Start.
        /// </summary>
        private void BtnContinue_Click(object sender, EventArgs e) => InitAppStart();

        private void timerSaveSetting_Tick(object sender, EventArgs e) => SaveSession(true);
    }
}
