/*
 * Reloads the data list when the detail view is disposed, and on a category change saves the
 * selection to the session and reloads the main URL in the browser.
 */
using Obsalin.Shared;
using System;

namespace Obsalin;

public partial class FrmEvviZo : FrmWithCallBack
{
    public new async void Detail_Dispose()
    {
        await SetDataList(true);
    }

    private async void Category_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The step value records the last stage reached, so the log entry shows where a failure
        // happened.
        int step = 0;
        try
        {
            step = 1;
            Session.Category = Category.Text;
            step = 2;
            string categoryId = GetCategoryId(Session.Category);
            step = 3;
            string src = UrlUtama ?? "";
            step = 4;
            if (Browser != null)
            {
                // Stops any navigation in progress before the new one starts.
                Browser.WebView.Stop();
                await Browser.NavigateAndWaitAsync(src, Browser.Cfg.DefaultTimeout);
            }
        }
        catch (Exception e2)
        {
            AddLog(string.Format(Module1.SERT("\u0DE3ාස෴ූසිැෘළ\u0DCE෨\u0DE4ිෛිුසිී\u0DFEෙීිා෴ෟූෙැිී\u0D97\u0DCCඇ්\u0D97ඍ\u0D97\u0DCCආ්", 2042760631), step, e2.Message), "", true);
        }
    }
}
