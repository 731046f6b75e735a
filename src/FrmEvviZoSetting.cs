/*
 * Settings dialog that edits the session's AppSettings: login, randomized wait intervals, a
 * blocked-URL list and phone filters. On load, SetCfg copies the config into the controls and only
 * then sets SdhInit, so filling the controls does not rebuild the phone-prefix preview. Some
 * handlers write to Session.Cfg as soon as their control changes, while btnOK_Click writes every
 * field and stamps Session.LastUpdate. BtnReset fills the controls from a fresh AppSettings, and
 * the change handlers still write any values it alters.
 */
using Newtonsoft.Json;
using System;
using System.Windows.Forms;
using System.Linq;
using Sunny.UI;
using Obsalin;
using System.Collections.Generic;

namespace Obsalin
{
    public partial class FrmEvviZoSetting : UIEditForm
    {
        /// <summary>
        /// Shared session whose Cfg is read on load and written by the handlers and by OK.
        /// </summary>
        AppSession Session;
        /// <summary>
        /// Stays false until the load has filled the controls, so the change handlers skip
        /// SetFilterPhoneInitial while SetCfg is running.
        /// </summary>
        bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        public FrmEvviZoSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;

            // The tab pages take the form's background colour.
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;

            // Registers the form in App.TranslateForms, then applies the current language right
            // away.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the format to the config immediately, not only on OK.
            Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
            if(this.SdhInit)  this.SetFilterPhoneInitial();
        }

        private void FrmEvviZoSetting_Load(object sender, EventArgs e)
        {
            this.SetCfg(Session.Cfg);

            this.SdhInit = true;

            SetFilterPhoneInitial();
        }

        /// <summary>
        /// Fills the controls from a new AppSettings, so every field shows its default. Only values
        /// copied by the change handlers or by a later OK reach Session.Cfg.
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            AppSettings cfg = new AppSettings();
            this.SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records how far the method got, so the logged message shows whether a failure came
            // before the defaults (0), while filling them (2) or while converting and assigning
            // (3).
            int step = 0;
            try
            {
                Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;

                step = 2;
                // A blank interval box falls back to a fixed default before conversion, so only
                // non-numeric text can make Convert.ToInt32 fail.
                if (IntervalListMin.Text == "")
                    IntervalListMin.Text = "3";

                if (IntervalListMax.Text == "")
                    IntervalListMax.Text = "6";

                if (IntervalNextPageMin.Text == "")
                    IntervalNextPageMin.Text = "3";

                if (IntervalNextPageMax.Text == "")
                    IntervalNextPageMax.Text = "6";

                if (IntervalDetailMin.Text == "")
                    IntervalDetailMin.Text = "4";

                if (IntervalDetailMax.Text == "")
                    IntervalDetailMax.Text = "7";

                string s = FilterUrls.Text;
                // Removes one trailing line break from the URL list; a second one stays.
                if (StringHelper.Right(s, 2) == "\r\n")
                    FilterUrls.Text = StringHelper.Left(s, s.Length - 2);

                step = 3;
                Session.Cfg.Username = Username.Text;
                // The password is kept encrypted in the config and decrypted again in SetCfg.
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;

                // Non-numeric text throws here. Fields assigned above remain changed: if
                // IntervalListMax holds "abc", Username, Password, the flag and IntervalListMin
                // are already written, step 3 is logged and LastUpdate is not set.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = this.FilterUrls.Text;

                // Reached only when every assignment succeeded.
                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                // Errors are logged, not shown, and the dialog's own OK handling is not stopped.
                string msg = String.Format("Errore in SetConfig {0} : \r\n{1}", step, ex.Message);
                App.Debug(msg, "");
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (this.SdhInit)  this.SetFilterPhoneInitial();
        }

        /// <summary>
        /// Fills the controls from the given settings without writing them back itself. The
        /// password box is cleared first and stays blank when no password is stored.
        /// </summary>
        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;

            this.PhoneFormat.SelectedIndex = this.PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (string.IsNullOrEmpty(cfg.Password) == false)
                Password.Text = cfg.Password.DecryptRSA("");

            this.IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();

            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();

            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();

            FilterUrls.Text = cfg.FilterUrls;
        }

        /// <summary>
        /// Sets the visible captions from CT.Current. The three seconds labels share one caption.
        /// </summary>
        public void TranslateForm()
        {
            CT Text = CT.Current;

            this.Text = Text.Options;

            TabOptions.Text = Text.Options;
            TabFilters.Text = Text.Filters;

            LblLogin.Text = Text.Login;
            LblUsername.Text = Text.Username;
            LblPassword.Text = Text.Password;
            LblOptions.Text = Text.Options;

            this.IsSaveOnlyHasPhone.Text = Text.IsSaveOnlyHasPhone;

            LblInterval.Text = Text.Interval;
            LblIntervalList.Text = Text.GetList;
            LblIntervalNextPage.Text = Text.NextPage;
            LblIntervalDetail.Text = Text.GetDetail;

            LblSecond1.Text = Text.Seconds;
            LblSecond2.Text = Text.Seconds;
            LblSecond3.Text = Text.Seconds;

            LblFilterUrls.Text = Text.FilterBlockedUrls;
            BtnReset.Text = Text.ResetDefault;
        }

        /// <summary>
        /// Writes the cleaned filter text to the config and builds a preview for
        /// FilterPhoneInitialInfo. If the filter is "A" and "B" joined by the two-character
        /// separator, it gives the prefix followed by A and the separator, then the join literal,
        /// then the prefix followed by B and the separator.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string info = "";
            try
            {
                // Strips one marker character from the input before storing it.
                this.FilterPhoneInitial.Text = this.FilterPhoneInitial.Text.Replace("﵁", "");
                Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;

                if (string.IsNullOrEmpty(this.PhoneFormat.Text) == false && string.IsNullOrEmpty(this.FilterPhoneInitial.Text) == false)
                {
                    // The prefix is the part of the phone format between the two delimiter
                    // characters.
                    string prefix = StringHelper.GetBetween(this.PhoneFormat.Text, "ˑ", "俺");
                    if (string.IsNullOrEmpty(this.FilterPhoneInitial.Text) == false)
                    {
                        string[] initials = this.FilterPhoneInitial.Text.Split("弬弬", StringSplitOptions.None);
                        var entries = new List<string>();
                        foreach (string initial in initials)
                        {
                            entries.Add(prefix + initial + "弬弬");
                        }
                        info = string.Join("圝圑", entries);
                    }
                }
            }
            catch (Exception ex)
            {

                string msg = "《码鐺诰《瑨訢験まㄛ" + ex.Message;
                App.Debug(msg, "");
            }

            // Runs even after an error or when either box is empty, in which case the label shows
            // only the literal and the translated phone-initial text.
            this.FilterPhoneInitialInfo.Text = info + "猄猊" + CT.Current.PhoneInitial;
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
