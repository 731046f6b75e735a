// Stand-in for Sunny.UI (not served here): only the members this project calls, over plain Windows Forms.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIStyle { Blue, Orange, Green, Red }

    public class UIForm : Form
    {
        /// <summary>
        /// Both style and showMask are ignored here, and a plain Windows Forms Yes/No message box
        /// is shown; Sunny.UI's ask dialog uses the style for its colours and, when showMask is
        /// true, dims the owner form behind it.
        /// </summary>
        public bool ShowAskDialog(string title, string message, UIStyle style, bool showMask)
        {
            return MessageBox.Show(this, message, title, MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        public void Render() => Invalidate(true);
    }

    /// <summary>A dialog with OK and Cancel; IsOK tells which one closed it.</summary>
    public class UIEditForm : UIForm
    {
        protected Button btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
        protected Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            bar.Controls.AddRange(new Control[] { btnCancel, btnOK });
            Controls.Add(bar);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public bool IsOK => DialogResult == DialogResult.OK;
    }

    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { public UILabel() { AutoSize = true; } }
    public class UISymbolButton : Button { public UISymbolButton() { AutoSize = true; } }
    public class UICheckBox : CheckBox { public UICheckBox() { AutoSize = true; } }
    public class UIComboBox : ComboBox { public UIComboBox() { DropDownStyle = ComboBoxStyle.DropDownList; } }

    public static class UIMessageTip
    {
        /// <summary>Shows the text in a small window that closes by itself after delay ms (-1: one second).</summary>
        public static void ShowOk(string text, int delay = 1000, bool? floating = null, Point? point = null, bool center = true)
        {
            var tip = new Form { Text = text, FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, Size = new Size(240, 60), StartPosition = FormStartPosition.CenterScreen };
            tip.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, ForeColor = Color.Green, TextAlign = ContentAlignment.MiddleCenter });
            var timer = new Timer { Interval = delay > 0 ? delay : 1000 };
            timer.Tick += (s, e) => { timer.Dispose(); tip.Close(); };
            tip.Show();
            timer.Start();
        }
    }

    /// <summary>One shared instance of a settings class.</summary>
    public class BaseConfig<T> where T : BaseConfig<T>, new()
    {
        public static T Current { get; } = new T();
    }

    public static class StringEx
    {
        public static string SplitLast(this string s, string separator, bool ignoreEmpty) =>
            s.Split(new[] { separator }, ignoreEmpty ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None).LastOrDefault() ?? "";
    }
}
