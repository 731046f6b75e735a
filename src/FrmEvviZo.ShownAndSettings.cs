/*
 * Prepares the form when it is first shown, then starts the browser driver. If the last session
 * was not completed and the user agrees to continue, its logs and results are shown again. If the
 * user declines, the session restarts at page 1 with empty lists. The save timer is started only
 * on these two paths. The settings button opens a modal dialog; if it is accepted, the session is
 * saved and the browser is rebuilt only when the filter URLs changed.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
	public partial class FrmEvviZo : FrmWithCallBack
	{
		private async void FrmEvviZo_Shown(object sender, EventArgs e)
		{
			BtnProses.Enabled = true;
			BtnActions.Enabled = true;

			AddLog(CT.Current.ReadyToStart, "", Focus: true);

			if (!IsLastSessionNotCompleted)
			{
				await Browser.InitDriver("");
				return;
			}
			IsLastSessionNotCompleted = false;
			if (ShowAskDialog("", CT.Current.SessionNotCompleted.Replace("{ToolName}", ToolName), Sunny.UI.UIStyle.Orange, true))
			{
				BtnContinue.Visible = true;
				Log.Datas = Session.Logs;
				Log.AdaPerubahan = true;
				Result.Datas = Session.Results;
				Result.AdaPerubahan = true;
				((dynamic)FrmMenu).ShowMessage(Account, Result.Datas.Count.ToString());
				timerSaveSetting.Enabled = true;
				await Browser.InitDriver("");
				return;
			}

			// Declining discards the earlier session's targets, logs and results, and resets
			// paging and scrolling to 1.
			BtnContinue.Visible = false;
			Session.Page = 1;
			Session.ScrollKe = 1;
			Session.IsProcessing = false;
			Session.IsStopScroll = false;
			Session.Targets = new List<LeadTarget>();
			Session.Logs = new List<Log>();
			Session.Results = new List<Lead>();

			Log.Datas = Session.Logs;
			Log.AdaPerubahan = true;
			Result.Datas = Session.Results;
			Result.AdaPerubahan = true;

			Session.LastUpdate = DateTime.UtcNow;
			timerSaveSetting.Enabled = true;
			await Browser.InitDriver("");
		}

		/// <summary>
		/// Handle form settings dialog show
		/// </summary>
		private async void BtnSetting_Click(object sender, EventArgs e)
		{
			var oriurl = Session.Cfg.FilterUrls;
			var frm = new FrmEvviZoSetting(Session);
			frm.Render();
			frm.ShowDialog();
			if (frm.IsOK)
			{
				SaveSession(true);
				var newurl = Session.Cfg.FilterUrls;
				// The driver is disposed before the browser, then a new browser is set up and
				// started.
				if (oriurl != newurl)
				{
					if (Driver != null) await Driver.DisposeAsync();
					Browser?.DisposeBrowser();
					SetupBrowser();
					await Browser.InitBrowser();
				}
			}
			// Runs whether or not the dialog was accepted.
			frm.Dispose();
		}
	}
}
