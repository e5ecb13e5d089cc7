using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
	public partial class FrmSouthkoreaypComSetting
	{
		private void InitializeComponent()
		{
			Tab1 = Place(new UITabControl(), this, 0, 0, 460);
			Tab1.Dock = DockStyle.Fill;
			TabOptions = new TabPage();
			TabFilters = new TabPage();
			Tab1.TabPages.Add(TabOptions);
			Tab1.TabPages.Add(TabFilters);

			LblLogin = Place(new UILabel(), TabOptions, 10, 10, 300);
			LblUsername = Place(new UILabel(), TabOptions, 20, 40, 100);
			Username = Place(new UITextBox(), TabOptions, 130, 38, 200);
			LblPassword = Place(new UILabel(), TabOptions, 20, 70, 100);
			Password = Place(new UITextBox(), TabOptions, 130, 68, 200);
			Password.UseSystemPasswordChar = true;
			LblOptions = Place(new UILabel(), TabOptions, 10, 105, 300);
			IsSaveOnlyHasPhone = Place(new UICheckBox(), TabOptions, 20, 130, 320);
			LblInterval = Place(new UILabel(), TabOptions, 10, 170, 300);
			LblIntervalList = Place(new UILabel(), TabOptions, 20, 200, 100);
			IntervalListMin = Place(new UITextBox(), TabOptions, 130, 198, 50);
			LblTo1 = Place(new UILabel(), TabOptions, 185, 200, 15);
			IntervalListMax = Place(new UITextBox(), TabOptions, 205, 198, 50);
			LblSecond1 = Place(new UILabel(), TabOptions, 260, 200, 100);
			LblIntervalNextPage = Place(new UILabel(), TabOptions, 20, 230, 100);
			IntervalNextPageMin = Place(new UITextBox(), TabOptions, 130, 228, 50);
			LblTo2 = Place(new UILabel(), TabOptions, 185, 230, 15);
			IntervalNextPageMax = Place(new UITextBox(), TabOptions, 205, 228, 50);
			LblSecond2 = Place(new UILabel(), TabOptions, 260, 230, 100);
			LblIntervalDetail = Place(new UILabel(), TabOptions, 20, 260, 100);
			IntervalDetailMin = Place(new UITextBox(), TabOptions, 130, 258, 50);
			LblTo3 = Place(new UILabel(), TabOptions, 185, 260, 15);
			IntervalDetailMax = Place(new UITextBox(), TabOptions, 205, 258, 50);
			LblSecond3 = Place(new UILabel(), TabOptions, 260, 260, 100);
			LblTo1.Text = LblTo2.Text = LblTo3.Text = "–";
			BtnReset = Place(new UISymbolButton(), TabOptions, 130, 300, 150);

			LblFilterUrls = Place(new UILabel(), TabFilters, 10, 10, 300);
			FilterUrls = Place(new UITextBox(), TabFilters, 10, 35, 430);
			FilterUrls.Multiline = true;
			FilterUrls.Height = 120;
			LblPhoneFormat = Place(new UILabel(), TabFilters, 10, 172, 120);
			LblPhoneFormat.Text = "Phone format";
			PhoneFormat = Place(new UIComboBox(), TabFilters, 140, 170, 200);
			PhoneFormat.DropDownStyle = ComboBoxStyle.DropDownList;
			PhoneFormat.Items.AddRange(new object[] { "010-1234-5678", "+82 10-1234-5678", "01012345678" });
			LblFilterPhoneInitial = Place(new UILabel(), TabFilters, 10, 202, 120);
			LblFilterPhoneInitial.Text = "Phone initials";
			FilterPhoneInitial = Place(new UITextBox(), TabFilters, 140, 200, 200);
			FilterPhoneInitialInfo = Place(new UILabel(), TabFilters, 10, 235, 430);
			FilterPhoneInitialInfo.Height = 60;

			ClientSize = new Size(460, 380);
			Load += FrmSouthkoreaypComSetting_Load;
			PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
			FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
			IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
			BtnReset.Click += BtnReset_Click;
		}

		private static T Place<T>(T control, Control parent, int x, int y, int width) where T : Control
		{
			control.Location = new Point(x, y);
			control.Width = width;
			parent.Controls.Add(control);
			return control;
		}
	}
}
