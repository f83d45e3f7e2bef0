/*
 * Checks that adding a reference in the main window builds exactly one Verse element in the
 * document it was given. The test also checks that element's default attributes and its numbered
 * verse text. A second test checks that an empty reference adds nothing and shows a message box
 * whose text is Error.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using SharpSwordPC;
using Xunit;

public class AddVerseTests
{
	[Fact]
	public void AddMakesAVerseFromTheBibleFiles()
	{
		XmlDocument doc = Ui.Start();
		MainWin main = new MainWin(doc);
		Ui.Get<ComboBox>(main, "cmbBook").SelectedItem = "John";
		Ui.Get<TextBox>(main, "tbReference").Text = "3:16-17";
		Ui.Click(main, "btnAdd_Click");

		// Assert.Single fails on zero or on two or more Verse elements, so a duplicate add would
		// also fail here.
		XmlElement verse = (XmlElement)Assert.Single(doc.SelectNodes("//Verse"));
		Assert.Equal("John 3:16-17", verse.GetAttribute("reference"));
		Assert.Equal("John", verse.GetAttribute("xmlBook"));
		Assert.Equal("General", verse.GetAttribute("category"));
		Assert.Equal("0", verse.GetAttribute("period"));
		Assert.Equal(DateTime.Today.ToString("yyyyMMdd"), verse.GetAttribute("date"));
		Assert.Equal("False", verse.GetAttribute("future"));
		Assert.Equal("True", verse.GetAttribute("includeNum"));
		// With includeNum True, each verse of the range starts with its number, and verse 17
		// follows a CRLF after verse 16.
		Assert.StartsWith("16 For God so loved the world", verse.InnerText);
		Assert.Contains("\r\n17 For God sent not his Son", verse.InnerText);
		Assert.Single(Ui.Start(false).SelectNodes("//Verse"));
	}

	[Fact]
	public void AnEmptyReferenceAddsNothingAndIsReported()
	{
		XmlDocument doc = Ui.Start();
		MainWin main = new MainWin(doc);
		string message = null;
		// The handler records the shown box's Text; if no box appears, message stays null and the
		// next assertion fails.
		Ui.WhenShown(box => message = box.Text);
		Ui.Click(main, "btnAdd_Click");
		Assert.Equal("Error", message);
		Assert.Empty(doc.SelectNodes("//Verse"));
	}
}
