/*
 * Wraps an account and two forms behind the IPlugin2 members, so a host can name, show, start,
 * stop and reset one plugin instance per account. The constructor builds FrmEvviZo first because
 * FrmTemplate takes it as an argument. Start, Stop and ResetCount all forward to that same
 * FrmEvviZo.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System;
using static System.Text.Encoding;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Text;
using System.Security.Cryptography;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;

        public readonly FrmEvviZo FrmPlugin;
        public readonly FrmTemplate FrmTemplate;
        public AppPlugin(Account account, dynamic frmMenu)
        {
            Account = account;
            FrmPlugin = new FrmEvviZo(account, frmMenu);
            FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }

        public string Name()
        {
            // The name joins Account.Code and Account.Id around a decoded separator, so each
            // account gets its own name.
            return Account.Code + Module1.DecodeString("ﲂ", 871431339) + Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }

        public async Task Start()
        {
            try
            {

                FrmPlugin.Start();
            }
            catch (Exception)
            {

                throw;
            }
        }

        public void Stop()
        {
            FrmPlugin.Close();
        }

        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }
    }
}
