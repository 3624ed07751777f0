using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using CGDemo;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs Form1 as Main does, shown on a UI thread of its own, with DemoPath pointing at a folder
/// holding the shipped sample and a few test templates; the registry values are restored after.
/// </summary>
public abstract class Ui : IDisposable
{
	const string Key = "HKEY_CURRENT_USER\\Software\\AlnoDex\\MLCharGen";
	static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
	// one folder for every test, as file dialogs open in the last folder used, which must still be there
	protected readonly string Dir = Path.Combine(Path.GetTempPath(), "cgdemo-tests");
	readonly object m_oldPath = Registry.GetValue(Key, "DemoPath", null), m_oldMode = Registry.GetValue(Key, "DemoMode", null);
	protected readonly StringWriter Log = new StringWriter();

	protected Ui()
	{
		if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
		Directory.CreateDirectory(Dir);
		foreach (string f in new[] { "broadcast.ml-cgc", "stocks.txt", "weather.txt", "news.txt" })
			File.Copy(Path.Combine(Repo, "templates", f), Path.Combine(Dir, f));
		File.Copy(Path.Combine(Dir, "broadcast.ml-cgc"), Path.Combine(Dir, "CGDemo.ml-cgc"));
		File.WriteAllText(Path.Combine(Dir, "NoNews.ml-cgc"), "<cg-template><composition name='logo' id='L'><item id='logo' type='image'/></composition></cg-template>");
		File.WriteAllText(Path.Combine(Dir, "bad.ml-cgs"), "<cg-template><composition");
		Registry.SetValue(Key, "DemoPath", Dir);
		Registry.SetValue(Key, "DemoMode", 0);
	}

	public void Dispose()
	{
		using (RegistryKey k = Registry.CurrentUser.CreateSubKey("Software\\AlnoDex\\MLCharGen"))
		{
			if (m_oldPath == null) k.DeleteValue("DemoPath", false); else k.SetValue("DemoPath", m_oldPath);
			if (m_oldMode == null) k.DeleteValue("DemoMode", false); else k.SetValue("DemoMode", m_oldMode);
		}
		Directory.Delete(Dir, true);
	}

	/// <summary>Starts Form1, runs the test on its thread, closes it; the console goes to Log.</summary>
	protected void Run(Action<Form1> test)
	{
		Exception err = null;
		TextWriter _out = Console.Out;
		Thread t = new Thread(() =>
		{
			try
			{
				Console.SetOut(Log);
				using (Form1 f = new Form1())
				{
					Xunit.Assert.Empty(Answer(f.Show)); // no error box at start
					Pump(50);
					try { test(f); }
					finally
					{
						// the config panel only hides when closed, so the forms are disposed for the next test
						foreach (Form x in Application.OpenForms.Cast<Form>().ToArray()) x.Dispose();
					}
				}
			}
			catch (Exception e) { err = e; }
			finally { Console.SetOut(_out); }
		});
		t.SetApartmentState(ApartmentState.STA);
		t.Start();
		t.Join();
		if (err != null) ExceptionDispatchInfo.Capture(err).Throw();
	}

	protected static void Pump(int ms)
	{
		DateTime end = DateTime.Now.AddMilliseconds(ms);
		do { Application.DoEvents(); Thread.Sleep(5); } while (DateTime.Now < end);
	}

	protected static T Get<T>(Form1 f, string field)
	{
		return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
	}

	/// <summary>
	/// Does the action while answering each modal window it opens, in turn: a file name is typed
	/// into a file dialog and opened, null closes the window. Gives the captions of those windows.
	/// </summary>
	protected static List<string> Answer(Action action, params string[] answers)
	{
		List<string> captions = new List<string>();
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
		timer.Tick += delegate
		{
			Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
			if (modal == null) return;
			string answer = captions.Count < answers.Length ? answers[captions.Count] : null;
			captions.Add(modal.Text);
			if (answer == null) { modal.Close(); return; }
			All(modal).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = answer;
			Button open = All(modal).OfType<Button>().First(b => b.Text == "Open");
			modal.BeginInvoke((Action)open.PerformClick); // so that a window it opens is answered too
		};
		timer.Start();
		try { action(); }
		finally { timer.Dispose(); }
		return captions;
	}

	/// <summary>Clicks a control of Form1 as a user would: a button is pressed, a check box toggled.</summary>
	protected static List<string> Click(Form1 f, string control, params string[] answers)
	{
		Control c = Get<Control>(f, control);
		f.Activate();
		c.Focus();
		return Answer(() =>
		{
			if (c is CheckBox) ((CheckBox)c).Checked = !((CheckBox)c).Checked;
			else ((Button)c).PerformClick();
		}, answers);
	}

	/// <summary>Selects a template of the list and presses Load.</summary>
	protected static List<string> Load(Form1 f, string name, params string[] answers)
	{
		Get<ComboBox>(f, "comboBoxCGDemoFile").SelectedItem = name;
		return Click(f, "buttonCGLoad", answers);
	}

	static IEnumerable<Control> All(Control c)
	{
		return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
	}
}
