using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
	partial class FrmPanamaRealEstateComSetting
	{
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Tab1 = new UITabControl { Dock = DockStyle.Fill };
			Tab1.TabPages.AddRange(new[] { TabOptions = new TabPage(), TabFilters = new TabPage() });
			TabOptions.Controls.AddRange(new Control[]
			{
				LblLogin = new UILabel { Bounds = new Rectangle(10, 10, 420, 23), Font = new Font(Font, FontStyle.Bold) },
				LblUsername = new UILabel { Bounds = new Rectangle(10, 38, 140, 23) },
				Username = new UITextBox { Bounds = new Rectangle(150, 35, 280, 23) },
				LblPassword = new UILabel { Bounds = new Rectangle(10, 66, 140, 23) },
				Password = new UITextBox { Bounds = new Rectangle(150, 63, 280, 23), PasswordChar = '*' },
				LblOptions = new UILabel { Bounds = new Rectangle(10, 100, 420, 23), Font = new Font(Font, FontStyle.Bold) },
				IsSaveOnlyHasPhone = new UICheckBox { Bounds = new Rectangle(10, 125, 420, 23) },
				LblPhoneFormat = new UILabel { Bounds = new Rectangle(10, 156, 140, 23), Text = "Phone format" },
				PhoneFormat = new UIComboBox { Bounds = new Rectangle(150, 153, 280, 23), DropDownStyle = ComboBoxStyle.DropDownList },
				LblFilterPhoneInitial = new UILabel { Bounds = new Rectangle(10, 184, 140, 23), Text = "Phone initial" },
				FilterPhoneInitial = new UITextBox { Bounds = new Rectangle(150, 181, 280, 23) },
				FilterPhoneInitialInfo = new UILabel { Bounds = new Rectangle(150, 207, 280, 23) },
				LblInterval = new UILabel { Bounds = new Rectangle(10, 238, 420, 23), Font = new Font(Font, FontStyle.Bold) },
				LblIntervalList = new UILabel { Bounds = new Rectangle(10, 266, 140, 23) },
				IntervalListMin = new UITextBox { Bounds = new Rectangle(150, 263, 60, 23) },
				uiLabel11 = new UILabel { Bounds = new Rectangle(215, 266, 15, 23), Text = "-" },
				IntervalListMax = new UITextBox { Bounds = new Rectangle(235, 263, 60, 23) },
				LblSecond1 = new UILabel { Bounds = new Rectangle(300, 266, 130, 23) },
				LblIntervalNextPage = new UILabel { Bounds = new Rectangle(10, 294, 140, 23) },
				IntervalNextPageMin = new UITextBox { Bounds = new Rectangle(150, 291, 60, 23) },
				uiLabel7 = new UILabel { Bounds = new Rectangle(215, 294, 15, 23), Text = "-" },
				IntervalNextPageMax = new UITextBox { Bounds = new Rectangle(235, 291, 60, 23) },
				LblSecond2 = new UILabel { Bounds = new Rectangle(300, 294, 130, 23) },
				LblIntervalDetail = new UILabel { Bounds = new Rectangle(10, 322, 140, 23) },
				IntervalDetailMin = new UITextBox { Bounds = new Rectangle(150, 319, 60, 23) },
				uiLabel1 = new UILabel { Bounds = new Rectangle(215, 322, 15, 23), Text = "-" },
				IntervalDetailMax = new UITextBox { Bounds = new Rectangle(235, 319, 60, 23) },
				LblSecond3 = new UILabel { Bounds = new Rectangle(300, 322, 130, 23) },
				BtnReset = new UISymbolButton { Bounds = new Rectangle(150, 355, 160, 28) },
			});
			TabFilters.Controls.AddRange(new Control[]
			{
				LblFilterUrls = new UILabel { Bounds = new Rectangle(10, 10, 420, 23) },
				FilterUrls = new UITextBox { Bounds = new Rectangle(10, 35, 420, 340), Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical },
			});
			PhoneFormat.Items.AddRange(new object[] { "+507 ****-****", "****-****" });
			Controls.Add(Tab1);
			Tab1.BringToFront();
			ClientSize = new Size(460, 460);
			StartPosition = FormStartPosition.CenterParent;
			Load += FrmPanamaRealEstateComSetting_Load;
			PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
			FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
			IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
			BtnReset.Click += BtnReset_Click;
			btnOK.Click += btnOK_Click;
		}
	}
}
