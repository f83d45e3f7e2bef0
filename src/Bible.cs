using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Collections;

namespace SharpSwordPC
{
	/// <summary>
	/// Summary description for Bible.
	/// </summary>
	class Bible
	{
		/// <summary>
		/// This is joined directly to the file name, so it must end with a path separator.
		/// </summary>
		private String biblePath;

		public Bible(String aPath)
		{
			biblePath = aPath;
		}

		public String GetVerses(ref ArrayList verses)
		{
			bool useVerseNum = Settings.GetBool("includeVerseNumber");
			return GetVerses(ref verses, useVerseNum);
		}

		// Return the given verses in one big string.
		public String GetVerses(ref ArrayList verses, bool useVerseNum)
		{
			// Properations for multiple verses.
			ArrayList toAdd = new ArrayList();

			// Missing keys are given defaults here so that the bool casts in GetBool do not fail
			// on null.
			if (Settings.config["split"] == null)
				Settings.config["split"] = false;

			if (Settings.config["renumber"] == null)
					Settings.config["renumber"] = false;

			// A single verse, or split mode, shows verse numbers only if renumbering is on.
			if (verses.Count == 1 || Settings.GetBool("split"))
			{
				if (!Settings.GetBool("renumber"))
					useVerseNum = false;
			}

			bool added = false;
			int ind = useVerseNum ? Settings.GetInt("indentSizeVerse") : Settings.GetInt("indentSizeNoVerse");
			String indent = "";
			if (useVerseNum)
				indent = "".PadLeft(ind, ' ');
			else if (verses.Count == 1)
				indent = Settings.GetBool("indentSingle") ? "".PadLeft(ind, ' ') : "";
			else
				indent = Settings.GetBool("indentMultiple") ? "".PadLeft(ind, ' ') : "";

			StringBuilder output = new StringBuilder();

			// Load the stream if the book.
			XmlDocument bDoc = new XmlDocument();
			// Every verse is read from the book file of the first entry. An empty list throws.
			String bookname = ((Verse)verses[0]).BookFileName;

			using (StreamReader reader = new StreamReader(biblePath + bookname))
			{
				using (MemoryStream ms = new MemoryStream())
				{
					GZip.Decompress(reader.BaseStream, ms);
					ms.Position = 0;
					bDoc.Load(ms);
				}
			}

			// If the first entry is "-", this conversion throws. ParseReference never puts the
			// dash first.
			int lastNum = System.Convert.ToInt16(((Verse)verses[0]).Number);
			String book = ((Verse)verses[0]).Book;
			String chapter = ((Verse)verses[0]).Chapter;

			// Loop through the verses to construct the results string.
			foreach (Verse v in verses)
			{
				if (!v.Number.Equals("-"))
					lastNum = System.Convert.ToInt16(v.Number);

				XmlNode n = bDoc.SelectSingleNode("/div/verse[@id='" + v.XMLReference + "']");
				if (n != null)
				{
						String vNum = useVerseNum ? v.Number + indent : indent;
						v.Text = n.InnerText;
						output.Append(vNum + n.InnerText + "\r\n");
				}
				else if (v.Number.Equals("-"))
				{
					// If verse number is just a dash "-", then loop
					// until there are no more verses
					// and add to the result.
					added = true;
					// Reading continues from the verse after the last numbered one until an id is
					// not found in the book file.
					int incVerseNum = lastNum + 1;
					Verse nextVerse = new Verse(book, chapter, incVerseNum.ToString());
					n = bDoc.SelectSingleNode("/div/verse[@id='" + nextVerse.XMLReference + "']");

					while (n != null)
					{
						toAdd.Add(nextVerse);

						String vNum = useVerseNum ? nextVerse.Number + indent : indent;
						nextVerse.Text = n.InnerText;
						output.Append(vNum + n.InnerText + "\r\n");
						incVerseNum ++;
						nextVerse = new Verse(book, chapter, incVerseNum.ToString());
						n = bDoc.SelectSingleNode("/div/verse[@id='" + nextVerse.XMLReference + "']");
					}
				}
			}

			// This relies on the dash being the last entry. It is removed even when no further
			// verse existed.
			if (added) // If added, remove the "-" entry from verses because we have the actual verse info.
				verses.RemoveAt(verses.Count - 1);

			// Add verses that were in the last verse number
			verses.AddRange(toAdd);


			return output.ToString();
		}
	}
}
