// Stand-in for the Sunny.UI controls that the forms use: plain Windows Forms controls, not the library.
using System.Windows.Forms;

namespace Sunny.UI
{
	public class UIEditForm : Form
	{
		protected Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
		protected Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };

		public UIEditForm()
		{
			var pnlBtm = new Panel { Dock = DockStyle.Bottom, Height = 32, Padding = new Padding(4) };
			pnlBtm.Controls.AddRange(new Control[] { btnOK, btnCancel });
			Controls.Add(pnlBtm);
			CancelButton = btnCancel;
		}
	}

	public class UITabControl : TabControl { }

	public class UITextBox : TextBox { }

	public class UILabel : Label { }

	public class UISymbolButton : Button { }

	public class UICheckBox : CheckBox { }

	public class UIComboBox : ComboBox { }
}
