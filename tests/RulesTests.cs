/*
 * Tests three rules: how references become Verse lists, how Bible text is built with verse numbers
 * and indents, and how ConfigWriter writes XML paths and reads them back. The Bible test sets
 * values in the shared static Settings.config and puts back only renumber.
 */
using System.Collections;
using System.IO;
using SharpSwordPC;
using Xunit;

/// <summary>The rules the jobs rest on: references, Bible text and the preferences file.</summary>
public class RulesTests
{
	/// <summary>
	/// Joins the Number of each verse with commas and adds no trailing separator. An empty list
	/// gives "", and verses 16, 17 and 18 give "16,17,18".
	/// </summary>
	static string Numbers(ArrayList verses)
	{
		string s = "";
		foreach (Verse v in verses)
			s += (s == "" ? "" : ",") + v.Number;
		return s;
	}

	[Fact]
	public void ParseReferenceTakesRangesListsAndAnOpenEnd()
	{
		Assert.Equal("16,17,18", Numbers(Utils.ParseReference("3:16-18", "John")));
		// Duplicates are dropped and the numbers come out sorted, so the list 5, 1-3 and 2 gives
		// 1,2,3,5.
		Assert.Equal("1,2,3,5", Numbers(Utils.ParseReference("1:5,1-3,2", "John")));
		// An open end is kept as a second entry whose Number is "-".
		Assert.Equal("3,-", Numbers(Utils.ParseReference("5:3-", "John")));
		Assert.Equal("John.5.3", ((Verse)Utils.ParseReference("5:3-", "John")[0]).XMLReference);
		// Text with no chapter colon yields an empty list.
		Assert.Empty(Utils.ParseReference("16", "John"));
	}

	[Fact]
	public void GetVersesNumbersIndentsAndReadsToTheEndOfTheChapter()
	{
		Ui.Start();
		Bible bible = new Bible(Settings.GetString("biblePath"));
		Settings.config["indentSizeVerse"] = 2;
		Settings.config["indentSizeNoVerse"] = 3;
		Settings.config["indentMultiple"] = true;

		// The "-" end is resolved by GetVerses through the ref list, which comes back holding only
		// 5 and 6, the last verse of the chapter.
		ArrayList verses = Utils.ParseReference("150:5-", "Psalms");
		string text = bible.GetVerses(ref verses, true);
		Assert.StartsWith("5  Praise him upon the loud cymbals", text);
		Assert.Contains("\r\n6  Let every thing that hath breath praise the LORD. Praise ye the LORD.\r\n", text);
		Assert.Equal("5,6", Numbers(verses));

		verses = Utils.ParseReference("150:5-6", "Psalms");
		// With numbers off, each verse is indented by indentSizeNoVerse, which is 3 spaces.
		Assert.StartsWith("   Praise him upon", bible.GetVerses(ref verses, false));

		// A single verse shows its number only when renumbering.
		verses = Utils.ParseReference("11:35", "John");
		Assert.Equal("Jesus wept.\r\n", bible.GetVerses(ref verses, true));
		Settings.config["renumber"] = true;
		Assert.Equal("35  Jesus wept.\r\n", bible.GetVerses(ref verses, true));
		// The flag is put back because later tests read the same static config.
		Settings.config["renumber"] = false;
	}

	[Fact]
	public void ConfigWriterWritesNewFilesPathsAndValuesAndReadsThemBack()
	{
		string file = Ui.Dir + "writer.xml";
		// Deleting the file first makes the writer start empty, so the first Read fails and leaves
		// value unchanged.
		File.Delete(file);
		ConfigWriter cw = new ConfigWriter();
		cw.UseFilePath(file);
		string value = "unchanged";
		Assert.False(cw.Read("/Settings/A", ref value));

		cw.Write("/Settings/A", "1");
		// A missing path is made below the deepest step that exists, given whole or relative to the
		// document element.
		cw.Write("B/C", "2");
		cw.Write("/Settings/B/E", "4");
		cw.Write("/Settings/A", "3");
		Assert.True(cw.Read("/Settings/A", ref value));
		Assert.Equal("3", value);
		Assert.True(cw.Read("/Settings/B/C", ref value));
		Assert.Equal("2", value);
		Assert.True(cw.Read("/Settings/B/E", ref value));
		Assert.Equal("4", value);
		Assert.False(cw.Read("/Settings/D", ref value));
		// A failed Read keeps the value left by the previous successful one.
		Assert.Equal("4", value);
	}
}
