using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
	partial class FrmPanamaRealEstateCom
	{
		private IContainer components;
		private UIComboBox Category, SaveToList;
		private UITextBox LimitResults;
		private UISymbolButton BtnAddList, BtnRefreshList, BtnProses, BtnContinue, BtnOtherOptions, BtnActions, BtnExportToExcel;
		private ProgressBar Progres;
		private UILabel Waiting;
		private LeadGrid Result;
		private Browser Browser;
		private Timer timerSaveSetting, timerSaveToDb, TimerWaiting;

		private void InitializeComponent()
		{
			components = new Container();
			timerSaveSetting = new Timer(components) { Interval = 5000 };
			timerSaveToDb = new Timer(components) { Interval = 5000 };
			TimerWaiting = new Timer(components) { Interval = 1000, Enabled = true };
			Controls.AddRange(new Control[]
			{
				Category = new UIComboBox { Bounds = new Rectangle(10, 10, 150, 23), DropDownStyle = ComboBoxStyle.DropDownList },
				LimitResults = new UITextBox { Bounds = new Rectangle(170, 10, 60, 23) },
				SaveToList = new UIComboBox { Bounds = new Rectangle(240, 10, 200, 23) },
				BtnAddList = new UISymbolButton { Bounds = new Rectangle(450, 9, 90, 26), Text = "Add list" },
				BtnRefreshList = new UISymbolButton { Bounds = new Rectangle(550, 9, 90, 26), Text = "Refresh" },
				BtnProses = new UISymbolButton { Bounds = new Rectangle(10, 42, 90, 26) },
				BtnContinue = new UISymbolButton { Bounds = new Rectangle(110, 42, 90, 26), Text = "Continue" },
				BtnOtherOptions = new UISymbolButton { Bounds = new Rectangle(210, 42, 90, 26), Text = "Options" },
				BtnActions = new UISymbolButton { Bounds = new Rectangle(310, 42, 90, 26), Text = "Actions" },
				BtnExportToExcel = new UISymbolButton { Bounds = new Rectangle(410, 42, 90, 26), Text = "Export", Visible = false },
				Progres = new ProgressBar { Bounds = new Rectangle(510, 45, 200, 20), Visible = false },
				Waiting = new UILabel { Bounds = new Rectangle(720, 45, 100, 20), Text = "Loading..." },
				Result = new LeadGrid { Bounds = new Rectangle(10, 78, 480, 480), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left, ReadOnly = true },
				Browser = new Browser { Bounds = new Rectangle(500, 78, 480, 480), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right },
			});
			Category.Items.AddRange(new object[] { "apartments", "houses" });
			ClientSize = new Size(990, 570);
			Text = "panamarealestate.com";
			Load += FrmPanamaRealEstateCom_Load;
			BtnProses.Click += BtnProses_Click;
			BtnOtherOptions.Click += BtnOtherOptions_Click;
			timerSaveSetting.Tick += (s, e) => SaveSession(true);
			TimerWaiting.Tick += (s, e) => ShowWaitingCircle();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
	}
}
