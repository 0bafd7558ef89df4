/*
 * Settings dialog that fills its controls from an AppSettings object and, on OK, checks the six
 * interval boxes and writes the controls back into Session.Cfg. Load fills the controls from
 * Session.Cfg before setting SdhInit, so the phone-prefix preview is rebuilt by change events only
 * after the initial fill. PhoneFormat, IsSaveOnlyHasPhone and, once loaded, FilterPhoneInitial are
 * written to Session.Cfg as soon as they change. The other fields are written only when OK
 * succeeds.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
	public partial class FrmPanamaRealEstateComSetting : UIEditForm
	{
		// Fields
		private bool SdhInit;

		private AppSession Session;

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

		// Constructors
		public FrmPanamaRealEstateComSetting(AppSession session)
		{
			SdhInit = false;
			InitializeComponent();
			Session = session;
			// Tab pages take the form's own background colour.
			TabOptions.BackColor = BackColor;
			TabFilters.BackColor = BackColor;
			// Adds this form to App.TranslateForms, then applies the current captions once.
			App.TranslateForms.Add(this);
			TranslateForm();
		}

		// Event subs
		private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The chosen format goes into the live config at once, including during the initial
			// fill, while the preview waits for Load.
			Session.Cfg.PhoneFormat = PhoneFormat.Text;
			if (SdhInit)
				SetFilterPhoneInitial();
		}

		private void FrmPanamaRealEstateComSetting_Load(object sender, EventArgs e)
		{
			// The order matters: fill with the flag off, then set the flag, then build the preview
			// once by hand.
			SetCfg(Session.Cfg);
			SdhInit = true;
			SetFilterPhoneInitial();
		}

		private void BtnReset_Click(object sender, EventArgs e)
		{
			// Only the controls are reset. The change handlers still push the default phone
			// format, prefix and checkbox into Session.Cfg straight away, while the other defaults
			// reach it only on OK.
			SetCfg(new AppSettings());
		}

		private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
		{
			Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The step value is written to the debug log if an exception occurs: 0 while copying
			// format and prefix, 2 during validation, 3 while storing.
			int step = 0;

			try
			{
				Session.Cfg.PhoneFormat = PhoneFormat.Text;
				Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
				step = 2;
				// Empty boxes become "0" so they pass the integer check, so a blank minimum is
				// stored as 0.
				if (IntervalListMin.Text == "")
					IntervalListMin.Text = "0";
				if (IntervalListMax.Text == "")
					IntervalListMax.Text = "0";
				if (IntervalNextPageMin.Text == "")
					IntervalNextPageMin.Text = "0";
				if (IntervalNextPageMax.Text == "")
					IntervalNextPageMax.Text = "0";
				if (IntervalDetailMin.Text == "")
					IntervalDetailMin.Text = "0";
				if (IntervalDetailMax.Text == "")
					IntervalDetailMax.Text = "0";
				// Drops a single trailing line feed from the URL list.
				if (StringHelper.Right(FilterUrls.Text, 1) == "\n")
					FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 1);
				// Picks the first box, in this list order, whose text fails int.TryParse, such as
				// "1.5" or "abc".
				var notNumber = new[] { IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax }.FirstOrDefault(x => !int.TryParse(x.Text, out _));
				if (notNumber != null)
				{
					// DialogResult.None keeps the dialog open so the user can correct the focused
					// box.
					DialogResult = DialogResult.None;
					MessageBox.Show(this, LblInterval.Text + ": \"" + notNumber.Text + "\" is not a number.", Text);
					notNumber.Focus();
					return;
				}
				step = 3;

				Session.Cfg.Username = Username.Text;
				// The password is stored encrypted, and SetCfg decrypts it again for display.
				Session.Cfg.Password = Password.Text.EncryptRSA("");
				Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
				Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
				Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
				Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
				Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
				Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
				Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
				Session.Cfg.FilterUrls = FilterUrls.Text;
				// LastUpdate is stamped in UTC only after every field above has been assigned.
				Session.LastUpdate = DateTime.UtcNow;
			}
			catch (Exception ex)
			{
				// The exception is logged with its step and swallowed, and fields assigned before
				// the failure keep their new values.
				App.Debug(string.Format("btnOK_Click step={0} {1}", step, ex.Message), "class_FrmPanamaRealEstateComSetting");
			}
		}

		private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
		{
			if (SdhInit)
				SetFilterPhoneInitial();
		}

		// Methods
		public void SetCfg(AppSettings cfg)
		{
			Username.Text = cfg.Username;
			// Cleared first, so an empty stored password leaves the box blank instead of keeping
			// earlier text.
			Password.Text = "";
			FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
			// FindStringExact returns -1 when the stored format is not in the list, which clears
			// the selection.
			PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
			if (!string.IsNullOrEmpty(cfg.Password))
				Password.Text = cfg.Password.DecryptRSA("");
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
			// The Options caption is used for the window title, the first tab and a label.
			CaptionTexts UserCT = BaseConfig<CaptionTexts>.Current;
			Text = UserCT.Options;
			TabOptions.Text = UserCT.Options;
			TabFilters.Text = UserCT.Filters;
			LblLogin.Text = UserCT.Login;
			LblUsername.Text = UserCT.Username;
			LblPassword.Text = UserCT.Password;
			LblOptions.Text = UserCT.Options;
			IsSaveOnlyHasPhone.Text = UserCT.IsSaveOnlyHasPhone;
			LblInterval.Text = UserCT.Interval;
			LblIntervalList.Text = UserCT.GetList;
			LblIntervalNextPage.Text = UserCT.NextPage;
			LblIntervalDetail.Text = UserCT.GetDetail;
			LblSecond1.Text = UserCT.Seconds;
			LblSecond2.Text = UserCT.Seconds;
			LblSecond3.Text = UserCT.Seconds;
			LblFilterUrls.Text = UserCT.FilterBlockedUrls;
			BtnReset.Text = UserCT.ResetDefault;
		}

		public void SetFilterPhoneInitial()
		{
			// Stays empty when the format or prefix is empty or an exception occurs, and the info
			// label then shows only "/" and the caption.
			string PhoneNormal = "";
			try
			{
				// Removes that symbol from the prefix box and stores the result in the live
				// config.
				FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("₫", "");
				Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
				if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
				{
					// The template is cut out of the selected format text by GetBetween with these
					// two markers.
					string TemplatePhone = StringHelper.GetBetween(PhoneFormat.Text, "(***) ***-***", "****");
					if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
					{
						// Each '|'-separated prefix becomes template + prefix + "****". For
						// example, "61|62" with template T gives "T61****，T62****".
						string[] Inis = FilterPhoneInitial.Text.Split('|');
						var ListPhone = new List<string>();
						foreach (string Ini in Inis)
							ListPhone.Add(TemplatePhone + Ini + "****");
						PhoneNormal = string.Join("，", ListPhone);
					}
				}
			}
			catch (Exception ex)
			{
				App.Debug("error " + ex.Message, "SetFilterPhoneInitial");
			}

			FilterPhoneInitialInfo.Text = PhoneNormal + "/" + BaseConfig<CaptionTexts>.Current.PhoneInitial;
		}

		protected override void Dispose(bool disposing)
		{
			// Releases the designer's component container before the base disposal.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
	}
}
