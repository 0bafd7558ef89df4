/*
 * Scrapes property listings from a real-estate site in two stages and keeps their progress in the
 * shared Session so a run can be resumed. The start button resets the session and calls
 * StartProses, then ShowImages. ShowImages walks the category's list pages and collects listing
 * targets, then hands off to GetDetail. GetDetail opens each target page it has not yet processed
 * and turns it into a lead. Stopping goes through EndProses, which clears Session.IsProcessing;
 * both async stages check that flag to quit early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using Microsoft.Web.WebView2.Core;
using Obsalin.FormsShared;
using Z.ExtensionMethods;

namespace Obsalin
{
	public partial class FrmPanamaRealEstateCom : FrmWithCallBack
	{
		/// <summary>
		/// The environment variable overrides the default site address; list page URLs are built
		/// from it.
		/// </summary>
		private static readonly string SiteUrl = Environment.GetEnvironmentVariable("PANAMAREALESTATE_URL") ?? "https://www.panamarealestate.com";
		private static readonly Random Rnd = new Random();
		/// <summary>
		/// The default loader lets OpenAsync fetch pages over HTTP and parse them without the
		/// WebView.
		/// </summary>
		private readonly IBrowsingContext Context = BrowsingContext.New(Configuration.Default.WithDefaultLoader());

		public FrmPanamaRealEstateCom() : base("PanamaRealEstateCom", "panamarealestate.com")
		{
			InitializeComponent();
		}

		private void FrmPanamaRealEstateCom_Load(object sender, EventArgs e)
		{
			// FindStringExact returns -1 when the saved category is not in the list, so Math.Max
			// falls back to the first item.
			Category.SelectedIndex = Math.Max(0, Category.FindStringExact(Session.Category));
			LimitResults.Text = Session.TargetLimit.ToString();
			BtnProses.Text = BaseConfig<CaptionTexts>.Current.Start;
			Result.Datas = Session.Results;
			InitFilterUrl();
			InitUi();
		}

		private void BtnOtherOptions_Click(object sender, EventArgs e)
		{
			using (var frm = new FrmPanamaRealEstateComSetting(Session))
			{
				if (frm.ShowDialog(this) != DialogResult.OK)
					return;
			}
			SaveSession(false);
			InitFilterUrl();
		}

		private void BtnProses_Click(object sender, EventArgs e)
		{
			if (Session.IsProcessing)
			{
				EndProses();
				return;
			}
			// An empty box counts as 0; with a limit of 0 the list loop never runs and the run
			// ends with no targets.
			if (!int.TryParse(LimitResults.Text == "" ? "0" : LimitResults.Text, out var limit))
			{
				MessageBox.Show(this, "\"" + LimitResults.Text + "\" is not a number.", Text);
				return;
			}
			Session.Category = Category.Text;
			Session.TargetLimit = limit;
			Session.Page = 1;
			Session.Targets.Clear();
			Session.ListIds.Clear();
			Session.SetData(Result.Datas = new List<Lead>(), Session.Logs);
			StartProses();
			ShowImages();
		}

		/// <summary>
		/// The upper bound is inclusive and in seconds: Wait(2, 5) delays 2000 to 5000 ms.
		/// </summary>
		private static Task Wait(int min, int max) => Task.Delay(Rnd.Next(min, max + 1) * 1000);

		/// <summary>
		/// the list stage: collects the listings of the category's pages into Session.Targets
		/// </summary>
		private async void ShowImages()
		{
			// InitUi reads this marker when the form reopens and resumes at the detail stage.
			Session.LastProcess = nameof(ShowImages);
			try
			{
				// The loop stops when the limit is reached, processing stops, or a page adds no
				// new target (see the break below).
				for (var first = true; Session.IsProcessing && Session.Targets.Count < Session.TargetLimit; first = false, Session.Page++)
				{
					if (!first)
						await Wait(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
					await Wait(Session.Cfg.IntervalListMin, Session.Cfg.IntervalListMax);
					var doc = await Context.OpenAsync($"{SiteUrl}/{Session.Category}/page/{Session.Page}/");
					int count = Session.Targets.Count;
					foreach (var url in doc.QuerySelectorAll<IHtmlAnchorElement>("a[href*='/property/']").Select(a => a.Href))
					{
						// The id is whatever follows "/property/" without slashes, so
						// ".../property/villa-12/" gives "villa-12"; duplicates across pages are
						// skipped.
						var id = url.Split("/property/", StringSplitOptions.None)[1].Trim('/');
						if (Session.Targets.Count < Session.TargetLimit && !Session.Targets.Any(t => t.Id == id))
							Session.Targets.Add(new LeadTarget { Id = id, Url = url });
					}
					if (Session.Targets.Count == count)
						break;
				}
			}
			catch (Exception ex)
			{
				// Errors are logged, and the detail stage still runs on whatever targets were
				// collected.
				App.Debug(ex.Message, nameof(ShowImages));
			}
			if (Session.IsProcessing)
				GetDetail();
		}

		/// <summary>
		/// the detail stage: reads each target not yet done into a lead
		/// </summary>
		private async void GetDetail()
		{
			// Targets whose ids are already in ListIds are skipped, so a resumed run continues
			// where it stopped.
			var targets = Session.Targets.Where(t => !Session.ListIds.Contains(t.Id)).ToList();
			Progres.Value = 0;
			Progres.Maximum = targets.Count;
			try
			{
				foreach (var target in targets)
				{
					await Wait(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax);
					var doc = await Context.OpenAsync(target.Url);
					// The stop button has already called EndProses, so this returns without
					// calling it again.
					if (!Session.IsProcessing)
						return;
					var lead = new Lead { Id = target.Id, Name = doc.QuerySelector("h1")?.TextContent.Trim(), Url = target.Url };
					// Substring(4) removes the "tel:" prefix from the link.
					lead.Phone = doc.QuerySelector("a[href^='tel:']")?.GetAttribute("href").Substring(4);
					if (!Session.Cfg.IsSaveOnlyHasPhone || !string.IsNullOrEmpty(lead.Phone))
						Session.Results.Add(lead);
					// The id is recorded even when the lead was not saved, so the page is not
					// visited again.
					Session.ListIds.Add(target.Id);
					Result.Datas = Session.Results;
					StepProgress();
				}
			}
			catch (Exception ex)
			{
				App.Debug(ex.Message, nameof(GetDetail));
			}
			if (Session.IsProcessing)
				EndProses();
		}

		private void InitUi()
		{
			BtnContinue.Visible = false;
			// This resume does not rerun the list stage; it works from the saved targets.
			if (Session.LastProcess == nameof(ShowImages))
			{
				StartProses();
				GetDetail();
			}
		}

		private void StartProses()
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
			BtnProses.Text = BaseConfig<CaptionTexts>.Current.Stop;
			BtnProses.Enabled = true;
			timerSaveSetting.Enabled = true;
			timerSaveToDb.Enabled = true;
		}

		private void ShowWaitingCircle()
		{
			TimerWaiting.Stop();
			Waiting.Visible = false;
		}

		private void InitFilterUrl()
		{
			// Each line of FilterUrls is one pattern, applied to the browser for every resource
			// type.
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

			BtnProses.Text = BaseConfig<CaptionTexts>.Current.Start;
			BtnProses.Enabled = true;

			Progres.Visible = false;

			// The export button only appears when there are results to export.
			BtnExportToExcel.Visible = Result.Datas.Count > 0;
			timerSaveSetting.Enabled = false;
			timerSaveToDb.Enabled = false;

			Session.LastUpdate = DateTime.UtcNow;
			SaveSession(false);
		}

		private void StepProgress()
		{
			// This matches the Maximum set in GetDetail, which is one step per target.
			Progres.Value += 1;
		}
	}
}
