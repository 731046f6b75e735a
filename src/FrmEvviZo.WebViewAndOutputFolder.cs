/*
 * Prepares the form's embedded WebView2 control and fills the output folder box, running each step
 * on the UI thread through Invoke and sending any exception message to AddLog instead of letting
 * it escape.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;
using WebView2.DevTools.Dom;
using Z.ExtensionMethods;

namespace Obsalin
{
    public partial class FrmEvviZo : FrmWithCallBack
    {
        async void InitializeWebView()
        {
            try
            {
                // Invoke runs the lambda on the UI thread and returns its Task, which the cast
                // lets this method await so that initialization errors reach the catch below.
                await (Task)this.Invoke(new Func<Task>(async () =>
                {
                    await webView21.EnsureCoreWebView2Async();
                }));
            }
            catch (Exception ex)
            {
                AddLog(Module1.SERT("槹槡槡槜槡", 1989956814) + ex.Message, Module1.SERT("勁勶勶勫勶", 2042712708), true);
            }
        }

        async void RunSpiderComuni()
        {
            int step = 0;
            try
            {
                this.Invoke(new Action(() =>
                {
                    txtOutputFolder.Text = Env.MyEmailFolder;
                }));
            }
            catch (Exception ex)
            {
                AddLog(string.Format(Module1.SERT("勿匹匵勽匱勽匼匶", 1205310640), step, ex.Message), Module1.SERT("棡棖棖棋棖", 2082236580), true);
            }
        }
    }
}
