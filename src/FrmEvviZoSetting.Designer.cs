namespace Obsalin
{
    partial class FrmEvviZoSetting
    {
        private void InitializeComponent()
        {
            this.Tab1 = new Sunny.UI.UITabControl();
            this.TabOptions = new System.Windows.Forms.TabPage();
            this.TabFilters = new System.Windows.Forms.TabPage();
            this.LblLogin = new Sunny.UI.UILabel();
            this.LblUsername = new Sunny.UI.UILabel();
            this.Username = new Sunny.UI.UITextBox();
            this.LblPassword = new Sunny.UI.UILabel();
            this.Password = new Sunny.UI.UITextBox();
            this.LblOptions = new Sunny.UI.UILabel();
            this.IsSaveOnlyHasPhone = new Sunny.UI.UICheckBox();
            this.LblPhoneFormat = new Sunny.UI.UILabel();
            this.PhoneFormat = new Sunny.UI.UIComboBox();
            this.LblFilterPhoneInitial = new Sunny.UI.UILabel();
            this.FilterPhoneInitial = new Sunny.UI.UITextBox();
            this.FilterPhoneInitialInfo = new Sunny.UI.UILabel();
            this.LblInterval = new Sunny.UI.UILabel();
            this.LblIntervalList = new Sunny.UI.UILabel();
            this.IntervalListMin = new Sunny.UI.UITextBox();
            this.uiLabel11 = new Sunny.UI.UILabel();
            this.IntervalListMax = new Sunny.UI.UITextBox();
            this.LblSecond1 = new Sunny.UI.UILabel();
            this.LblIntervalNextPage = new Sunny.UI.UILabel();
            this.IntervalNextPageMin = new Sunny.UI.UITextBox();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.IntervalNextPageMax = new Sunny.UI.UITextBox();
            this.LblSecond2 = new Sunny.UI.UILabel();
            this.LblIntervalDetail = new Sunny.UI.UILabel();
            this.IntervalDetailMin = new Sunny.UI.UITextBox();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.IntervalDetailMax = new Sunny.UI.UITextBox();
            this.LblSecond3 = new Sunny.UI.UILabel();
            this.BtnReset = new Sunny.UI.UISymbolButton();
            this.LblFilterUrls = new Sunny.UI.UILabel();
            this.FilterUrls = new Sunny.UI.UITextBox();
            //
            // TabOptions
            //
            this.LblLogin.Name = "LblLogin";
            this.LblLogin.Location = new System.Drawing.Point(10, 15);
            this.LblUsername.Name = "LblUsername";
            this.LblUsername.Location = new System.Drawing.Point(20, 45);
            this.Username.Name = "Username";
            this.Username.Location = new System.Drawing.Point(150, 42);
            this.Username.Width = 200;
            this.LblPassword.Name = "LblPassword";
            this.LblPassword.Location = new System.Drawing.Point(20, 75);
            this.Password.Name = "Password";
            this.Password.Location = new System.Drawing.Point(150, 72);
            this.Password.Width = 200;
            this.LblOptions.Name = "LblOptions";
            this.LblOptions.Location = new System.Drawing.Point(10, 115);
            this.IsSaveOnlyHasPhone.Name = "IsSaveOnlyHasPhone";
            this.IsSaveOnlyHasPhone.Location = new System.Drawing.Point(20, 140);
            this.LblPhoneFormat.Name = "LblPhoneFormat";
            this.LblPhoneFormat.Location = new System.Drawing.Point(20, 175);
            this.LblPhoneFormat.Text = "Phone format";
            this.PhoneFormat.Name = "PhoneFormat";
            this.PhoneFormat.Location = new System.Drawing.Point(150, 172);
            this.PhoneFormat.Width = 200;
            this.LblFilterPhoneInitial.Name = "LblFilterPhoneInitial";
            this.LblFilterPhoneInitial.Location = new System.Drawing.Point(20, 205);
            this.LblFilterPhoneInitial.Text = "Phone initials";
            this.FilterPhoneInitial.Name = "FilterPhoneInitial";
            this.FilterPhoneInitial.Location = new System.Drawing.Point(150, 202);
            this.FilterPhoneInitial.Width = 200;
            this.FilterPhoneInitialInfo.Name = "FilterPhoneInitialInfo";
            this.FilterPhoneInitialInfo.Location = new System.Drawing.Point(150, 232);
            this.LblInterval.Name = "LblInterval";
            this.LblInterval.Location = new System.Drawing.Point(380, 15);
            this.LblIntervalList.Name = "LblIntervalList";
            this.LblIntervalList.Location = new System.Drawing.Point(390, 45);
            this.IntervalListMin.Name = "IntervalListMin";
            this.IntervalListMin.Location = new System.Drawing.Point(490, 42);
            this.IntervalListMin.Width = 40;
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Location = new System.Drawing.Point(535, 45);
            this.uiLabel11.Text = "-";
            this.IntervalListMax.Name = "IntervalListMax";
            this.IntervalListMax.Location = new System.Drawing.Point(550, 42);
            this.IntervalListMax.Width = 40;
            this.LblSecond1.Name = "LblSecond1";
            this.LblSecond1.Location = new System.Drawing.Point(595, 45);
            this.LblIntervalNextPage.Name = "LblIntervalNextPage";
            this.LblIntervalNextPage.Location = new System.Drawing.Point(390, 75);
            this.IntervalNextPageMin.Name = "IntervalNextPageMin";
            this.IntervalNextPageMin.Location = new System.Drawing.Point(490, 72);
            this.IntervalNextPageMin.Width = 40;
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Location = new System.Drawing.Point(535, 75);
            this.uiLabel7.Text = "-";
            this.IntervalNextPageMax.Name = "IntervalNextPageMax";
            this.IntervalNextPageMax.Location = new System.Drawing.Point(550, 72);
            this.IntervalNextPageMax.Width = 40;
            this.LblSecond2.Name = "LblSecond2";
            this.LblSecond2.Location = new System.Drawing.Point(595, 75);
            this.LblIntervalDetail.Name = "LblIntervalDetail";
            this.LblIntervalDetail.Location = new System.Drawing.Point(390, 105);
            this.IntervalDetailMin.Name = "IntervalDetailMin";
            this.IntervalDetailMin.Location = new System.Drawing.Point(490, 102);
            this.IntervalDetailMin.Width = 40;
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Location = new System.Drawing.Point(535, 105);
            this.uiLabel1.Text = "-";
            this.IntervalDetailMax.Name = "IntervalDetailMax";
            this.IntervalDetailMax.Location = new System.Drawing.Point(550, 102);
            this.IntervalDetailMax.Width = 40;
            this.LblSecond3.Name = "LblSecond3";
            this.LblSecond3.Location = new System.Drawing.Point(595, 105);
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.Location = new System.Drawing.Point(390, 150);
            this.TabOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.LblLogin, this.LblUsername, this.Username, this.LblPassword, this.Password,
                this.LblOptions, this.IsSaveOnlyHasPhone, this.LblPhoneFormat, this.PhoneFormat, this.LblFilterPhoneInitial,
                this.FilterPhoneInitial, this.FilterPhoneInitialInfo, this.LblInterval, this.LblIntervalList, this.IntervalListMin,
                this.uiLabel11, this.IntervalListMax, this.LblSecond1, this.LblIntervalNextPage, this.IntervalNextPageMin,
                this.uiLabel7, this.IntervalNextPageMax, this.LblSecond2, this.LblIntervalDetail, this.IntervalDetailMin,
                this.uiLabel1, this.IntervalDetailMax, this.LblSecond3, this.BtnReset });
            this.Password.UseSystemPasswordChar = true;
            this.PhoneFormat.Items.AddRange(new object[] { "+39 3xx xxx xxxx", "0039 3xx xxx xxxx", "3xx xxx xxxx" });
            this.PhoneFormat.SelectedIndexChanged += new System.EventHandler(this.PhoneFormat_SelectedIndexChanged);
            this.FilterPhoneInitial.TextChanged += new System.EventHandler(this.FilterPhoneInitial_TextChanged);
            this.IsSaveOnlyHasPhone.CheckedChanged += new System.EventHandler(this.IsSaveOnlyHasPhone_CheckedChanged);
            this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
            this.TabOptions.Name = "TabOptions";
            //
            // TabFilters
            //
            this.LblFilterUrls.Name = "LblFilterUrls";
            this.LblFilterUrls.Location = new System.Drawing.Point(10, 15);
            this.FilterUrls.Name = "FilterUrls";
            this.FilterUrls.Location = new System.Drawing.Point(10, 40);
            this.FilterUrls.Width = 640;
            this.TabFilters.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.LblFilterUrls, this.FilterUrls });
            this.FilterUrls.Multiline = true;
            this.FilterUrls.Height = 230;
            this.TabFilters.Name = "TabFilters";
            //
            // Tab1
            //
            this.Tab1.Controls.Add(this.TabOptions);
            this.Tab1.Controls.Add(this.TabFilters);
            this.Tab1.Location = new System.Drawing.Point(8, 8);
            this.Tab1.Name = "Tab1";
            this.Tab1.Size = new System.Drawing.Size(684, 320);
            //
            // FrmEvviZoSetting
            //
            this.ClientSize = new System.Drawing.Size(700, 372);
            this.Controls.Add(this.Tab1);
            this.Name = "FrmEvviZoSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmEvviZoSetting_Load);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        }
    }
}
