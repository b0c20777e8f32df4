using Obsalin.Shared;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Z.ExtensionMethods;

namespace Obsalin;

public partial class FrmGallaDexSetting : UIEditForm
{
	private AppSession Session;

	private bool SdhInit;

	private IContainer components;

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

	public FrmGallaDexSetting(AppSession session)
	{
		SdhInit = false;
		components = null;
		InitializeComponent();
		Session = session;
		TabOptions.BackColor = BackColor;
		TabFilters.BackColor = BackColor;
		App.TranslateForms.Add(this);
		TranslateForm();
	}

	private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
	{
		Session.Cfg.PhoneFormat = PhoneFormat.Text;
		if (SdhInit)
		{
			SetFilterPhoneInitial();
		}
	}

	private void FrmGallaDexSetting_Load(object sender, EventArgs e)
	{
		SetCfg(Session.Cfg);
		SdhInit = true;
		SetFilterPhoneInitial();
	}

	private void BtnReset_Click(object sender, EventArgs e)
	{
		AppSettings cfg = new AppSettings();
		SetCfg(cfg);
	}

	private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
	{
		Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
	}

	private void btnOK_Click(object sender, EventArgs e)
	{
		int num = 0;
		try
		{
			num = 1;
			Session.Cfg.PhoneFormat = PhoneFormat.Text;
			Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
			num = 2;
			if (IntervalListMin.Text == "0")
			{
				IntervalListMin.Text = "0";
			}
			if (IntervalListMax.Text == "0")
			{
				IntervalListMax.Text = "0";
			}
			if (IntervalNextPageMin.Text == "0")
			{
				IntervalNextPageMin.Text = "0";
			}
			if (IntervalNextPageMax.Text == "0")
			{
				IntervalNextPageMax.Text = "0";
			}
			if (IntervalDetailMin.Text == "0")
			{
				IntervalDetailMin.Text = "0";
			}
			if (IntervalDetailMax.Text == "0")
			{
				IntervalDetailMax.Text = "0";
			}
			if (StringHelper.Right(FilterUrls.Text, 1) == ";")
			{
				FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 1);
			}
			num = 3;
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
			Session.LastUpdate = DateTime.Now;
		}
		catch (Exception ex)
		{
			App.Debug($"SettingForm.btnOK_Click#{num}:{ex.Message}", "NSB3ZB9J-DR4OXK-GUKFYI-YGGYXQ");
		}
	}

	private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
	{
		if (SdhInit)
		{
			SetFilterPhoneInitial();
		}
	}

	public void SetCfg(AppSettings cfg)
	{
		Username.Text = cfg.Username;
		Password.Text = "";
		FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
		PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
		if (!string.IsNullOrEmpty(cfg.Password))
		{
			Password.Text = Extensions.DecryptRSA(cfg.Password, "");
		}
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
		CT current = BaseConfig<CT>.Current;
		Text = current.Options;
		TabOptions.Text = current.Options;
		TabFilters.Text = current.Filters;
		LblLogin.Text = current.Login;
		LblUsername.Text = current.Username;
		LblPassword.Text = current.Password;
		LblOptions.Text = current.Options;
		IsSaveOnlyHasPhone.Text = current.IsSaveOnlyHasPhone;
		LblInterval.Text = current.Interval;
		LblIntervalList.Text = current.GetList;
		LblIntervalNextPage.Text = current.NextPage;
		LblIntervalDetail.Text = current.GetDetail;
		LblSecond1.Text = current.Seconds;
		LblSecond2.Text = current.Seconds;
		LblSecond3.Text = current.Seconds;
		LblFilterUrls.Text = current.FilterBlockedUrls;
		BtnReset.Text = current.ResetDefault;
	}

	public void SetFilterPhoneInitial()
	{
		string text = "";
		try
		{
			FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("-", "");
			Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
			if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
			{
				string prefix = StringHelper.GetBetween(PhoneFormat.Text, "(", ")");
				if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
				{
					string[] parts = Extensions.Split(FilterPhoneInitial.Text, ";", StringSplitOptions.None);
					List<string> list = new List<string>();
					foreach (string item in parts)
					{
						list.Add(prefix + item + "##");
					}
					text = string.Join(",", list);
				}
			}
		}
		catch (Exception ex)
		{
			App.Debug("SetFilterPhoneInitial Error:" + ex.Message, "");
		}
		FilterPhoneInitialInfo.Text = text + ":" + BaseConfig<CT>.Current.PhoneInitial;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
