/*
 * Checks the Move window, which changes a selected verse's category, period, date, numbering and
 * presence. It also checks the future dialog it opens, which drops chosen verses and categories
 * from the lists. Doc appends a second category, Other, and adds two General verses.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using SharpSwordPC;
using Xunit;

public class ManageVersesTests
{
	static XmlDocument Doc()
	{
		XmlDocument doc = Ui.Start();
		// += keeps the existing categories and adds Other after them.
		doc.SelectSingleNode("//Categories").InnerXml += "<Category name='Other' default='False' future='False'/>";
		Ui.Add(doc, "General", "John 3:16", "John 11:35");
		return doc;
	}

	[Fact]
	public void MoveSetDateNumberAndRemoveTheSelectedVerse()
	{
		XmlDocument doc = Doc();
		XmlElement verse = (XmlElement)doc.SelectSingleNode("//Verse[@reference='John 3:16']");
		Move win = new Move(doc);
		win.lbList.SelectedItem = "John 3:16";

		Ui.Get<ComboBox>(win, "cmbToCat").SelectedItem = "Other";
		Ui.Click(win, "btnMoveCategory_Click");
		Ui.Get<ComboBox>(win, "cmbToPeriod").SelectedIndex = 2;
		Ui.Click(win, "btnMovePeriod_Click");
		// The date is expected to move back by one period from today.
		Ui.Click(win, "btnDate_Click");
		Assert.Equal("Other", verse.GetAttribute("category"));
		Assert.Equal("2", verse.GetAttribute("period"));
		// periods[2] is Weekly, seven days.
		Assert.Equal(DateTime.Today.AddDays(-7).ToString("yyyyMMdd"), verse.GetAttribute("date"));

		// The number button toggles. The first click prefixes the verse number and sets includeNum
		// True; the second click removes the prefix.
		Ui.Click(win, "btnNumber_Click");
		Assert.StartsWith("16 For God", verse.InnerText);
		Assert.Equal("True", verse.GetAttribute("includeNum"));
		Ui.Click(win, "btnNumber_Click");
		Assert.StartsWith("For God", verse.InnerText);

		Ui.WhenShown(box => Ui.Answer(box, "Yes"));
		Ui.Click(win, "btnRemove_Click");
		Assert.Null(doc.SelectSingleNode("//Verse[@reference='John 3:16']"));
		// After removal, the list refreshes to the one remaining verse.
		Assert.Equal("John 11:35", Ui.Join(win.lbList.Items));
	}

	[Fact]
	public void FutureVersesAndCategoriesDropOutOfTheLists()
	{
		XmlDocument doc = Doc();
		Ui.Add(doc, "Other", "Romans 8:28");
		Move win = new Move(doc);
		Ui.WhenShown(f =>
		{
			// John 3:16 is marked as a future verse and Other as a future category. Checked is set
			// before each handler, since the click is simulated and does not toggle the box.
			Ui.Get<ListBox>(f, "lbVerses").SelectedItem = "John 3:16";
			Ui.Get<CheckBox>(f, "cbVerses").Checked = true;
			Ui.Click(f, "cbVerses_Click");
			Ui.Get<ListBox>(f, "lbCategories").SelectedItem = "Other";
			Ui.Get<CheckBox>(f, "cbCategories").Checked = true;
			Ui.Click(f, "cbCategories_Click");
		});
		Ui.Click(win, "btnFuture_Click");
		// Romans 8:28 drops out because its category, Other, is future. John 3:16 drops out as a
		// future verse itself.
		Assert.Equal("John 11:35", Ui.Join(win.lbList.Items));
		Assert.Equal("All,General", Ui.Join(Ui.Get<ComboBox>(win, "cmbCurntCat").Items));
	}
}
