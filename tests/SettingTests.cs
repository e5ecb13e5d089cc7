/*
 * xUnit tests that open the settings dialog on their own AppSettings, read its private controls by
 * reflection, and check that controls show the settings and that edits write back into that same
 * object. Further tests cover a new session's state, loading Current from JSON, and GetBetween.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
	public class SettingTests
	{
		/// <summary>
		/// Show raises Load, which fills the controls, and makes the buttons visible so
		/// PerformClick fires.
		/// </summary>
		private static FrmSouthkoreaypComSetting Open(AppSettings cfg)
		{
			FrmSouthkoreaypComSetting form = new FrmSouthkoreaypComSetting(new AppSession("test", "Test", cfg));
			form.Show();
			return form;
		}

		private static T Field<T>(Form form, string name) where T : Control
		{
			// Controls are private instance fields named as in the designer; a wrong name makes
			// GetField return null and GetValue throw.
			return (T)typeof(FrmSouthkoreaypComSetting).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		[Fact]
		public void OpeningShowsTheSessionsSettings()
		{
			AppSettings cfg = new AppSettings { Username = "kim", PhoneFormat = "01012345678", IsSaveOnlyHasPhone = true, IntervalDetailMax = 9, FilterUrls = "a.example" };
			// The form must show the decrypted password, so its decryption has to use this same
			// key container name.
			using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "\u202e\u202c 古波蔵 \u202c\u202e" }))
			{
				// Stored as Base64 of PKCS#1 v1.5 ciphertext, the shape DecryptRSA reads.
				cfg.Password = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes("s3cret"), false));
			}
			using (FrmSouthkoreaypComSetting form = Open(cfg))
			{
				Assert.Equal("kim", Field<TextBox>(form, "Username").Text);
				Assert.Equal("s3cret", Field<TextBox>(form, "Password").Text);
				Assert.Equal("9", Field<TextBox>(form, "IntervalDetailMax").Text);
				Assert.Equal("a.example", Field<TextBox>(form, "FilterUrls").Text);
				Assert.Equal("01012345678", Field<ComboBox>(form, "PhoneFormat").Text);
				Assert.True(Field<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
				// Captions come from UiTextConfig.Current, so a UiTextConfig.json next to the
				// tests changes the expected text.
				Assert.Equal(BaseConfig<UiTextConfig>.Current.GetList, Field<Label>(form, "LblIntervalList").Text);
				// Opening the form is expected to register it in App.TranslateForms.
				Assert.Contains(form, App.TranslateForms);
			}
		}

		[Fact]
		public void TypingPhoneInitialsStoresThemAndRefillsTheInfo()
		{
			AppSettings cfg = new AppSettings();
			using (FrmSouthkoreaypComSetting form = Open(cfg))
			{
				Label info = Field<Label>(form, "FilterPhoneInitialInfo");
				Field<TextBox>(form, "FilterPhoneInitial").Text = "ᘌ02";
				// The leading non-digit character is expected to be dropped before storing.
				Assert.Equal("02", cfg.FilterPhoneInitial);
				Assert.Contains("02", info.Text);
				Assert.EndsWith(BaseConfig<UiTextConfig>.Current.PhoneInitial, info.Text);

				Field<TextBox>(form, "FilterPhoneInitial").Text = "";
				// Clearing the box must rebuild the info text, not append to it.
				Assert.DoesNotContain("02", info.Text);
			}
		}

		[Fact]
		public void ChoosingAPhoneFormatStoresIt()
		{
			AppSettings cfg = new AppSettings();
			using (FrmSouthkoreaypComSetting form = Open(cfg))
			{
				ComboBox phoneFormat = Field<ComboBox>(form, "PhoneFormat");
				phoneFormat.SelectedIndex = phoneFormat.Items.Count - 1;
				// The combo box's SelectedIndexChanged handler writes the chosen item into cfg.
				Assert.Equal(phoneFormat.Items[phoneFormat.Items.Count - 1], cfg.PhoneFormat);
			}
		}

		[Fact]
		public void TickingSaveOnlyHasPhoneStoresIt()
		{
			AppSettings cfg = new AppSettings { IsSaveOnlyHasPhone = false };
			using (FrmSouthkoreaypComSetting form = Open(cfg))
			{
				Field<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
				Assert.True(cfg.IsSaveOnlyHasPhone);
			}
		}

		[Fact]
		public void ResetShowsTheDefaults()
		{
			AppSettings defaults = new AppSettings();
			AppSettings cfg = new AppSettings { Username = "kim", PhoneFormat = "01012345678", FilterPhoneInitial = "02", IntervalListMin = 99 };
			using (FrmSouthkoreaypComSetting form = Open(cfg))
			{
				Field<Button>(form, "BtnReset").PerformClick();
				Assert.Equal(defaults.Username, Field<TextBox>(form, "Username").Text);
				Assert.Equal(defaults.IntervalListMin.ToString(), Field<TextBox>(form, "IntervalListMin").Text);
				// Reset changes cfg itself, not just the controls.
				Assert.Equal(defaults.PhoneFormat, cfg.PhoneFormat);
				Assert.Equal(defaults.FilterPhoneInitial, cfg.FilterPhoneInitial);
			}
		}

		[Fact]
		public void SessionStartsEmptyAndKeepsTheCallersLists()
		{
			AppSession session = new AppSession("test", "Test", new AppSettings());
			Assert.Empty(session.Targets);
			Assert.Empty(session.Results);
			Assert.Equal(0, session.JmlInsert + session.JmlUpdate + session.JmlIgnored);
			Assert.Equal(1, session.Page);
			Assert.Equal(1, session.ScrollKe);
			Assert.Equal(10, session.TargetLimit);

			List<Lead> results = new List<Lead>();
			// Null for the second list is accepted; Assert.Same shows the results list is kept by
			// reference.
			session.SetData(results, null);
			Assert.Same(results, session.Results);
			Assert.Null(session.Logs);
		}

		[Fact]
		public void CurrentIsReadFromTheTypesJsonFile()
		{
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppSettings.json");
			File.WriteAllText(path, "{\"Username\":\"lee\"}");
			// Passes only if no earlier test read BaseConfig<AppSettings>.Current, since that
			// value is cached for the process.
			Assert.Equal("lee", BaseConfig<AppSettings>.Current.Username);
			File.Delete(path);
		}

		[Fact]
		public void GetBetweenNeedsBothEnds()
		{
			// The first "]" after "[" sits at index 3, so the result is "b" and the later "]" is
			// ignored.
			Assert.Equal("b", StringHelper.GetBetween("a[b]c]", "[", "]"));
			Assert.Equal("", StringHelper.GetBetween("abc]", "[", "]"));
			Assert.Equal("", StringHelper.GetBetween("a[bc", "[", "]"));
		}
	}
}
