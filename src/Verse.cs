/*
 * A verse reference held as book, chapter and number strings plus optional text. Properties format
 * it for display, as the "book.chapter.number" id matched against verse nodes, and as the book's
 * ".xml.gz" file name; the one-string constructor parses that id back.
 */
using System;

namespace SharpSwordPC
{
	/// <summary>
	/// Summary description for Verse.
	/// </summary>
	class Verse
	{
		private String book;
		private String chapter;
		private String number;
		private String text;

		public Verse()
		{
		}

		public Verse(String aBook, String aChapter, String aNumber)
		{
			book = aBook;
			chapter = aChapter;
			number = aNumber;
		}

		public Verse(String aBook, String aChapter, String aNumber, String aText)
		{
			book = aBook;
			chapter = aChapter;
			number = aNumber;
			text = aText;
		}

		public Verse(String xmlReference)
		{
			// RegexMatch returns the whole match followed by three groups, so "Gen.1.3" gives book
			// Gen, chapter 1, number 3; with no match all fields stay null.
			System.Collections.ArrayList parts = Utils.RegexMatch(xmlReference, @"([^.]+)\.([^.]+)\.([^.]+)");
			if (parts.Count < 1)
				return;

			book = parts[1].ToString();
			chapter = parts[2].ToString();
			number = parts[3].ToString();
		}

		public void SetNumber(int num)
		{
			number = num.ToString();
		}

		public void IncrementNumber()
		{
			// The number must parse as Int16, so a number of "-" throws a FormatException.
			int num = System.Convert.ToInt16(number);
			num++;
			number = num.ToString();
		}

		// Set number and ensure does not go below zero.
		public void DecrementNumber()
		{
			int num = System.Convert.ToInt16(number);
			num--;
			// Clamps at zero, so decrementing 0 leaves 0.
			if (num < 0)
				num = 0;

			number = num.ToString();
		}

		public String Reference
		{
			get
			{
				return book + " " + chapter + ":" + number;
			}
		}

		public String XMLReference
		{
			get
			{
				return book + "." + chapter + "." + number;
			}
		}

		public String Caption
		{
			get
			{
				return number + "  " + text;
			}
		}

		public String Book
		{
			get
			{
				return book;
			}
			set
			{
				book = value;
			}
		}

		public String BookFileName
		{
			get
			{
				return book + ".xml.gz";
			}
		}

		public String Chapter
		{
			get
			{
				return chapter;
			}
			set
			{
				chapter = value;
			}
		}

		public String Number
		{
			get
			{
				return number;
			}
			set
			{
				number = value;
			}
		}

		public String Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}
	}
}
