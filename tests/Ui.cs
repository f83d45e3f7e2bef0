using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using SharpSwordPC;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program as Main does and reaches into its forms: the tests share one
/// preferences file and one verses file beside the exe, so they run one at a time.
/// </summary>
static class Ui
{
	public static string Dir = Path.GetDirectoryName(typeof(Program).Assembly.Location) + "/";

	/// <summary>Loads the preferences and verses, from the defaults when fresh.</summary>
	public static XmlDocument Start(bool fresh = true)
	{
		if (fresh)
		{
			File.Delete(Dir + "SharpSwordConfig.xml");
			File.Delete(Dir + "SharpSwordVerses.xml");
		}
		Assert.True(Program.LoadConfig());
		return Program.LoadVerses();
	}

	/// <summary>Adds verses ("John 3:16") through the main window's Add.</summary>
	public static void Add(XmlDocument doc, string category, params string[] references)
	{
		MainWin main = new MainWin(doc);
		foreach (string r in references)
		{
			int space = r.LastIndexOf(' ');
			Get<ComboBox>(main, "cmbBook").SelectedItem = r.Substring(0, space);
			Get<TextBox>(main, "tbReference").Text = r.Substring(space + 1);
			Get<ComboBox>(main, "cmbAddCategory").SelectedItem = category;
			Click(main, "btnAdd_Click");
		}
	}

	/// <summary>A list's or panel's items as "a,b,c".</summary>
	public static string Join(System.Collections.IEnumerable items)
	{
		string s = "";
		foreach (object o in items)
			s += (s == "" ? "" : ",") + (o is Control ? ((Control)o).Text : o);
		return s;
	}

	public static T Get<T>(object o, string field)
	{
		return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
	}

	/// <summary>Calls an event handler such as "btnAdd_Click".</summary>
	public static void Click(object o, string handler, object sender = null)
	{
		o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { sender, EventArgs.Empty });
	}

	/// <summary>Presses a message box's button by its text, such as "Yes".</summary>
	public static void Answer(Form box, string button)
	{
		foreach (Control c in box.Controls)
			if (c is Button && c.Text.Replace("&", "") == button)
				((Button)c).PerformClick();
	}

	/// <summary>
	/// Runs act on the newest window shown modally (a message box too) and then closes it, from a
	/// timer that ticks in that window's message loop.
	/// </summary>
	public static void WhenShown(Action<Form> act)
	{
		Timer timer = new Timer();
		timer.Interval = 100;
		timer.Tick += delegate
		{
			Form shown = null;
			foreach (Form f in Application.OpenForms)
				if (f.Modal)
					shown = f;
			if (shown == null)
				return;
			timer.Stop();
			timer.Dispose();
			act(shown);
			shown.Close();
		};
		timer.Start();
	}
}
