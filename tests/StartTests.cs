/*
 * Tests startup and the main windows. Ui.Start writes the default preferences and an empty verses
 * file. A config that lacks a section raises a dialog whose replace button brings back the
 * defaults. The review button lists verses by category and period, Bible reads a verse from the
 * book files, and About shows its text and picture.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using SharpSwordPC;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartMakesPreferencesAndVersesFromTheDefaults()
	{
		XmlDocument doc = Ui.Start();
		Assert.True(File.Exists(Ui.Dir + "SharpSwordConfig.xml"));
		// periods[0] is an index into periodNames.
		Assert.Equal("New", Settings.GetStringArray("periodNames")[Settings.GetIntArray("periods")[0]]);
		Assert.Equal("1John", Settings.GetHashtable("bookCrossRef")["1 John"]);
		Assert.False(Settings.GetBool("useColors"));
		// The defaults hold exactly one category that is the default and not future.
		Assert.Equal(1, doc.SelectNodes("//Categories/Category[@default='True' and @future='False']").Count);
		Assert.Empty(doc.SelectNodes("//Verse"));
		Assert.True(File.Exists(Ui.Dir + "SharpSwordVerses.xml"));
	}

	[Fact]
	public void FileLackingASectionIsReplacedByTheDefaults()
	{
		Ui.Start();
		XmlDocument prefs = new XmlDocument();
		prefs.Load(Ui.Dir + "SharpSwordConfig.xml");
		XmlNode qwerty = prefs.SelectSingleNode("/Settings/Qwerty");
		qwerty.ParentNode.RemoveChild(qwerty);
		// FirstWord is set to True so the test can show that replacing drops this edit as well.
		prefs.SelectSingleNode("/Settings/FirstWord").InnerText = "True";
		prefs.Save(Ui.Dir + "SharpSwordConfig.xml");

		// Clicks replace in the dialog that LoadConfig shows for the incomplete file.
		Ui.WhenShown(f => Ui.Click(f, "btnReplace_Click"));
		Assert.True(Program.LoadConfig());
		Assert.False(Settings.GetBool("qwerty"));
		Assert.False(Settings.GetBool("firstWord"));
	}

	[Fact]
	public void ReviewButtonListsTheDueVersesOfTheChosenCategory()
	{
		XmlDocument doc = Ui.Start();
		// Romans 8:28 is in another category and John 1:1 is in period 1, so only John 3:16 should
		// be listed for btnPeriod0.
		doc.DocumentElement.InnerXml += "<Verse reference='John 3:16' xmlBook='John' category='General' period='0' date='20000101' future='False' includeNum='False'>For God</Verse>"
			+ "<Verse reference='Romans 8:28' xmlBook='Romans' category='Other' period='0' date='20000101' future='False' includeNum='False'>And we know</Verse>"
			+ "<Verse reference='John 1:1' xmlBook='John' category='General' period='1' date='20000101' future='False' includeNum='False'>In the beginning</Verse>";
		MainWin main = new MainWin(doc);
		string shown = null;
		Ui.WhenShown(f => shown = Ui.Join(Ui.Get<Panel>(f, "pVerses").Controls));
		// The period button is passed as the sender, so the handler can tell which period was
		// chosen.
		Ui.Click(main, "btnPeriod_Click", Ui.Get<Button>(main, "btnPeriod0"));
		Assert.Equal("John 3:16", shown);
	}

	[Fact]
	public void GetVersesReadsJohn316FromTheBookFiles()
	{
		Ui.Start();
		System.Collections.ArrayList verses = Utils.ParseReference("3:16", "John");
		string text = new Bible(Settings.GetString("biblePath")).GetVerses(ref verses);
		Assert.Equal("For God so loved the world, that he gave his only begotten Son, that whosoever believeth in him should not perish, but have everlasting life.\r\n", text);
	}

	[Fact]
	public void AboutShowsItsTextAndPicture()
	{
		Ui.Start();
		About about = new About();
		Assert.StartsWith("SharpSword 0.92", Ui.Get<TextBox>(about, "tbAbout").Text);
		// The About picture is expected to be 70 by 70 pixels.
		Assert.Equal(new System.Drawing.Size(70, 70), Ui.Get<PictureBox>(about, "pictureBox1").Image.Size);
	}
}
