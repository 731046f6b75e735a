using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    /// <summary>The form the host shows for an account: the working form fills it.</summary>
    public class FrmTemplate : UIForm
    {
        public FrmTemplate(Account account, dynamic frmMenu, FrmWithCallBack frmPlugin)
        {
            Text = account.Code;
            ClientSize = frmPlugin.ClientSize;
            frmPlugin.TopLevel = false;
            frmPlugin.FormBorderStyle = FormBorderStyle.None;
            frmPlugin.Dock = DockStyle.Fill;
            Controls.Add(frmPlugin);
            // The working form starts once the host shows this one.
            Shown += (sender, e) => frmPlugin.Show();
        }
    }
}
