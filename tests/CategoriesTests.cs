/*
 * Drives the Categories window, and the category filters of the review, exercise and Move windows,
 * against documents whose categories and verses are written by hand. Doc rebuilds the root's
 * content, so only the given categories and verses exist. Names reads back the category names in
 * document order. The tests cover removing unused categories, adding one, setting the default,
 * removing a used one, and a name holding an apostrophe.
 */
using System.Windows.Forms;
using System.Xml;
using SharpSwordPC;
using Xunit;

public class CategoriesTests
{
	static XmlDocument Doc(string categories, string verses)
	{
		XmlDocument doc = Ui.Start();
		// Assigning InnerXml discards every child the root already held, so the categories passed
		// in are the only ones.
		doc.DocumentElement.InnerXml = "<Categories>" + categories + "</Categories>" + verses;
		return doc;
	}

	static string Names(XmlDocument doc)
	{
		string s = "";
		foreach (XmlNode n in doc.SelectNodes("//Category/@name"))
			s += n.Value + " ";
		// Each name is followed by a space, and Trim drops the last one; with no categories the
		// result is empty.
		return s.Trim();
	}

	[Fact]
	public void RemoveUnusedKeepsTheSelectedUsedCategory()
	{
		XmlDocument doc = Doc("<Category name='A' default='True' future='False'/><Category name='B' default='False' future='False'/>"
			+ "<Category name='C' default='False' future='False'/><Category name='D' default='False' future='False'/>",
			"<Verse reference='John 3:16' xmlBook='John' category='B' period='0' date='20000101' future='False' includeNum='False'>x</Verse>");
		Categories win = new Categories(ref doc);
		// Index 1 is B, the only category a verse uses. The asserts expect A, the default, and B
		// to stay, while the unused C and D go.
		win.lbCategories.SelectedIndex = 1;
		Ui.Click(win, "btnEmpty_Click");
		Assert.Equal("A B", Names(doc));
		Assert.Equal("A,B", Ui.Join(win.lbCategories.Items));
	}

	[Fact]
	public void ACategoryWithAnApostropheFiltersReviewExercisesAndManageVerses()
	{
		// The name is quoted with double quotes because it holds an apostrophe.
		XmlDocument doc = Doc("<Category name='General' default='True' future='False'/><Category name=\"Paul's\" default='False' future='False'/>", "");
		Ui.Add(doc, "Paul's", "Romans 8:28");
		Ui.Add(doc, "General", "John 3:16");

		MainWin main = new MainWin(doc);
		Ui.Get<ComboBox>(main, "cmbCategory").SelectedItem = "Paul's";
		string review = null;
		Ui.WhenShown(f => review = Ui.Join(Ui.Get<Panel>(f, "pVerses").Controls));
		// Clicking the period-0 button with Paul's chosen must list only Romans 8:28, not the
		// General verse.
		Ui.Click(main, "btnPeriod_Click", Ui.Get<Button>(main, "btnPeriod0"));
		Assert.Equal("Romans 8:28", review);

		ExcerciseList list = new ExcerciseList(doc);
		ComboBox category = Ui.Get<ComboBox>(list, "cmbCategory"), period = Ui.Get<ComboBox>(list, "cmbPeriod");
		category.SelectedItem = "Paul's";
		Assert.Equal("Romans 8:28", Ui.Join(Ui.Get<ListBox>(list, "lbVerses").Items));
		// Both reference exercises, at difficulty 0, must draw only on the Paul's verse.
		ExMatchReference match = new ExMatchReference(doc, 0, category, period);
		Assert.Equal("Romans 8:28", Ui.Get<XmlNode>(match, "node").Attributes["reference"].Value);
		Assert.Single(Ui.Get<System.Collections.ArrayList>(new ExLearnReference(doc, 0, category, period), "verses"));

		Move move = new Move(doc);
		Ui.Get<ComboBox>(move, "cmbCurntCat").SelectedItem = "Paul's";
		Assert.Equal("Romans 8:28", Ui.Join(move.lbList.Items));
	}

	[Fact]
	public void AddSetDefaultAndRemoveAUsedCategoryWithItsVerses()
	{
		XmlDocument doc = Ui.Start();
		Categories win = new Categories(ref doc);
		TextBox tb = Ui.Get<TextBox>(win, "tbCategory");
		// Adding Other twice and then an empty name must leave just General and Other, so
		// duplicates and blanks add nothing.
		foreach (string name in new string[] { "Other", "Other", "" })
		{
			tb.Text = name;
			Ui.Click(win, "btnAdd_Click");
		}
		Assert.Equal("General Other", Names(doc));

		win.lbCategories.SelectedItem = "Other";
		Ui.Get<CheckBox>(win, "cbDefault").Checked = true;
		// Checked is set before the handler runs, since the click is simulated and does not toggle
		// the box.
		Ui.Click(win, "cbDefault_Click");
		Assert.Equal("Other", doc.SelectSingleNode("//Category[@default='True']/@name").Value);

		Ui.Add(doc, "General", "John 3:16");
		win = new Categories(ref doc);
		win.lbCategories.SelectedItem = "General";
		// Yes answers the confirmation, and removing the used General category must also delete
		// its verse, John 3:16.
		Ui.WhenShown(box => Ui.Answer(box, "Yes"));
		Ui.Click(win, "btnRemove_Click");
		Assert.Equal("Other", Names(doc));
		Assert.Empty(doc.SelectNodes("//Verse"));
	}
}
