// A short host for the plug-in: one account, a menu object that prints what it is told, and the plug-in's form
// in a window with the host's three commands.
using System;
using System.Windows.Forms;
using Obsalin;

namespace Example
{
    public class Menu
    {
        public void ShowMessage(Account account, string message) => Console.WriteLine(account.Code + ": " + message);
    }

    static class Program
    {
        [STAThread]
        static void Main()
        {
            var plugin = new AppPlugin(new Account { Code = "demo", Id = 1 }, new Menu());
            var host = new Form { Text = plugin.Name(), IsMdiContainer = true, Size = new System.Drawing.Size(1200, 800) };
            var commands = new MenuStrip();
            commands.Items.Add("Start", null, async (s, e) => await plugin.Start());
            commands.Items.Add("Stop", null, (s, e) => plugin.Stop());
            commands.Items.Add("Reset count", null, (s, e) => plugin.ResetCount());
            host.Controls.Add(commands);
            host.MainMenuStrip = commands;
            var form = plugin.PluginForm();
            form.MdiParent = host;
            form.WindowState = FormWindowState.Maximized;
            form.Show();
            Application.Run(host);
        }
    }
}
