using System;
using System.Linq;
using System.Windows.Forms;
using AngleSharp.Dom;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obsalin.FormsShared;
using Serenity.Services;
using Sunny.UI;
using Z.ExtensionMethods;
using Console = System.Console;
using Convert = System.Convert;
using Form = System.Windows.Forms.Form;

namespace Obsalin
{
	public partial class FrmPanamaRealEstateCom : FrmWithCallBack
	{
		private void InitUi()
		{
			BtnContinue.Visible = false;
			if (Session.LastProcess == nameof(ShowImages))
			{
				Category.Enabled = false;
				LimitResults.Enabled = false;
				SaveToList.Enabled = false;
				BtnOtherOptions.Enabled = false;
				BtnActions.Enabled = false;

				Progres.Visible = true;
				BtnExportToExcel.Visible = false;
				Session.IsProcessing = true;
				Session.IsStopScroll = true;
				BtnProses.Text = BaseConfig<CT>.Current.Stop;
				BtnProses.Enabled = true;
				timerSaveSetting.Enabled = true;
				timerSaveToDb.Enabled = true;
				GetDetail();
			}
		}

		private void ShowWaitingCircle()
		{
			TimerWaiting.Stop();
			Waiting.Visible = false;
		}

		private void InitFilterUrl()
		{
			if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
			{
				var urls = Session.Cfg.FilterUrls.Split(Environment.NewLine, StringSplitOptions.None);
				Browser.InitFilterUrl(urls, CoreWebView2WebResourceContext.All);
			}
		}

		private void EndProses()
		{
			Session.IsStopScroll = true;
			Session.IsProcessing = false;

			Category.Enabled = true;
			LimitResults.Enabled = true;
			SaveToList.Enabled = true;
			BtnAddList.Enabled = true;
			BtnRefreshList.Enabled = true;
			BtnOtherOptions.Enabled = true;
			BtnActions.Enabled = true;

			BtnProses.Text = BaseConfig<CT>.Current.Start;
			BtnProses.Enabled = true;

			Progres.Visible = false;

			BtnExportToExcel.Visible = Result.Datas.Count > 0;
			timerSaveSetting.Enabled = false;
			timerSaveToDb.Enabled = false;

			Session.LastUpdate = DateTime.Now;
			SaveSession(false);
		}

		private void pbLoading_Click()
		{
			Progres.Value += 1;
		}
	}
}
