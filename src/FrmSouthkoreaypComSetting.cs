/*
 * A settings dialog that shows and edits the live AppSettings held in the session's Cfg. On Load,
 * SetCfg copies the stored values into the controls. SdhInit is then set, and the phone-initial
 * preview is built. Before SdhInit is set, change handlers fired by SetCfg skip the preview. Some
 * handlers write straight back into Session.Cfg, so edits apply without a separate save step.
 * BtnReset reuses SetCfg with a fresh AppSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Serenity;
using Sunny.UI;
using WebView2.DevTools.Dom;

namespace Obsalin
{
	public partial class FrmSouthkoreaypComSetting : UIEditForm
	{
		/// <summary>
		/// Session whose Cfg object the controls read from, and the change handlers write into.
		/// </summary>
		private AppSession Session;

		/// <summary>
		/// Stays false until Load has filled the controls. This stops text and selection events
		/// raised by that first SetCfg from rebuilding the preview too early.
		/// </summary>
		private bool SdhInit = false;

		private IContainer components = null;

		private UITabControl Tab1;

		private TabPage TabOptions;

		private UITextBox FilterUrls;

		private UILabel LblFilterUrls;

		private UILabel LblSecond1;

		private UITextBox IntervalListMin;

		private UILabel LblIntervalList;

		private UILabel LblTo1;

		private UITextBox IntervalListMax;

		private UILabel LblTo2;

		private UITextBox IntervalNextPageMax;

		private UILabel LblSecond2;

		private UITextBox IntervalNextPageMin;

		private UILabel LblIntervalNextPage;

		private UILabel LblTo3;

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

		private TabPage TabFilters;

		/// <summary>
		/// The tab pages take the form's background colour. The form adds itself to
		/// App.TranslateForms, then applies the current UI texts once.
		/// </summary>
		public FrmSouthkoreaypComSetting(AppSession session)
		{
			InitializeComponent();
			Session = session;
			TabOptions.BackColor = BackColor;
			TabFilters.BackColor = BackColor;
			App.TranslateForms.Add(this);
			TranslateForm();
		}

		/// <summary>
		/// This handler stores the format even before initialisation, because SetCfg changing
		/// SelectedIndex fires it.
		/// </summary>
		private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			Session.Cfg.PhoneFormat = PhoneFormat.Text;
			if (SdhInit)
			{
				SetFilterPhoneInitial();
			}
		}

		private void FrmSouthkoreaypComSetting_Load(object sender, EventArgs e)
		{
			SetCfg(Session.Cfg);
			SdhInit = true;
			SetFilterPhoneInitial();
		}

		/// <summary>
		/// Because SdhInit is already true here, the handlers fired by SetCfg write the default
		/// phone format and phone initials into Session.Cfg.
		/// </summary>
		private void BtnReset_Click(object sender, EventArgs e)
		{
			SetCfg(new AppSettings());
		}

		private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
		{
			Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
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
			// FindStringExact returns -1 when the stored format is not in the list, which leaves
			// the combo with no selection.
			PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
			// The password box stays empty unless a stored value exists to decrypt.
			if (!string.IsNullOrEmpty(cfg.Password))
			{
				Password.Text = cfg.Password.DecryptRSA("‮‬ 古波蔵 ‬‮");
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
			UiTextConfig current = BaseConfig<UiTextConfig>.Current;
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

		/// <summary>
		/// Builds the preview label from the phone format and the initials. It also saves the
		/// initials to the config.
		/// </summary>
		public void SetFilterPhoneInitial()
		{
			string info = "";
			try
			{
				// Setting Text here can raise TextChanged again; on that second pass the replace
				// finds nothing to remove.
				FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("ᘌ", "");
				Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
				if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
				{
					// The part of the format between the two markers becomes the prefix for every
					// initial.
					string between = StringHelper.GetBetween(PhoneFormat.Text, "챮", "\uE916");
					if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
					{
						// Each piece of the split gives one preview entry, so two initials give
						// two prefixed entries joined by the separator.
						string[] initials = FilterPhoneInitial.Text.Split("ℏ", StringSplitOptions.None);
						List<string> list = new List<string>();
						foreach (string value in initials)
						{
							list.Add(between + value + "鷺鷺");
						}
						info = string.Join("톽톱", list);
					}
				}
			}
			catch (Exception ex)
			{
				App.Debug("걀" + ex.Message, "ㆣ㆔㆔ㆉ㆔");
			}
			FilterPhoneInitialInfo.Text = info + "䨊䨄" + BaseConfig<UiTextConfig>.Current.PhoneInitial;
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
}
