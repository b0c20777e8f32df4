/*
 * A settings dialog that edits the session's live AppSettings while open and keeps a Mapster copy
 * taken at construction, which is put back when the dialog closes without OK. Load fills the
 * controls through SetCfg and only then turns on the phone-prefix preview, so values written by
 * SetCfg do not trigger it. Several change handlers write Session.Cfg at once, and btnOK_Click
 * copies the remaining controls back. If that copy throws, the Invalid flag makes OnFormClosing
 * cancel the next close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mapster;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmGallaDexSetting : UIEditForm
    {
        /// <summary>
        /// Shared session whose Cfg object the handlers edit directly.
        /// </summary>
        private AppSession Session;
        /// <summary>
        /// Snapshot of the settings as they were when the dialog opened, restored on a non-OK
        /// close.
        /// </summary>
        private AppSettings OldCfg;
        /// <summary>
        /// Set when btnOK_Click fails, so OnFormClosing refuses one close and the user can correct
        /// the input.
        /// </summary>
        private bool Invalid = false;
        /// <summary>
        /// Stays false while Load runs SetCfg, so the text and index changes it causes do not start
        /// the preview early.
        /// </summary>
        private bool SdhInit = false;
        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel LblIntervalListTo;
        private UITextBox IntervalListMax;
        private UILabel LblIntervalNextPageTo;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel LblIntervalDetailTo;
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

        public FrmGallaDexSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            // Adapt builds a separate AppSettings, so later edits to Session.Cfg leave this
            // snapshot untouched.
            OldCfg = session.Cfg.Adapt<AppSettings>();
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Written even before SdhInit is set, so SetCfg's index change already updates the
            // live settings.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if(SdhInit)SetFilterPhoneInitial();
        }

        private void FrmGallaDexSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            // Set only after the controls hold their values, so the first preview below sees a
            // complete state.
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Refills every control from a fresh default AppSettings. Because SdhInit is already
            // true, the phone and prefix handlers also push those defaults into Session.Cfg.
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Step marker reported in the debug log. For example, a non-numeric interval fails in
            // Convert.ToInt32 at step 3 and logs "Error btn_OK_Click 3：…", after Username and
            // Password have already been written.
            int index = 0;
            try
            {
                index = 1;
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                index = 2;
                // A blank interval box becomes "1" in the box itself, so the conversions below
                // never see an empty string.
                if (IntervalListMin.Text == "")
                    IntervalListMin.Text = "1";
                if (IntervalListMax.Text == "")
                    IntervalListMax.Text = "1"; 
                if (IntervalNextPageMin.Text == "")
                    IntervalNextPageMin.Text = "1";
                if (IntervalNextPageMax.Text == "")
                    IntervalNextPageMax.Text = "1";
                if (IntervalDetailMin.Text == "")
                    IntervalDetailMin.Text = "1";
                if (IntervalDetailMax.Text == "")
                    IntervalDetailMax.Text = "1";
                // Only one trailing separator is removed, so "a;b;" becomes "a;b" and "a;;"
                // becomes "a;".
                if (StringHelper.Right(FilterUrls.Text, 1) == ";")
                {
                    FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 1);
                }

                index = 3;
                Session.Cfg.Username = Username.Text;
                Session.Cfg.Password = Extensions.EncryptRSA(Password.Text, "");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;
                // Marks the settings as changed, in UTC.
                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                var msg = string.Format("Error btn_OK_Click {0}：{1} ", index, ex.Message);
                App.Debug(msg, "");
                Invalid = true;
                ShowWarningDialog(ex.Message);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Cancels at most one close after a failed OK, then clears the flag.
            e.Cancel = Invalid;
            Invalid = false;
            // Any close other than OK discards edits the handlers wrote live by putting the
            // snapshot back as Session.Cfg.
            if (!e.Cancel && DialogResult != DialogResult.OK)
                Session.Cfg = OldCfg;
            base.OnFormClosing(e);
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if(SdhInit)SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Cleared first, so a stored empty password leaves the box blank instead of keeping
            // the previous text.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // Selects the item whose text matches the stored format exactly.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            if (string.IsNullOrEmpty(cfg.Password) == false)
                Password.Text = Extensions.DecryptRSA(cfg.Password, "");
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            // The same Options text is used for the window title, the first tab and a label.
            // Seconds fills all three unit labels.
            var ct = BaseConfig<CT>.Current;
            this.Text = ct.Options;
            TabOptions.Text = ct.Options;
            TabFilters.Text = ct.Filters;
             
            LblLogin.Text = ct.Login;
            LblUsername.Text = ct.Username;
            LblPassword.Text = ct.Password;
            LblOptions.Text = ct.Options;
            IsSaveOnlyHasPhone.Text = ct.IsSaveOnlyHasPhone;
             
            LblInterval.Text = ct.Interval;
            LblIntervalList.Text = ct.GetList;
            LblIntervalNextPage.Text = ct.NextPage;
            LblIntervalDetail.Text = ct.GetDetail;
            LblSecond1.Text = ct.Seconds;
            LblSecond2.Text = ct.Seconds;
            LblSecond3.Text = ct.Seconds;

            LblFilterUrls.Text = ct.FilterBlockedUrls;
            BtnReset.Text = ct.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            // Stays empty when the format or prefix box is blank or an error occurs, so the label
            // then shows only ":" and the caption.
            var str = ""; 
            try         
            {
                // Dashes are stripped in the box itself, and the cleaned text is saved to
                // Session.Cfg at once.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("-", ""); 
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                
                if(string.IsNullOrEmpty(PhoneFormat.Text) ==false)
                if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                {
                    // With prefix P taken from the bracketed part of the format, the initials
                    // "3-4;56" become P34##,P56##.
                    string prefix = StringHelper.GetBetween(PhoneFormat.Text, "(", ")");
                    // StringSplitOptions.None keeps empty entries, so a trailing ";" yields one
                    // more pattern that is just the prefix plus "##".
                    var initials = Extensions.Split(FilterPhoneInitial.Text, ";", StringSplitOptions.None);
                    List<string> patterns = new List<string>();
                    foreach(var s in initials)
                        patterns.Add(prefix + s + "##");
                     
                    str = string.Join(",", patterns);
                }
            }
            catch (Exception ex)
            {
                App.Debug("SetFilterPhoneInitial Error:" + ex.Message, "");
            }
            // Runs even after an exception, so the label always shows the pattern list or nothing,
            // followed by the caption.
            FilterPhoneInitialInfo.Text = str + ":" + BaseConfig<CT>.Current.PhoneInitial;

        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only during explicit disposal, then lets the base
            // form finish.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
