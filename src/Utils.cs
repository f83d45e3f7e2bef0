using System;
using System.Text.RegularExpressions;
using System.Collections;
using System.Windows.Forms;
using System.Xml;

namespace SharpSwordPC
{
	/// <summary>
	/// Static helpers shared by the forms: combo and list filling, colour lookup, XPath filter
	/// fragments and verse-reference parsing.
	/// </summary>
	public class Utils
	{
		//*********************************************************************************
		public static void SetCmbIndex(ref ComboBox list, String setValue)
		{
			// Matching uses Equals on the item objects, so a string setValue only matches string
			// items. An empty list keeps its current selection.
			for(int i=0; i<list.Items.Count; i++)
			{
				if(list.Items[i].Equals(setValue))
				{
					list.SelectedIndex = i;
					return;
				}
			}
			if (list.Items.Count > 0)
				list.SelectedIndex = 0; // Set to first item if there is no match.
		}

		//*********************************************************************************
		public static System.Drawing.Color GetColor(String colorType)
		{
			if (Settings.GetBool("useColors"))
			{
				// There is no separate "controlColor" setting when colours are on. It reads the
				// "buttonColor" value instead.
				colorType = colorType.Equals("controlColor") ? "buttonColor" : colorType;
				return System.Drawing.Color.FromArgb(Settings.GetInt32(colorType));
			}
			else
			{
				switch (colorType)
				{
					case "foreColor":
						return System.Drawing.Color.Black;
					case "backColor":
						return System.Drawing.Color.White;
					case "buttonColor":
						return System.Drawing.SystemColors.Control;
					case "buttonText":
						return System.Drawing.Color.Black;
					case "facingColor":
						return System.Drawing.Color.White;
					case "controlColor":
						return System.Drawing.Color.White;
				}
				// Names not listed above give Color.Empty.
				return System.Drawing.Color.Empty;
			}
		}

		//*********************************************************************************
		public static String BuildCategoryString(XmlDocument versesDoc, ref ComboBox cmbCategory)
		{
			// Build up category string based on what categories are currently available.
			String catString = "";
			if (cmbCategory.Items.Count > 0)
			{
				if (cmbCategory.SelectedItem != null)
				{
					catString = cmbCategory.SelectedItem.ToString();
					// The result is a predicate fragment meant to go after an existing condition
					// inside [...]. "All" means no category filter, so it gives an empty string.
					catString = catString.Equals("All") ? "" : " and @category=" + Move.XPathLiteral(catString);
				}
			}
			return catString;
		}
		
		//*********************************************************************************
		public static String BuildPeriodString(ref ComboBox cmbPeriod)
		{
			// Build up period string based on the selected period.
			String pString = "";
			if (cmbPeriod.Items.Count > 0)
			{
				if (cmbPeriod.SelectedItem != null)
				{
					// Index 0 is the unfiltered entry, so the stored period is the index minus
					// one. For example, index 3 gives " and @period='2'".
					pString = (cmbPeriod.SelectedIndex - 1).ToString();
					pString = cmbPeriod.SelectedIndex == 0 ? "" : @" and @period='" + pString + @"'";
				}
			}
			return pString;
		}
		
		// Returns a collection of all categories.
		// Each category is an XmlNode.
		// Sets defaultNode to the index of the default category.
		public static ArrayList BuildCategoryList(XmlDocument versesDoc, bool all, ref int defaultNode)
		{
			defaultNode = 0;
			ArrayList cats = new ArrayList();
			
			// Select all the categories from verselist. Current ones.
			XmlNodeList nodes = versesDoc == null ? null : versesDoc.SelectNodes("//Category[@future='False']");
			int i = 0;

			// "All" takes slot 0, so the default category's index is shifted by one to match the
			// combo box.
			if (all)
			{
				cats.Add("All");
				i++;
			}

			if (versesDoc != null)
			{
				// Loop through the table and add each category that exists
				foreach (XmlNode node in nodes)
				{
					cats.Add(node.Attributes["name"].Value);
					// If several categories are marked default, the last one wins.
					if (node.Attributes["default"].Value.Equals("True"))
						defaultNode = i;
					i++;
				}
			}
			return cats;
		}

		//*********************************************************************************
		public static ArrayList GetCategoryList(XmlDocument versesDoc, bool future)
		{
			// bool.ToString gives "True" or "False", which matches how the future attribute is
			// stored.
			String xpath = @"//Category[@future='" + future + @"']";
			ArrayList cats = new ArrayList();
			
			// Select all the categories from verselist.
			XmlNodeList nodes = versesDoc.SelectNodes(xpath);
			
			// Loop through the table and add each category that exists
			if (nodes != null)
				foreach (XmlNode node in nodes)
				{
					cats.Add(node.Attributes["name"].Value);
				}
			return cats;
		}

		//*********************************************************************************
		public static void InitCmbCategory(XmlDocument versesDoc, ref ComboBox cmbCategory, bool all)
		{
			int defaultNode = 0;
			cmbCategory.Items.Clear();
			ArrayList cats = Utils.BuildCategoryList(versesDoc, all, ref defaultNode);

			if (cats.Count == 0)
				return;

			foreach (String cat in cats)
				cmbCategory.Items.Add(cat);
			
			cmbCategory.SelectedIndex = defaultNode;
		}

		//*********************************************************************************
		public static void InitLbCategory(XmlDocument versesDoc, ref ListBox lbCategory)
		{
			int defaultNode = 0;
			lbCategory.Items.Clear();
			// No "All" entry is added, and the default index is not used for list boxes.
			ArrayList cats = Utils.BuildCategoryList(versesDoc, false, ref defaultNode);

			if (cats.Count == 0)
				return;

			foreach (String cat in cats)
				lbCategory.Items.Add(cat);
		}

		// Takes something like an input string of "8-10, 12, 15, 22-" and a book name.
		// And returns all the verse reference objects that it represents.

		//*********************************************************************************
		public static ArrayList ParseReference(String input, String book)
		{
			ArrayList ret = new ArrayList();

			// RegexMatch puts the whole match at index 0 and the group at index 1. Only the first
			// "N:" sets the chapter, but every "N:" is removed below.
			ArrayList chapter = RegexMatch(input, @"([0-9]+):");
			if (chapter.Count == 0)
				return ret;

			String chapInt = chapter[1].ToString();
			Regex re = new Regex(@"([0-9]+):");
			input = re.Replace(input, "");

			// Get the verse numbers of form 14-16.
			re = new Regex(@"([0-9]+)-([0-9]+)");
			Match m = re.Match(input);
			String formed = "";

			while (m.Success)
			{

				GroupCollection gc = m.Groups;
				// Convert.ToInt16 limits verse numbers to 32767. Larger numbers throw
				// OverflowException.
				int lPosB = System.Convert.ToInt16(gc[1].Value);
				int lPosE = System.Convert.ToInt16(gc[2].Value);

				for (int i = lPosB; i <= lPosE; i++)
				{
					// For example, "8-10" appends "8,9,10,".
					formed = formed + i + @",";
				}
				
				input = input.Replace(lPosB + "-" + lPosE, "");
				m = m.NextMatch();
			}

			// For "3:8-10, 12, 22-", input is now "8,9,10,,, 12, 22-". The spaces are allowed,
			// because the integer parse accepts surrounding whitespace.
			input = formed + "," + input;

			// We now have 14-16, And have created formed, which is 14,15,16,
			// Get the verse numbers of the form 22-
			re = new Regex(@"([0-9]+)-$");
			Match m2 = re.Match(input);
			if (m2.Success)
			{
				GroupCollection gc = m2.Groups;
				int lPosB = System.Convert.ToInt16(gc[1].Value);
				input = input.Replace(lPosB + "-", lPosB + ",-");
			}


			// Remove double commas caused by empty portions of regex.
			while (input.IndexOf(",,") >= 0)
				input = input.Replace(",,", ",");

			// Get rid of leading and trailing commas.
			input = input.Trim(',');
		
			// If nothing is left after the chapter (for example "3:"), this yields one empty item,
			// and converting it throws FormatException.
			String[] split = input.Split(',');

			// Convert all the numbers back to ints so that they can be sorted.
			ArrayList array = new ArrayList ();
			bool dash = false;
			foreach (String s in split)
			{
				if (s.Equals("-"))
				{
					dash = true;
					break;
				}
				int i = System.Convert.ToInt16(s);
				// Duplicate verses are dropped. The values are stored as ints so that the sort is
				// numeric, not alphabetical.
				if (!array.Contains(i))
					array.Add(i);
			}

			array.Sort();
			// The dash is added after sorting so it is always the last entry. Bible.GetVerses
			// relies on this when it removes it.
			if (dash)
				array.Add("-");

			for (int i = 0; i < array.Count; i ++)
			{
				ret.Add(new Verse(book, chapInt, array[i].ToString()));
			}

			return ret;
		}

		// Puts all occurrences of the specified regular expression into an ArrayList.

		//*********************************************************************************
		public static ArrayList RegexMatch(String input, String regex)
		{
			ArrayList ret = new ArrayList();
			
			Regex r = new Regex(regex);
			// Only the first match is used. No match returns an empty list.
			Match m = r.Match(input);

			if (m.Success)
			{
				foreach (Group g in m.Groups)
				{
					ret.Add(g.Value);
				}
			}

			return ret;
		}

		//*********************************************************************************
		public static void DisplayError(String errMsg)
		{
			MessageBox.Show(errMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}

		//*********************************************************************************
		public static String Array2String(ArrayList aArrayList, bool aQuotes)
		{
			// A null delimiter runs the items together with nothing between them.
			return Array2String(aArrayList, aQuotes, null);
		}

		//*********************************************************************************
		public static String Array2String(ArrayList aArrayList, bool aQuotes, String aDelimiter)
		{
			String ret = "";
			String txt, delim;
			String quote = aQuotes ? "'" : "";

			for (int i = 0; i < aArrayList.Count; i++)
			{
				txt = aArrayList[i].ToString();
				// No delimiter is added after the last item. For example, ["a","b"] with quotes
				// and "," gives "'a','b'".
				delim = i == aArrayList.Count - 1 ? "" : aDelimiter;
				ret = ret + quote + txt + quote + delim;
			}

			return ret;
		}
	}
}
