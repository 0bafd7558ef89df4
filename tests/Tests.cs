/*
 * These tests drive the real forms in-process. Open installs a Windows Forms synchronization
 * context so that awaits resume on the test thread. Until pumps messages while polling, and
 * OnOptions and ClosingMessages hook Application.Idle to act on dialogs and message boxes that the
 * clicks wait on. Sessions persist in PanamaRealEstateCom.json in the program folder, so tests run
 * one after another and a new form reads whatever the last test saved. Site gives the base of the
 * target URLs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests
{
	/// <summary>
	/// The program folder, where the session and caption files are read and written.
	/// </summary>
	private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
	private static readonly string Site = Environment.GetEnvironmentVariable("PANAMAREALESTATE_URL");

	/// <summary>
	/// GetField gives null for a wrong name, which then throws a NullReferenceException on
	/// GetValue.
	/// </summary>
	private static T F<T>(object form, string name) =>
		(T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

	/// <summary>
	/// Its code decides the session file name, so SaveSession writes PanamaRealEstateCom.json.
	/// </summary>
	private static AppSession NewSession() => new AppSession("PanamaRealEstateCom", "test", new AppSettings
	{ IntervalListMin = 0, IntervalListMax = 0, IntervalNextPageMin = 0, IntervalNextPageMax = 0, IntervalDetailMin = 0, IntervalDetailMax = 0 });

	private static FrmPanamaRealEstateCom Open(AppSession session = null)
	{
		// Without this context, continuations after await would not come back to this thread,
		// where Until pumps them.
		SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
		var form = new FrmPanamaRealEstateCom();
		// A null argument keeps the session the constructor loaded from disk. The restart tests
		// rely on this.
		form.Session = session ?? form.Session;
		form.Show();
		return form;
	}

	private static FrmPanamaRealEstateComSetting Options(AppSession session)
	{
		var dialog = new FrmPanamaRealEstateComSetting(session);
		dialog.Show();
		return dialog;
	}

	private static bool Until(Func<bool> done, double seconds = 20)
	{
		// Polls every 10 ms while pumping messages and gives the final check, so a timeout returns
		// false. Until(() => false, 1) just pumps for about a second.
		for (var sw = Stopwatch.StartNew(); !done() && sw.Elapsed.TotalSeconds < seconds; Thread.Sleep(10))
			Application.DoEvents();
		return done();
	}

	// Runs the action on the Options dialog once the main window has opened it.
	private static void OnOptions(Action<FrmPanamaRealEstateComSetting> action)
	{
		// Declared before it is assigned so the lambda can unhook itself. It fires on every idle
		// until a settings dialog is open, then runs action once.
		EventHandler idle = null;
		idle = (s, e) =>
		{
			var dialog = Application.OpenForms.OfType<FrmPanamaRealEstateComSetting>().FirstOrDefault();
			if (dialog == null)
				return;
			Application.Idle -= idle;
			action(dialog);
		};
		Application.Idle += idle;
	}

	// Runs the action, closing each message box that it opens.
	private static void ClosingMessages(Action action)
	{
		var open = Application.OpenForms.Cast<Form>().ToList();
		// Closes every form that was not open before, such as a message box, when that box's loop
		// goes idle.
		EventHandler idle = (s, e) => Application.OpenForms.Cast<Form>().Except(open).ToList().ForEach(f => f.Close());
		Application.Idle += idle;
		// The handler is removed even if action throws.
		try { action(); } finally { Application.Idle -= idle; }
	}

	[Fact]
	public void UserJson_ReadsIntoIndonetworkUser()
	{
		var user = JsonConvert.DeserializeObject<IndonetworkUser>(
			"{\"data\":{\"id\":7,\"phone\":\"+507 6123-4567\",\"images\":[{\"url\":\"a.jpg\"}],\"showroom_address\":{\"city\":\"Panama\"}}}");
		Assert.Equal("+507 6123-4567", user.data.phone);
		Assert.Single(user.data.images);
	}

	[Fact]
	public void MainWindow_OpensOnNewSession_AndOpensOptions()
	{
		// With no session file, the constructor starts a fresh session with default settings.
		File.Delete(Path.Combine(Dir, "PanamaRealEstateCom.json"));
		using (var form = Open())
		{
			Assert.Equal("Start", F<Button>(form, "BtnProses").Text);
			Assert.Equal("10", F<TextBox>(form, "LimitResults").Text);
			var tabs = 0;
			// Hooked before the click. tabs is already set when the assert runs, so the click
			// returns only after the dialog has closed.
			OnOptions(dialog =>
			{
				tabs = F<TabControl>(dialog, "Tab1").TabCount;
				dialog.Close();
			});
			F<Button>(form, "BtnOtherOptions").PerformClick();
			Assert.Equal(2, tabs);
		}
	}

	[Fact]
	public void Options_OpenShowsSessionSettingsAndCaptions()
	{
		var session = NewSession();
		session.Cfg.Username = "bob";
		// Stored encrypted under the fixed container that the stub uses for key "". The dialog
		// must decrypt it to show "secret".
		session.Cfg.Password = "secret".EncryptRSA("");
		session.Cfg.PhoneFormat = "****-****";
		using (var dialog = Options(session))
		{
			Assert.Equal("bob", F<TextBox>(dialog, "Username").Text);
			Assert.Equal("secret", F<TextBox>(dialog, "Password").Text);
			// "****-****" is the second PhoneFormat item.
			Assert.Equal(1, F<ComboBox>(dialog, "PhoneFormat").SelectedIndex);
			Assert.Equal("0", F<TextBox>(dialog, "IntervalDetailMax").Text);
			Assert.Equal("Login", F<Label>(dialog, "LblLogin").Text);
			Assert.Equal("Filters", F<TabPage>(dialog, "TabFilters").Text);
		}
	}

	[Fact]
	public void Options_OkStoresSettings_KeptAfterRestart()
	{
		bool keptOpen = false;
		string userAfterBadOk = null;
		using (var form = Open(NewSession()))
		{
			OnOptions(dialog =>
			{
				F<TextBox>(dialog, "Username").Text = "bob";
				F<TextBox>(dialog, "Password").Text = "secret";
				F<TextBox>(dialog, "IntervalListMin").Text = "";
				F<TextBox>(dialog, "IntervalListMax").Text = "3";
				// "abc" makes the first OK fail. The empty minimum is accepted and later read back
				// as 0.
				F<TextBox>(dialog, "IntervalDetailMax").Text = "abc";
				// The trailing newline is dropped from the stored value.
				F<TextBox>(dialog, "FilterUrls").Text = "https://ads.example/*\n";
				ClosingMessages(F<Button>(dialog, "btnOK").PerformClick);
				keptOpen = dialog.Visible && dialog.DialogResult == DialogResult.None;
				// Still "", so a failed OK stores no field at all.
				userAfterBadOk = form.Session.Cfg.Username;
				F<TextBox>(dialog, "IntervalDetailMax").Text = "4";
				F<Button>(dialog, "btnOK").PerformClick();
			});
			F<Button>(form, "BtnOtherOptions").PerformClick();
		}
		Assert.True(keptOpen);
		Assert.Equal("", userAfterBadOk);
		// A new form reloads the saved file, which shows the settings outlast a restart.
		var cfg = new FrmPanamaRealEstateCom().Session.Cfg;
		Assert.Equal("bob", cfg.Username);
		Assert.NotEqual("secret", cfg.Password);
		Assert.Equal("secret", cfg.Password.DecryptRSA(""));
		Assert.Equal(0, cfg.IntervalListMin);
		Assert.Equal(3, cfg.IntervalListMax);
		Assert.Equal("https://ads.example/*", cfg.FilterUrls);
	}

	[Fact]
	public void Options_PhoneInitialPreview()
	{
		var session = NewSession();
		using (var dialog = Options(session))
		{
			F<ComboBox>(dialog, "PhoneFormat").SelectedIndex = 0;
			// The trailing ₫ is dropped from the stored value. The preview adds four asterisks to
			// each initial, joins them with a full-width comma, then adds "/" and the PhoneInitial
			// caption.
			F<TextBox>(dialog, "FilterPhoneInitial").Text = "6|7₫";
			Assert.Equal("6|7", session.Cfg.FilterPhoneInitial);
			Assert.Equal("6****，7****/Phone initial", F<Label>(dialog, "FilterPhoneInitialInfo").Text);
		}
	}

	[Fact]
	public void Options_ResetShowsDefaults()
	{
		var session = NewSession();
		session.Cfg.Username = "bob";
		using (var dialog = Options(session))
		{
			F<Button>(dialog, "BtnReset").PerformClick();
			Assert.Equal("", F<TextBox>(dialog, "Username").Text);
			// Reset shows a fresh AppSettings, ignoring the session's "bob".
			Assert.Equal("5", F<TextBox>(dialog, "IntervalDetailMax").Text);
			Assert.Equal(new AppSettings().FilterPhoneInitial, F<TextBox>(dialog, "FilterPhoneInitial").Text);
		}
	}

	[Fact]
	public void Options_TranslationReplacesCaptions()
	{
		var path = Path.Combine(Dir, "CaptionTexts.json");
		// Only Options is set, so the title changes while Filters keeps its English default.
		File.WriteAllText(path, "{\"Options\":\"Opciones\"}");
		try
		{
			using (var dialog = Options(NewSession()))
			{
				Assert.Equal("Opciones", dialog.Text);
				Assert.Equal("Filters", F<TabPage>(dialog, "TabFilters").Text);
			}
		}
		finally
		{
			// Deleted so that later tests see default captions, since Current rereads the file
			// each time.
			File.Delete(path);
		}
	}

	/// <summary>
	/// Columns: limit text, phone-only flag, listings fetched, leads shown. With limit 10 only 3
	/// listings are fetched, and the phone filter keeps 2 of them. An empty or non-numeric limit
	/// fetches nothing.
	/// </summary>
	[Theory]
	[InlineData("10", false, 3, 3)]
	[InlineData("10", true, 3, 2)]
	[InlineData("2", false, 2, 2)]
	[InlineData("", false, 0, 0)]
	[InlineData("abc", false, 0, 0)]
	public void Run_FetchesListingsUpToLimit(string limit, bool onlyHasPhone, int listings, int leads)
	{
		using (var form = Open(NewSession()))
		{
			form.Session.Cfg.IsSaveOnlyHasPhone = onlyHasPhone;
			F<TextBox>(form, "LimitResults").Text = limit;
			// The second run must give the same counts, so list, grid and progress reset at each
			// start.
			for (var run = 0; run < 2; run++) // a second run starts afresh
			{
				ClosingMessages(F<Button>(form, "BtnProses").PerformClick);
				Assert.True(Until(() => !form.Session.IsProcessing));
				Assert.Equal(listings, form.Session.ListIds.Count);
				Assert.Equal(leads, F<LeadGrid>(form, "Result").Datas.Count);
				Assert.Equal(listings, F<ProgressBar>(form, "Progres").Value);
				Assert.Equal("Start", F<Button>(form, "BtnProses").Text);
				Assert.Equal(leads > 0, F<Button>(form, "BtnExportToExcel").Visible);
				Assert.True(F<ComboBox>(form, "Category").Enabled);
			}
		}
	}

	[Fact]
	public void Run_StopEndsAtOnce()
	{
		using (var form = Open(NewSession()))
		{
			F<Button>(form, "BtnProses").PerformClick();
			// Set at once by the first click, before any await resumes.
			Assert.Equal("ShowImages", form.Session.LastProcess);
			F<Button>(form, "BtnProses").PerformClick();
			Assert.False(form.Session.IsProcessing);
			Assert.Equal("Start", F<Button>(form, "BtnProses").Text);
			// Pumps for about a second so that pending continuations run. The list must still be
			// empty.
			Until(() => false, 1);
			Assert.Empty(form.Session.ListIds);
			// Stopping saves with isProcessing false, which clears LastProcess in the file.
			Assert.Equal("", new FrmPanamaRealEstateCom().Session.LastProcess);
		}
	}

	[Fact]
	public void Run_CutOffInListStage_IsResumedAtNextStart()
	{
		using (var form = Open(NewSession()))
		{
			// A run cut off in the list stage: 101 is done and 103 pending. It is saved as still
			// processing, so LastProcess is kept.
			form.Session.LastProcess = "ShowImages";
			form.Session.Targets.Add(new LeadTarget { Id = "101", Url = Site + "/property/101/" });
			form.Session.Targets.Add(new LeadTarget { Id = "103", Url = Site + "/property/103/" });
			form.Session.ListIds.Add("101");
			form.SaveSession(true);
		}
		using (var form = Open())
		{
			// The new form resumes at once, locking Category and showing Stop.
			Assert.False(F<ComboBox>(form, "Category").Enabled);
			Assert.True(F<ProgressBar>(form, "Progres").Visible);
			Assert.Equal("Stop", F<Button>(form, "BtnProses").Text);
			Assert.True(Until(() => !form.Session.IsProcessing));
			Assert.Equal(new[] { "101", "103" }, form.Session.ListIds);
			Assert.Equal("Garden Apartment", F<LeadGrid>(form, "Result").Datas.Single().Name);
		}
		// The resumed run saved no LastProcess, so a fresh form starts idle.
		using (var form = Open())
			Assert.Equal("Start", F<Button>(form, "BtnProses").Text);
	}
}
