/*
 * Runs the memorisation exercises on verses added to a fresh document and checks what each form
 * shows, counts and colours. Begin goes through the exercise list, so the chosen exercise and
 * difficulty reach the form as they do in use. The checks run in the callback passed to
 * Ui.WhenShown, against the form it receives. Other tests build a form directly and read its
 * private fields and controls. Gaps measures the horizontal spacing of word labels for the layout
 * test.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using SharpSwordPC;
using Xunit;

public class ExercisesTests
{
	/// <summary>Begins an exercise from the exercise list, as the Exercises menu opens it.</summary>
	static void Begin(XmlDocument doc, string exercise, Common.DIFFICULTY difficulty, Action<Form> act)
	{
		ExcerciseList list = new ExcerciseList(doc);
		Ui.Get<ListBox>(list, "lbExcercises").SelectedItem = exercise;
		// The enum's value is used as the index, so the combo's items must follow DIFFICULTY
		// order.
		Ui.Get<ComboBox>(list, "cmbDifficulty").SelectedIndex = (int)difficulty;
		Ui.WhenShown(act);
		Ui.Click(list, "btnBegin_Click");
	}

	[Fact]
	public void FillInTheBlanksCountsAWrongKeyAndRevealsTheRightOnes()
	{
		XmlDocument doc = Ui.Start();
		Ui.Add(doc, "General", "John 11:35");
		string before = null, after = null;
		int errors = 0;
		Begin(doc, "Fill in the Blanks", Common.DIFFICULTY.INSANE, f =>
		{
			before = Ui.Join(Ui.Get<Panel>(f, "pText").Controls);
			// J is the first hidden letter, so pressing W first counts one error. Then J fills
			// Jesus, and W fills wept.
			Ui.Click(f, "letterBtn_Click", Ui.Get<LinkLabel>(f, "letW"));
			Ui.Click(f, "letterBtn_Click", Ui.Get<LinkLabel>(f, "letJ"));
			Ui.WhenShown(box => { }); // the error count, at the end
			Ui.Click(f, "letterBtn_Click", Ui.Get<LinkLabel>(f, "letW"));
			errors = Ui.Get<int>(f, "errorCount");
			after = Ui.Join(Ui.Get<Panel>(f, "pText").Controls);
		});
		// At INSANE every letter is hidden while punctuation stays: Jesus becomes five underscores
		// and wept four, followed by the full stop.
		Assert.Equal("_____,____.", before);
		Assert.Equal(1, errors);
		Assert.Equal("Jesus,wept.", after);
	}

	[Fact]
	public void AWordInBracketsIsAskedForByItsFirstLetter()
	{
		XmlDocument doc = Ui.Start();
		Ui.Add(doc, "General", "1 John 2:23");
		ExFirstLetter f = new ExFirstLetter(doc.SelectSingleNode("//Verse"), (int)Common.DIFFICULTY.INSANE, false);
		Assert.Equal("WdtStshntFbhtatShtFa", Ui.Join(Ui.Get<System.Collections.ArrayList>(f, "letterlist")).Replace(",", ""));
	}

	/// <summary>The gaps between neighbouring labels on one line.</summary>
	static string Gaps(Form f)
	{
		string s = "";
		Control prev = null;
		foreach (Control c in Ui.Get<Panel>(f, "pText").Controls)
		{
			// Only labels sharing a Top are compared, so a wrap to a new row records no gap. For
			// example, Left 52 after Right 50 adds "2,".
			if (prev != null && prev.Top == c.Top)
				s += (c.Left - prev.Right) + ",";
			prev = c;
		}
		return s;
	}

	[Fact]
	public void WordsOnALineStayTwoPixelsApartWhateverTheSpacingSetting()
	{
		XmlDocument doc = Ui.Start();
		Ui.Add(doc, "General", "John 3:16");
		XmlNode verse = doc.SelectSingleNode("//Verse");
		// A negative and a positive textX are both tried. The pattern needs at least one gap and
		// every gap to be exactly 2.
		foreach (int textX in new int[] { -5, 10 })
		{
			Settings.config["textX"] = textX;
			Assert.Matches("^(2,)+$", Gaps(new ExFirstLetter(verse, 0, false)));
			Assert.Matches("^(2,)+$", Gaps(new ExWordOrder(verse, 0, false)));
		}
	}

	[Fact]
	public void ExercisesOpenWithNoCategoryChosenOrNoVerseLeft()
	{
		XmlDocument doc = Ui.Start();
		Ui.Add(doc, "General", "John 11:35");
		ExcerciseList list = new ExcerciseList(doc);
		ComboBox category = Ui.Get<ComboBox>(list, "cmbCategory"), period = Ui.Get<ComboBox>(list, "cmbPeriod");
		// A category typed into the box leaves none selected.
		category.SelectedIndex = -1;
		// Index 1 chooses a period, so only the category is left unselected.
		period.SelectedIndex = 1;
		Assert.Equal("John 11:35", Ui.Join(Ui.Get<ListBox>(list, "lbVerses").Items));
		Assert.Equal("John 11:35", Ui.Get<XmlNode>(new ExMatchReference(doc, 0, category, period), "node").Attributes["reference"].Value);
		Assert.Equal("John 11:35", Ui.Get<TextBox>(new ExMatchVerse(doc, 0, category, period), "tbReference").Text);
		Assert.Single(Ui.Get<System.Collections.ArrayList>(new ExLearnReference(doc, 0, category, period), "verses"));

		// Medium leaves out New verses, so nothing is left to ask.
		Assert.Null(Ui.Get<XmlNode>(new ExMatchReference(doc, 1, category, period), "node"));
		ExMatchVerse verse = new ExMatchVerse(doc, 1, category, period);
		// With no verse to ask, clicking the first answer still marks the answer red rather than
		// throwing.
		Ui.Click(verse, "btn1_Click");
		Assert.Equal(Color.Red, Ui.Get<Label>(verse, "lbAnswer").BackColor);
		ExLearnReference learn = new ExLearnReference(doc, 1, category, period);
		Ui.Click(learn, "btnClose_Click");
		// Closing a learn form that has nothing to show leaves its button reading Begin.
		Assert.Equal("Begin", Ui.Get<Button>(learn, "btnClose").Text);
	}

	[Fact]
	public void WordOrderTakesTheHiddenWordsInReadingOrder()
	{
		XmlDocument doc = Ui.Start();
		Ui.Add(doc, "General", "John 11:35");
		string choices = null, after = null;
		int errors = 0;
		Begin(doc, "Word Order", Common.DIFFICULTY.INSANE, f =>
		{
			ListBox words = Ui.Get<ListBox>(f, "lbWords");
			// The first two choices must be in reading order, Jesus then wept.
			choices = words.Items[0] + "," + words.Items[1];
			// Picking wept before Jesus is one error. Picking Jesus and then wept fills both
			// words.
			words.SelectedItem = "wept";
			words.SelectedItem = "Jesus";
			Ui.WhenShown(box => { });
			words.SelectedItem = "wept";
			errors = Ui.Get<int>(f, "errorCount");
			after = Ui.Join(Ui.Get<Panel>(f, "pText").Controls);
		});
		Assert.Equal("Jesus,wept", choices);
		Assert.Equal(1, errors);
		Assert.Equal("Jesus,wept.", after);
	}

	[Fact]
	public void FindReferencesVerseShowsItsTextAndGreetsOnlyTheRightPick()
	{
		XmlDocument doc = Ui.Start();
		Ui.Add(doc, "General", "John 11:35", "John 3:16", "Romans 8:28");
		Color wrong = Color.Empty, right = Color.Empty;
		string reference = null, text = null;
		Begin(doc, "Find Reference's Verse", Common.DIFFICULTY.EASY, f =>
		{
			// refNum identifies the verse being asked about, and each tbNRef field holds which
			// verse box N shows.
			int refNum = Ui.Get<int>(f, "refNum");
			reference = Ui.Get<TextBox>(f, "tbReference").Text;
			for (int i = 1; i <= 3; i++)
				if (Ui.Get<int>(f, "tb" + i + "Ref") == refNum)
					text = Ui.Get<TextBox>(f, "tb" + i).Text;
			// bad is 1 unless box 1 is the right one, in which case it is 2. good searches 3, then
			// 2, then 1. For example, if tb2Ref matches, bad is 1 and good is 2.
			int bad = Ui.Get<int>(f, "tb1Ref") != refNum ? 1 : 2;
			int good = Ui.Get<int>(f, "tb3Ref") == refNum ? 3 : (Ui.Get<int>(f, "tb2Ref") == refNum ? 2 : 1);
			Ui.Click(f, "btn" + bad + "_Click");
			wrong = Ui.Get<Label>(f, "lbAnswer").BackColor;
			Ui.Click(f, "btn" + good + "_Click");
			right = Ui.Get<Label>(f, "lbAnswer").BackColor;
		});
		// The text in the matching box must equal the stored text of the reference shown.
		Assert.Equal(doc.SelectSingleNode("//Verse[@reference='" + reference + "']").InnerText, text);
		Assert.Equal(Color.Red, wrong);
		Assert.Equal(Color.Green, right);
	}

	[Fact]
	public void FindVersesReferenceMovesOnToAnotherVerseAfterTheRightPick()
	{
		XmlDocument doc = Ui.Start();
		Ui.Add(doc, "General", "John 11:35", "John 3:16");
		string first = null, afterWrong = null, afterRight = null, caption = null;
		Begin(doc, "Find Verse's Reference", Common.DIFFICULTY.EASY, f =>
		{
			first = Ui.Get<XmlNode>(f, "node").Attributes["reference"].Value;
			caption = Ui.Get<TextBox>(f, "tbCaption").Text;
			ListBox refs = Ui.Get<ListBox>(f, "lbReference");
			// The other of the two references is picked as the wrong answer.
			refs.SelectedItem = first == "John 3:16" ? "John 11:35" : "John 3:16";
			afterWrong = Ui.Get<XmlNode>(f, "node").Attributes["reference"].Value;
			refs.SelectedItem = first;
			afterRight = Ui.Get<XmlNode>(f, "node").Attributes["reference"].Value;
		});
		Assert.Equal(doc.SelectSingleNode("//Verse[@reference='" + first + "']").InnerText, caption);
		// A wrong pick keeps the same verse. With only two verses, a right pick must move on to
		// the other one.
		Assert.Equal(first, afterWrong);
		Assert.NotEqual(first, afterRight);
	}

	[Fact]
	public void LearnReferenceShowsAReferenceUntilClosed()
	{
		XmlDocument doc = Ui.Start();
		Ui.Add(doc, "General", "John 11:35");
		string shown = null;
		Begin(doc, "Learn Reference", Common.DIFFICULTY.EASY, f =>
		{
			// The inner callback handles the form opened by the learn form's close button: it
			// reads the shown reference and then closes that form too.
			Ui.WhenShown(g =>
			{
				shown = Ui.Get<TextBox>(g, "tbVerse").Text;
				Ui.Click(g, "btnClose_Click");
			});
			Ui.Click(f, "btnClose_Click");
		});
		// Trim allows for surrounding whitespace in the shown text.
		Assert.Equal("John 11:35", shown.Trim());
	}
}
