/*
 * Drives Form1 end to end through Ui, which runs it on its own UI thread and sends the console to
 * Log. The stubs print each graph run and each CompositionsDisplay call, so most checks match
 * those console lines. PreviewTests cover the resolution list, colour bars, file rendering and the
 * frame count. OverlayTests cover demo mode, template loading, each composition's show, hide and
 * parameters, the config panel, the property page and frame events. Templates are picked by name
 * from the folder Ui fills and points DemoPath at.
 */
using System.IO;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using CGDemo;

public class PreviewTests : Ui
{
	[Fact]
	public void StartFillsResListTemplatesAndRendersPalColourBars()
	{
		Run(f =>
		{
			ComboBox res = Get<ComboBox>(f, "comboRes");
			Assert.Equal(15, res.Items.Count);
			Assert.Equal("640x480 VGA", res.Items[0].ToString());
			Assert.Equal("1920x1080 HD1080 60p", res.Items[14].ToString());
			// The default PAL entry makes the first run show 720x576 bars at 25 fps, upper field
			// first, sized to the preview panel's client area that the stub kept from
			// SetWindowPosition.
			Assert.Equal("720x576 PAL 4:3", res.Text);
			Size preview = Get<Panel>(f, "panelPreview").ClientSize;
			Assert.Contains("Run: colour bars 720x576 aspect 4:3 25 fps MG_STILL_INTERLACE_UPPER in a " + preview.Width + "x" + preview.Height + " window", Log.ToString());
			// files named with "Demo" are left out, "<Browse>" comes last
			ComboBox files = Get<ComboBox>(f, "comboBoxCGDemoFile");
			// The ordinal sort puts "NoNews" before "broadcast" because uppercase letters sort
			// before lowercase.
			Assert.Equal(new[] { "NoNews.ml-cgc", "broadcast.ml-cgc" }, files.Items.Cast<string>().Take(2).OrderBy(s => s, System.StringComparer.Ordinal));
			Assert.Equal(new object[] { "<Browse>" }, files.Items.Cast<object>().Skip(2));
			Assert.True(Get<Panel>(f, "panelTemplate").Enabled);
		});
	}

	[Fact]
	public void ColourBarsRendersAgainAndReappliesOverlays()
	{
		Run(f =>
		{
			Load(f, "broadcast.ml-cgc");
			// Clearing leaves only what the Bars click writes, so a fresh run and the logo shown
			// again must both come from it.
			Log.GetStringBuilder().Clear();
			Click(f, "buttonCGBars");
			Assert.Contains("Run: colour bars 720x576", Log.ToString());
			Assert.Contains("CompositionsDisplay: logo SHOW", Log.ToString());
		});
	}

	[Fact]
	public void ResEntryReachesStillSourceWithItsSizeRateAndInterlace()
	{
		Run(f =>
		{
			// Changing the selection alone re-renders the bars with the chosen entry's size, rate
			// and interlace.
			Get<ComboBox>(f, "comboRes").SelectedIndex = 5;
			Assert.Contains("Run: colour bars 720x480 aspect 4:3 29.97 fps MG_STILL_INTERLACE_LOWER", Log.ToString());
			Get<ComboBox>(f, "comboRes").SelectedIndex = 9;
			Assert.Contains("Run: colour bars 1280x720 aspect 16:9 50 fps MG_STILL_PROGRESSIVE", Log.ToString());
		});
	}

	[Fact]
	public void OpenFileRendersTheChosenFileAndReportsOneThatCannotBe()
	{
		Run(f =>
		{
			string clip = Path.Combine(Dir, "clip.avi");
			File.WriteAllText(clip, "");
			// The file only has to exist, since the stub's AddSourceFilter checks File.Exists and
			// never reads it; the one window is the file dialog answered with its path.
			Assert.Single(Click(f, "buttonCGRender", clip));
			Assert.Contains("Run: " + clip + " in a ", Log.ToString());

			Log.GetStringBuilder().Clear();
			// RenderMediaFile is private, so it is called through reflection with a missing file;
			// one box captioned with the app name is expected and no graph run.
			var render = typeof(Form1).GetMethod("RenderMediaFile", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			Assert.Equal(new[] { "AlnoDex CG Demo" }, Answer(() => render.Invoke(f, new object[] { Path.Combine(Dir, "gone.avi") })));
			Assert.DoesNotContain("Run:", Log.ToString());
		});
	}

	[Fact]
	public void RewindRestartsTheFrameCount()
	{
		Run(f =>
		{
			Label events = Get<Label>(f, "labelEvents");
			// The stub's frame timer ticks every 40 ms (1000 / 25), so after 300 ms the label is
			// past frame 0.
			Pump(300);
			Assert.DoesNotContain("Number:0", events.Text);
			Click(f, "buttonCGRewind");
			string before = events.Text;
			// This waits up to about a second for the next tick to rewrite the label.
			for (int i = 0; i < 100 && events.Text == before; i++) Pump(10);
			Assert.EndsWith("Number:0", events.Text);
		});
	}
}

public class OverlayTests : Ui
{
	[Fact]
	public void DemoModeClickSavesDisablesTemplatesAndIsReadAtNextStart()
	{
		Run(f =>
		{
			CheckBox demo = Get<CheckBox>(f, "checkBoxCGDemo");
			demo.Checked = true; // set from code, not clicked: nothing saved
			// The value read is still the 0 that Ui wrote.
			Assert.Equal(0, Registry.GetValue("HKEY_CURRENT_USER\\Software\\AlnoDex\\MLCharGen", "DemoMode", null));
			demo.Checked = false;
			Log.GetStringBuilder().Clear();
			// Toggling with focus saves 1 and disables the template panel and both buttons; the
			// bars are rendered again.
			Click(f, "checkBoxCGDemo");
			Assert.Equal(1, Registry.GetValue("HKEY_CURRENT_USER\\Software\\AlnoDex\\MLCharGen", "DemoMode", null));
			Assert.False(Get<Panel>(f, "panelTemplate").Enabled);
			Assert.False(Get<Button>(f, "buttonCGConfig").Enabled);
			Assert.False(Get<Button>(f, "buttonCGShowPP").Enabled);
			Assert.Contains("Run: colour bars", Log.ToString());
		});
		// A new Form1 starts with the registry as the first run left it.
		Run(f =>
		{
			Assert.True(Get<CheckBox>(f, "checkBoxCGDemo").Checked);
			Assert.False(Get<Panel>(f, "panelTemplate").Enabled);
		});
	}

	[Fact]
	public void LoadEnablesTheCompositionsFoundAndReportsABadFile()
	{
		Run(f =>
		{
			string[] boxes = { "checkBoxCGLogo", "checkBoxCGTitle", "checkBoxCGStocks", "checkBoxCGNews", "buttonCGShowBanner" };
			// An empty caption list means no error box appeared.
			Assert.Empty(Load(f, "broadcast.ml-cgc"));
			Assert.All(boxes, b => Assert.True(Get<Control>(f, b).Enabled, b));
			Load(f, "NoNews.ml-cgc");
			// NoNews.ml-cgc holds only the logo composition, so only the logo box stays enabled.
			Assert.Equal(new[] { true, false, false, false, false }, boxes.Select(b => Get<Control>(f, b).Enabled));

			// The dialog is answered with bad.ml-cgs, whose XML is cut off; the second window,
			// closed unanswered, is the error box.
			var captions = Load(f, "<Browse>", Path.Combine(Dir, "bad.ml-cgs"), null);
			Assert.Equal(2, captions.Count);
			Assert.Equal("AlnoDex CG Demo", captions[1]);
		});
	}

	[Fact]
	public void LogoShowsAndHidesWithTheEntranceTimeSign()
	{
		Run(f =>
		{
			Load(f, "broadcast.ml-cgc");
			Click(f, "checkBoxCGLogo");
			// Load already showed the logo and this click hides it; both lines print 0.5 because
			// the stub prints the absolute entrance time and reads SHOW or HIDE from its sign bit.
			Assert.Contains("logo SHOW params=\"\" entrance 0.5 hold 0 exit 0.5", Log.ToString());
			Assert.Contains("logo HIDE params=\"\" entrance 0.5 hold 0 exit 0.5", Log.ToString());
			string events = Get<TextBox>(f, "textBoxEvents").Text.Replace("\r", "");
			Assert.Contains("OnTransitionDone(comp-logo,SHOW)\n", events);
			Assert.EndsWith("OnTransitionDone(comp-logo,HIDE)\n", events);
		});
	}

	[Fact]
	public void TitleSendsItsTextAndChangeSendsTheNewOne()
	{
		Run(f =>
		{
			Load(f, "broadcast.ml-cgc");
			Click(f, "checkBoxCGTitle");
			Assert.Contains("title SHOW params=\"title::text='Put new title here...'\"", Log.ToString());
			Get<TextBox>(f, "textBoxTitle").Text = "Evening News";
			Click(f, "buttonCGChangeTitle");
			Assert.Contains("title SHOW params=\"title::text='Evening News'\"", Log.ToString());
			Get<TextBox>(f, "textBoxTitle").Text = "";
			Click(f, "buttonCGChangeTitle");
			// An empty text box sends empty params.
			Assert.Contains("title SHOW params=\"\"", Log.ToString());
		});
	}

	[Fact]
	public void StocksAndWeatherShowAndTakeNewSourcesKeepingVisibility()
	{
		Run(f =>
		{
			Load(f, "broadcast.ml-cgc");
			Click(f, "checkBoxCGStocks");
			Assert.Contains("stocks-n-weather SHOW params=\"\"", Log.ToString());
			Click(f, "buttonCGBrowseStocks", Path.Combine(Dir, "stocks.txt"));
			Assert.Contains("stocks-n-weather SHOW params=\"stocks::content='" + Path.Combine(Dir, "stocks.txt") + "'\"", Log.ToString());
			Click(f, "checkBoxCGStocks");
			Click(f, "buttonCGBrowseWeather", Path.Combine(Dir, "weather.txt"));
			// After the second click hid the composition, the new weather source is still sent,
			// with HIDE, so visibility is kept.
			Assert.Contains("stocks-n-weather HIDE params=\"weather::content='" + Path.Combine(Dir, "weather.txt") + "'\"", Log.ToString());
		});
	}

	[Fact]
	public void NewsShowsAndTakesANewSource()
	{
		Run(f =>
		{
			Load(f, "broadcast.ml-cgc");
			Click(f, "checkBoxCGNews");
			Click(f, "buttonCGBrowseNews", Path.Combine(Dir, "news.txt"));
			Assert.Contains("news SHOW params=\"news::content='" + Path.Combine(Dir, "news.txt") + "'\"", Log.ToString());
		});
	}

	[Fact]
	public void BannerSendsTitleAndMarkedUpContentForTheHoldTime()
	{
		Run(f =>
		{
			Load(f, "broadcast.ml-cgc");
			Get<TextBox>(f, "textBoxBannerTitle").Text = "Breaking";
			Get<TextBox>(f, "textBoxBannerContent").Text = "one\r\ntwo\tthree";
			Click(f, "buttonCGShowBanner");
			// The CRLF becomes <br/> and the tab <tab/>; the banner holds 10 s between a 0.5 s
			// entrance and exit.
			Assert.Contains("banner SHOW params=\"banner-title::text='Breaking' banner-content::text='one<br/>two<tab/>three'\" entrance 0.5 hold 10 exit 0.5", Log.ToString());
		});
	}

	[Fact]
	public void ConfigPanelListsTheLoadedItemsAndCompositionsAndOpensAgainAfterClosing()
	{
		Run(f =>
		{
			Load(f, "broadcast.ml-cgc");
			Click(f, "buttonCGConfig");
			FormCG panel = Application.OpenForms.OfType<FormCG>().Single();
			ListBox[] lists = panel.Controls.OfType<ListBox>().ToArray();
			Assert.Contains("banner-content (text)", lists[0].Items.Cast<string>());
			// In control order lists[0] holds the items and lists[1] the compositions;
			// broadcast.ml-cgc gives 7 and 5.
			Assert.Equal(7, lists[0].Items.Count);
			Assert.Equal("logo (comp-logo)", lists[1].Items[0]);
			Assert.Equal(5, lists[1].Items.Count);
			// Close only hides the panel, so the same lists are checked after the next Config
			// click refills them from NoNews.ml-cgc.
			panel.Close();
			Assert.False(panel.Visible);
			Load(f, "NoNews.ml-cgc");
			Click(f, "buttonCGConfig");
			Assert.True(panel.Visible);
			Assert.Equal(new object[] { "logo (L)" }, lists[1].Items.Cast<object>());
		});
	}

	[Fact]
	public void PropertyPageIsShownByTheCG()
	{
		Run(f =>
		{
			Load(f, "broadcast.ml-cgc");
			Assert.Equal(new[] { "CG Property Page" }, Click(f, "buttonCGShowPP"));
		});
	}

	[Fact]
	public void FramesRewriteTheEventLabel()
	{
		Run(f =>
		{
			Pump(200);
			// The label shows the stub's OnFrame time with two decimals and the frame number.
			Assert.Matches(@"^CG Event:  OnFrame - Time:\d*\.\d\d  Number:\d+$", Get<Label>(f, "labelEvents").Text);
		});
	}
}
