namespace Obsalin
{
    partial class FrmEvviZo
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.PanelTop = new System.Windows.Forms.FlowLayoutPanel();
            this.Category = new Sunny.UI.UIComboBox();
            this.LimitResults = new Sunny.UI.UITextBox();
            this.SaveToList = new Sunny.UI.UIComboBox();
            this.BtnProses = new Sunny.UI.UISymbolButton();
            this.BtnContinue = new Sunny.UI.UISymbolButton();
            this.BtnSetting = new Sunny.UI.UISymbolButton();
            this.BtnActions = new Sunny.UI.UISymbolButton();
            this.BtnOtherOptions = new Sunny.UI.UISymbolButton();
            this.BtnAddList = new Sunny.UI.UISymbolButton();
            this.BtnRefreshList = new Sunny.UI.UISymbolButton();
            this.BtnExportToExcel = new Sunny.UI.UISymbolButton();
            this.Progres = new System.Windows.Forms.ProgressBar();
            this.Waiting = new Sunny.UI.UILabel();
            this.txtOutputFolder = new Sunny.UI.UITextBox();
            this.webView21 = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.Result = new Obsalin.Shared.DataGrid<Lead>();
            this.Log = new Obsalin.Shared.DataGrid<Log>();
            this.timerSaveSetting = new System.Windows.Forms.Timer(this.components);
            this.timerSaveToDb = new System.Windows.Forms.Timer(this.components);
            this.TimerWaiting = new System.Windows.Forms.Timer(this.components);
            //
            // toolStrip1
            //
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Items.Add(this.toolStripLabel1);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "Clear cache";
            this.toolStripLabel1.Click += new System.EventHandler(this.toolStripLabel1_Click);
            //
            // PanelTop
            //
            this.PanelTop.AutoSize = true;
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.Category, this.LimitResults, this.SaveToList, this.BtnProses, this.BtnContinue, this.BtnSetting,
                this.BtnActions, this.BtnOtherOptions, this.BtnAddList, this.BtnRefreshList, this.BtnExportToExcel,
                this.Progres, this.Waiting, this.txtOutputFolder });
            this.Category.Name = "Category";
            this.Category.Items.AddRange(new object[] { "Apartments", "Houses", "Land", "Offices" });
            this.Category.SelectedIndexChanged += new System.EventHandler(this.Category_SelectedIndexChanged);
            this.LimitResults.Name = "LimitResults";
            this.LimitResults.Text = "10";
            this.LimitResults.Width = 50;
            this.SaveToList.Name = "SaveToList";
            this.BtnProses.Name = "BtnProses";
            this.BtnProses.Text = "Start";
            this.BtnProses.Enabled = false;
            this.BtnProses.Click += new System.EventHandler(this.BtnProses_Click);
            this.BtnContinue.Name = "BtnContinue";
            this.BtnContinue.Text = "Continue";
            this.BtnContinue.Visible = false;
            this.BtnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
            this.BtnSetting.Name = "BtnSetting";
            this.BtnSetting.Text = "Settings";
            this.BtnSetting.Click += new System.EventHandler(this.BtnSetting_Click);
            this.BtnActions.Name = "BtnActions";
            this.BtnActions.Text = "Actions";
            this.BtnActions.Enabled = false;
            this.BtnOtherOptions.Name = "BtnOtherOptions";
            this.BtnOtherOptions.Text = "Other options";
            this.BtnAddList.Name = "BtnAddList";
            this.BtnAddList.Text = "Add list";
            this.BtnRefreshList.Name = "BtnRefreshList";
            this.BtnRefreshList.Text = "Refresh lists";
            this.BtnExportToExcel.Name = "BtnExportToExcel";
            this.BtnExportToExcel.Text = "Export to Excel";
            this.BtnExportToExcel.Visible = false;
            this.Progres.Name = "Progres";
            this.Progres.Visible = false;
            this.Waiting.Name = "Waiting";
            this.Waiting.Text = "Please wait...";
            this.Waiting.Visible = false;
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.Visible = false;
            //
            // webView21, Result, Log
            //
            this.webView21.Name = "webView21";
            this.webView21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Result.Name = "Result";
            this.Result.Dock = System.Windows.Forms.DockStyle.Right;
            this.Result.Width = 420;
            this.Result.ReadOnly = true;
            this.Log.Name = "Log";
            this.Log.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Log.Height = 160;
            this.Log.ReadOnly = true;
            this.Log.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            //
            // timers
            //
            this.timerSaveSetting.Interval = 10000;
            this.timerSaveSetting.Tick += new System.EventHandler(this.timerSaveSetting_Tick);
            this.TimerWaiting.Interval = 1000;
            this.TimerWaiting.Tick += (sender, e) => this.TimerWaiting_Tick();
            //
            // FrmEvviZo
            //
            this.ClientSize = new System.Drawing.Size(1100, 680);
            this.Controls.Add(this.webView21);
            this.Controls.Add(this.Result);
            this.Controls.Add(this.Log);
            this.Controls.Add(this.PanelTop);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmEvviZo";
            this.Text = "EvviZo";
            this.Shown += new System.EventHandler(this.FrmEvviZo_Shown);
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.FlowLayoutPanel PanelTop;
        private Sunny.UI.UIComboBox Category;
        private Sunny.UI.UITextBox LimitResults;
        private Sunny.UI.UIComboBox SaveToList;
        private Sunny.UI.UISymbolButton BtnProses;
        private Sunny.UI.UISymbolButton BtnContinue;
        private Sunny.UI.UISymbolButton BtnSetting;
        private Sunny.UI.UISymbolButton BtnActions;
        private Sunny.UI.UISymbolButton BtnOtherOptions;
        private Sunny.UI.UISymbolButton BtnAddList;
        private Sunny.UI.UISymbolButton BtnRefreshList;
        private Sunny.UI.UISymbolButton BtnExportToExcel;
        private System.Windows.Forms.ProgressBar Progres;
        private Sunny.UI.UILabel Waiting;
        private Sunny.UI.UITextBox txtOutputFolder;
        private Microsoft.Web.WebView2.WinForms.WebView2 webView21;
        private Obsalin.Shared.DataGrid<Lead> Result;
        private Obsalin.Shared.DataGrid<Log> Log;
        private System.Windows.Forms.Timer timerSaveSetting;
        private System.Windows.Forms.Timer timerSaveToDb;
        private System.Windows.Forms.Timer TimerWaiting;
    }
}
