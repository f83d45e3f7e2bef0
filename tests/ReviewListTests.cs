/*
 * Checks the verse buttons of the review list. It covers which verses are listed for a period and
 * a category filter, and what the context menu items and a button click do to order, period and
 * date. Buttons reads the panel's controls, and Menu fires a context menu item directly.
 */
using System.Windows.Forms;
using System.Xml;
using SharpSwordPC;
using Xunit;

public class ReviewListTests
{
	static string Buttons(ReviewList list)
	{
		return Ui.Join(Ui.Get<Panel>(list, "pVerses").Controls);
	}

	[Fact]
	public void IgnorePeriodListsTheCategorysVersesWhateverTheirDate()
	{
		XmlDocument doc = Ui.Start();
		// With ignorePeriod set, verses dated far in the future are still listed. The filter is
		// written as a clause starting with and, and it keeps only the General verse.
		Settings.config["ignorePeriod"] = true;
		doc.DocumentElement.InnerXml += "<Verse reference='John 3:16' xmlBook='John' category='General' period='0' date='29990101' future='False' includeNum='False'>x</Verse>"
			+ "<Verse reference='John 1:1' xmlBook='John' category='Other' period='0' date='29990101' future='False' includeNum='False'>x</Verse>";
		Assert.Equal("John 3:16", Buttons(new ReviewList(doc, 0, " and @category='General'")));
	}

	/// <summary>Clicks a button's context menu item, as if the menu was opened on it.</summary>
	static void Menu(Button btn, string item)
	{
		// Every private Control-typed instance field of the menu is set to the button. Matching
		// items are then clicked; an unknown item text clicks nothing, and duplicate texts are all
		// clicked.
		foreach (System.Reflection.FieldInfo f in typeof(ContextMenu).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
			if (f.FieldType == typeof(Control))
				f.SetValue(btn.ContextMenu, btn);
		foreach (MenuItem mi in btn.ContextMenu.MenuItems)
			if (mi.Text == item)
				mi.PerformClick();
	}

	[Fact]
	public void OkMoveToTopAndChangePeriod()
	{
		XmlDocument doc = Ui.Start();
		Ui.Add(doc, "General", "John 3:16", "John 11:35", "Romans 8:28");
		ReviewList list = new ReviewList(doc, 0, "");
		Panel pVerses = Ui.Get<Panel>(list, "pVerses");
		// Controls[2] is Romans 8:28, and moving it to the top shifts the other two down.
		Menu((Button)pVerses.Controls[2], "Move To Top");
		Assert.Equal("Romans 8:28,John 3:16,John 11:35", Buttons(list));

		// Controls[2] is now John 11:35. Making it Daily sets period 1, so it leaves this period-0
		// list.
		Menu((Button)pVerses.Controls[2], "Change Period: Daily");
		Assert.Equal("1", doc.SelectSingleNode("//Verse[@reference='John 11:35']/@period").Value);
		Assert.Equal("Romans 8:28,John 3:16", Buttons(list));

		string shown = null;
		Ui.WhenShown(f => { shown = Ui.Get<TextBox>(f, "tbVerse").Text; Ui.Click(f, "btnOK_Click"); });
		// Controls[0] is Romans 8:28. OK sets its date to tomorrow and removes it from the list.
		Ui.Click(list, "btnVerse_Click", pVerses.Controls[0]);
		Assert.StartsWith("And we know that all things", shown);
		Assert.EndsWith("\r\nRomans 8:28", shown);
		Assert.Equal(System.DateTime.Today.AddDays(1).ToString("yyyyMMdd"), doc.SelectSingleNode("//Verse[@reference='Romans 8:28']/@date").Value);
		Assert.Equal("John 3:16", Buttons(list));
	}
}
