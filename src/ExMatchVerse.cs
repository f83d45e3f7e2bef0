/*
 * Runs a matching quiz: the form shows one verse reference and three verse texts, and the user
 * presses the button beside the text that belongs to the reference. The constructor builds two
 * parallel lists of verse nodes and reference strings, filtered by difficulty, category and
 * period. SetupTextBoxes then picks a target index and random indices for the three boxes and puts
 * the target's text into one of them. The click handlers compare the chosen box's index with the
 * target index. A right pick flashes the label and starts a new round; a wrong pick flashes it red
 * and keeps the round.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Threading;

namespace SharpSwordPC
{
	public class ExMatchVerse : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Label lbAnswer;
		private System.Windows.Forms.TextBox tb1, tb2, tb3;
		private System.Windows.Forms.Button btn1, btn2, btn3;
		private System.Windows.Forms.TextBox tbReference;

		XmlDocument versesDoc;
		XmlNode node;

		/// <summary>
		/// Filled together in InitArrayLists, so index i names the same verse in verses and in
		/// references.
		/// </summary>
		ArrayList verses;
		Random rand;
		ArrayList futureCats;
		ArrayList references;

		Bible bible;

		/// <summary>
		/// Index of the target verse in those lists, or -1 when there is nothing to ask.
		/// </summary>
		int refNum;
		int tb1Ref, tb2Ref, tb3Ref;

		/// <summary>
		/// Indices drawn in the current round, so GetRandomVerse can avoid repeats.
		/// </summary>
		ArrayList usedRefs;

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.lbAnswer = new System.Windows.Forms.Label();
			this.tb1 = new System.Windows.Forms.TextBox();
			this.tb2 = new System.Windows.Forms.TextBox();
			this.tb3 = new System.Windows.Forms.TextBox();
			this.btn1 = new System.Windows.Forms.Button();
			this.btn2 = new System.Windows.Forms.Button();
			this.btn3 = new System.Windows.Forms.Button();
			this.tbReference = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lbAnswer
			// 
			this.lbAnswer.BackColor = System.Drawing.Color.Red;
			this.lbAnswer.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.lbAnswer.Location = new System.Drawing.Point(4, 31);
			this.lbAnswer.Name = "lbAnswer";
			this.lbAnswer.Size = new System.Drawing.Size(57, 13);
			this.lbAnswer.Visible = false;
			// 
			// tb1
			// 
			this.tb1.Location = new System.Drawing.Point(4, 48);
			this.tb1.Multiline = true;
			this.tb1.Name = "tb1";
			this.tb1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tb1.Size = new System.Drawing.Size(205, 67);
			this.tb1.TabIndex = 5;
			// 
			// tb2
			// 
			this.tb2.Location = new System.Drawing.Point(4, 121);
			this.tb2.Multiline = true;
			this.tb2.Name = "tb2";
			this.tb2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tb2.Size = new System.Drawing.Size(205, 67);
			this.tb2.TabIndex = 6;
			// 
			// tb3
			// 
			this.tb3.Location = new System.Drawing.Point(4, 194);
			this.tb3.Multiline = true;
			this.tb3.Name = "tb3";
			this.tb3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tb3.Size = new System.Drawing.Size(205, 67);
			this.tb3.TabIndex = 7;
			// 
			// btn1
			// 
			this.btn1.Location = new System.Drawing.Point(215, 71);
			this.btn1.Name = "btn1";
			this.btn1.Size = new System.Drawing.Size(21, 20);
			this.btn1.TabIndex = 8;
			this.btn1.Click += new System.EventHandler(this.btn1_Click);
			// 
			// btn2
			// 
			this.btn2.Location = new System.Drawing.Point(215, 144);
			this.btn2.Name = "btn2";
			this.btn2.Size = new System.Drawing.Size(21, 20);
			this.btn2.TabIndex = 9;
			this.btn2.Click += new System.EventHandler(this.btn2_Click);
			// 
			// btn3
			// 
			this.btn3.Location = new System.Drawing.Point(215, 217);
			this.btn3.Name = "btn3";
			this.btn3.Size = new System.Drawing.Size(21, 20);
			this.btn3.TabIndex = 10;
			this.btn3.Click += new System.EventHandler(this.btn3_Click);
			// 
			// tbReference
			// 
			this.tbReference.Location = new System.Drawing.Point(4, 6);
			this.tbReference.Name = "tbReference";
			this.tbReference.Size = new System.Drawing.Size(205, 21);
			this.tbReference.TabIndex = 11;
			// 
			// ExMatchVerse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.tbReference);
			this.Controls.Add(this.btn3);
			this.Controls.Add(this.btn2);
			this.Controls.Add(this.btn1);
			this.Controls.Add(this.tb3);
			this.Controls.Add(this.tb2);
			this.Controls.Add(this.tb1);
			this.Controls.Add(this.lbAnswer);
			this.Menu = this.mainMenu1;
			this.Name = "ExMatchVerse";
			this.Text = "Find Reference's Verse";
			this.ResumeLayout(false);
		}
		#endregion

		public ExMatchVerse(XmlDocument aDoc, int difficulty, ComboBox cmbCategory, ComboBox cmbPeriod)
		{
			InitializeComponent();

			// Must follow InitializeComponent, because it sets colours on the controls created
			// there.
			SetColors();

			usedRefs = new ArrayList();
			Settings.config["split"] = false;
			bible = new Bible(Settings.GetString("biblePath"));

			rand = new Random();
			versesDoc = aDoc;

			futureCats = Utils.GetCategoryList(versesDoc, true);

			// Must run before SetupTextBoxes, which reads the lists built here.
			InitArrayLists(difficulty, cmbCategory, cmbPeriod);
			SetupTextBoxes();
		}

		private void SetupTextBoxes()
		{
			this.usedRefs.Clear();
			string r1 = "";
			string r2 = "";
			string r3 = "";

			// With no verse to ask for, the boxes stay empty and no pick is right.
			this.refNum = -1;
			if (this.references.Count == 0) return;
			refNum = this.GetRandomVerse();
			this.usedRefs.Add(this.refNum);

			// The shown reference comes from the first Verse in the document with that reference.
			// XPathLiteral quotes it so an apostrophe cannot end the literal early.
			node = versesDoc.SelectSingleNode("//Verse[@reference=" + XPathLiteral(references[this.refNum].ToString()) + "]");
			tbReference.Text = node.Attributes["reference"].Value;

			tb1Ref = GetRandomVerse();
			r1 = GetVerseCaption(tb1Ref);
			this.usedRefs.Add(tb1Ref);

			tb2Ref = GetRandomVerse();
			r2 = GetVerseCaption(tb2Ref);
			this.usedRefs.Add(tb2Ref);

			tb3Ref = GetRandomVerse();
			r3 = GetVerseCaption(tb3Ref);
			this.usedRefs.Add(tb3Ref);

			// Gives 0, 1 or 2. That box's random pick is replaced by the target, so the target is
			// shown exactly once.
			int tbNum = rand.Next(0,3);

			switch (tbNum) 
			{
				case 0:
					r1 = GetVerseCaption(refNum);
					tb1Ref = refNum;
					break;
				case 1:
					r2 = GetVerseCaption(refNum);
					tb2Ref = refNum;
					break;
				case 2:
					r3 = GetVerseCaption(refNum);
					tb3Ref = refNum;
					break;
			}
			tb1.Text = r1;
			tb2.Text = r2;
			tb3.Text = r3;
		}

		private int GetRandomVerse()
		{
			int refNum = rand.Next(0,references.Count);
			// Once every index has been drawn, the loop is skipped and a repeat is returned
			// instead of spinning forever. For example, with three references, the third box may
			// repeat after the target and two picks.
			if (references.Count > this.usedRefs.Count)
			{
				while (usedRefs.Contains(refNum))
				{
					refNum = rand.Next(0, references.Count);
				}
			}
			return refNum;
		}

		private string GetVerseCaption(int verseNum) 
		{
			node = (XmlNode)verses[verseNum];
			string r = node.Attributes["reference"].Value;
			// Skips an optional leading number and the book word, and captures from the chapter
			// on. For example, "1 John 3:16" captures "3:16".
			ArrayList refs = Utils.RegexMatch(r, @"^[0-9 ]*[a-zA-Z]+ +([0-9]+:.+)");
			ArrayList reflist = Utils.ParseReference(refs[1].ToString(), node.Attributes["xmlBook"].Value);
			return bible.GetVerses(ref reflist, false);
		}

		private void InitArrayLists(int difficulty, ComboBox cmbCategory, ComboBox cmbPeriod) 
		{
			verses = new ArrayList();
			references = new ArrayList();

			string query = "";
			string cat = BuildCategoryString(cmbCategory);
			string per = BuildPeriodString(cmbPeriod);
			string searchFuture = "";

			// On EASY, category "Psalms" with period index 2 gives //Verse[@future='False' and
			// @category='Psalms' and @period='1'].
			switch (difficulty) 
			{
				case (int) Common.DIFFICULTY.EASY:
				{
					// The "and" is added only when a category condition follows it; the period
					// condition brings its own.
					searchFuture = cat.Equals("") ? "@future='False'" : "@future='False' and ";
					query = "//Verse[" + searchFuture + cat + per + "]";
					break;
				}
				case (int) Common.DIFFICULTY.MEDIUM:
				{
					searchFuture = cat.Equals("") ? "@future='False'" : "@future='False' and ";
					query = "//Verse[" + searchFuture + cat + " and @period !='0']";
					break;
				}
				case (int) Common.DIFFICULTY.HARD:
				{
					query = "//Verse[@future='False']";
					break;
				}
				case (int) Common.DIFFICULTY.INSANE:
				{
					query = "//Verse";
					break;
				}
			}

			XmlNodeList nl = versesDoc.SelectNodes(query);

			if (nl != null)
			{
				foreach (XmlNode n in nl) 
				{
					// INSANE ("All the way!") keeps verses from future categories; the other levels
					// drop them.
					if (!futureCats.Contains(n.Attributes["category"].Value) || difficulty == (int) Common.DIFFICULTY.INSANE)
					{
						verses.Add(n);
						references.Add(n.Attributes["reference"].Value);	
					}
				}
			}
		}

		private string BuildCategoryString(ComboBox cmbCategory) 
		{
			string cat = "";

			if (cmbCategory.Items.Count > 0 && cmbCategory.SelectedItem != null)
			{
				cat = cmbCategory.SelectedItem.ToString();
				// "All" still excludes the 'Future' category rather than dropping the filter.
				cat = cat.Equals("All") ? "@category!='Future'" : "@category=" + XPathLiteral(cat);
			} 
			return cat;
		}

		private string BuildPeriodString(ComboBox cmbPeriod) 
		{
			string per = "";

			if (cmbPeriod.Items.Count > 0 && cmbPeriod.SelectedItem != null)
			{	
				// Index 0 means no period filter; otherwise the stored period is the index minus
				// one, so index 3 gives @period='2'.
				per = (cmbPeriod.SelectedIndex - 1).ToString();
				per = cmbPeriod.SelectedIndex == 0 ? "" : " and @period='" + per + "'";
			}	
			return per;
		}

		/// <summary>
		/// XPath 1.0 literals have no escapes, so the value is wrapped in whichever quote it lacks.
		/// When it holds both quotes, it is split at each apostrophe and joined with concat: a'b"c
		/// becomes concat('a',"'",'b"c').
		/// </summary>
		private static string XPathLiteral(string value)
		{
			if (!value.Contains("'"))
				return "'" + value + "'";
			if (!value.Contains("\""))
				return "\"" + value + "\"";
			return "concat('" + value.Replace("'", "',\"'\",'") + "')";
		}

		private void btn1_Click(object sender, System.EventArgs e)
		{
			// A right pick compares equal only when this box holds the target index.
			if (tb1Ref == refNum) 
			{
				SetAnswer(true);
				this.SetupTextBoxes();
			}
			else 
			{
				SetAnswer(false);
			}
		}

		private void btn2_Click(object sender, System.EventArgs e)
		{
			if (tb2Ref == refNum) 
			{
				SetAnswer(true);
				this.SetupTextBoxes();
			}
			else 
			{
				SetAnswer(false);
			}
		}

		private void btn3_Click(object sender, System.EventArgs e)
		{
			if (tb3Ref == refNum) 
			{
				SetAnswer(true);
				this.SetupTextBoxes();
			}
			else 
			{
				SetAnswer(false);
			}
		}

		private void SetAnswer(bool correct) 
		{
			lbAnswer.BackColor = correct ? Color.Green : Color.Red;
			lbAnswer.Visible = true;
			// Lets the label repaint before the thread blocks. A wrong pick stays visible for 350
			// ms; a right one is hidden again at once.
			Application.DoEvents();
			if (!correct) 
			{
				Thread.Sleep(350);
			}
			lbAnswer.Visible = false;
		}

		private void SetColors()
		{
			Color backColor = Utils.GetColor("backColor");
			Color foreColor = Utils.GetColor("foreColor");
			Color btnColor = Utils.GetColor("buttonColor");
			Color btnTextColor = Utils.GetColor("buttonText");
			Color controlColor = Utils.GetColor("controlColor");

			tb1.BackColor = backColor;
			tb2.BackColor = backColor;
			tb3.BackColor = backColor;
			tbReference.BackColor = controlColor;

			tb1.ForeColor = foreColor;
			tb2.ForeColor = foreColor;
			tb3.ForeColor = foreColor;
			tbReference.ForeColor = btnTextColor;

			btn1.BackColor = btnColor;
			btn2.BackColor = btnColor;
			btn3.BackColor = btnColor;

			btn1.ForeColor = btnTextColor;
			btn2.ForeColor = btnTextColor;
			btn3.ForeColor = btnTextColor;

			this.BackColor = Utils.GetColor("facingColor");
		}
	}
}
