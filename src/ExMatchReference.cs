using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Threading;
using SharpSwordPC;

namespace SharpSwordPC
{
	/// <summary>
	/// Summary description for ExMatchReference.
	/// </summary>
	public class ExMatchReference : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.TextBox tbCaption;
		private System.Windows.Forms.ListBox lbReference;
		private System.Windows.Forms.Label lbAnswer;

		private XmlDocument versesDoc;
		private XmlNode node;
		private ArrayList references;
		private Random rand;
		private int lastVerseNum;
		private ArrayList futureCats;
		private ArrayList verseList;

		/// <summary>
		/// Order matters: futureCats must exist before InitReferences reads it, references before
		/// InitVerseList filters them, and verseList before SetupCaption picks from it.
		/// </summary>
		public ExMatchReference(XmlDocument aDoc, int difficulty, ComboBox cmbCategory, ComboBox cmbPeriod)
		{
			InitializeComponent();

			//set colors
			SetColors();

			// The seed comes from the current millisecond, so it is one of only 1000 values (0 to
			// 999).
			rand = new Random(DateTime.Now.Millisecond);

			//init document of verses
			versesDoc = aDoc;

			//init list of future categories
			futureCats = Utils.GetCategoryList(versesDoc, true);

			//init list of references
			InitReferences(difficulty, cmbCategory, cmbPeriod);

			//init verse list
			InitVerseList();

			//setup the first caption and references
			SetupCaption();
		}

		/// <summary>
		/// Refills the reference list, picks a random verse different from the last one, and shows
		/// that verse's Bible text for the user to match.
		/// </summary>
		private void SetupCaption()
		{	
			lbReference.Items.Clear();
			// The blank item at index 0 is the resting selection. Setting SelectedIndex to 0 fires
			// the selection handler, which ignores index 0.
			lbReference.Items.Add("");

			//add references
			for (int i = 0; i < references.Count; i++)
			{
				lbReference.Items.Add(references[i]);
			}
			lbReference.SelectedIndex = 0;

			// With no verse to show, node stays null and picks are ignored.
			if (verseList.Count == 0) return;

			//select a random node from verseList
			int num = rand.Next(0, verseList.Count);

			//show a different verse than the last one
			if (verseList.Count > 1)
			{
				// lastVerseNum starts at 0, so with more than one verse the first pick also skips
				// index 0. The retry only runs when another index exists.
				while (num == lastVerseNum)
				{
					num = rand.Next(0, verseList.Count);
				}
			}
			lastVerseNum = num;

			node = versesDoc.SelectSingleNode("//Verse[@reference='" + 
					verseList[num] + "']");

			//get verse from Bible
			Settings.config["split"] = false;
			Bible bible = new Bible(Settings.GetString("biblePath"));
			string reference = node.Attributes["reference"].Value;
			// The reference must be an optional leading number, a single-word book name, spaces,
			// then chapter:verse. For "1 John 3:16-18", refs[1] is "3:16-18".
			ArrayList refs = Utils.RegexMatch(reference, @"^[0-9 ]*[a-zA-Z]+ +([0-9]+:.+)");
			// The book comes from the xmlBook attribute, not from the parsed reference text.
			ArrayList reflist = Utils.ParseReference(refs[1].ToString(), node.Attributes["xmlBook"].Value);
			tbCaption.Text = bible.GetVerses(ref reflist, false);
		}

		/// <summary>
		/// Keeps only references whose Verse has future='False'. If a reference appears more than
		/// once in references, it is added that many times.
		/// </summary>
		private void InitVerseList()
		{
			verseList = new ArrayList();

			//find what verses should be showed
			foreach (string refr in references)
			{
				XmlNode verseNode = versesDoc.SelectSingleNode(
					"//Verse[@future = 'False' and @reference='" + refr + "']");
				if (verseNode == null) continue;

				verseList.Add(refr);
			}
		}
		
		private void InitReferences(int difficulty, ComboBox cmbCategory, ComboBox cmbPeriod)
		{
			references = new ArrayList();

			//{ 0 = easy, 1 = normal, 2 = hard, 3 = all }
			string xPath = "";

			//build a string of categories
			string catString = BuildCategoryString(cmbCategory);

			//build a string of periods
			string periodString = BuildPeriodString(cmbPeriod);

			//select category depending on level of difficulty
			string add = "";
			switch (difficulty)
			{
				case (int) Common.DIFFICULTY.EASY:
					add = catString.Equals("") ? "@future='False'" : "@future='False' and ";
					xPath = "//Verse[" + add + catString + periodString + "]";
					break;
				case (int) Common.DIFFICULTY.MEDIUM:
					add = catString.Equals("") ? "@future='False'" : "@future='False' and ";
					xPath = "//Verse[" + add + catString + " and @period !='0']";
					break;
				case (int) Common.DIFFICULTY.HARD:
					xPath = "//Verse[@future='False']";
					break;
				case (int) Common.DIFFICULTY.INSANE:
					xPath = "//Verse";
					break;
				default:
					break;
			}
			XmlNodeList verseNodes = versesDoc.SelectNodes(xPath);

			//add references
			if (verseNodes != null)
			{
				foreach (XmlNode verseNode in verseNodes)
				{	
					// Verses in future categories are skipped at every level but INSANE.
					if (futureCats.Contains(verseNode.Attributes["category"].Value) &&
						difficulty != (int) Common.DIFFICULTY.INSANE) continue;

					references.Add(verseNode.Attributes["reference"].Value);
				}
			}
		}

		private string BuildCategoryString(ComboBox cmbCategory)
		{
			string catString = "";
			if (cmbCategory.Items.Count > 0 && cmbCategory.SelectedItem != null)
			{
				catString = cmbCategory.SelectedItem.ToString();
				// "All" becomes "not the Future category" rather than no filter.
				catString = (catString.Equals("All")) ? "@category!='Future'" : "@category=" + global::SharpSwordPC.Move.XPathLiteral(catString);
			}
			return catString;
		}

		private string BuildPeriodString(ComboBox cmbPeriod)
		{
			string periodString = "";
			if (cmbPeriod.Items.Count > 0 && cmbPeriod.SelectedItem != null)
			{
				//index 0 of cmbPeriod is always 'All', so subtract one from it, since
				//we want to start our search from 0
				periodString = (cmbPeriod.SelectedIndex - 1).ToString();
				// Index 0 is "All", so it adds no filter. Index n maps to period n-1, so index 2
				// gives " and @period='1'". The leading " and " lets this follow the category
				// test.
				periodString = (cmbPeriod.SelectedIndex == 0) ? "" : " and @period='" + periodString + "'";
			}
			return periodString;
		}

		private void lbReference_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (node == null) return;
			if (lbReference.SelectedIndex == 0) return;
			string refr = node.Attributes["reference"].Value;
			
			//if reference is correct
			if (refr.Equals(lbReference.SelectedItem.ToString()))
			{
				SetAnswer(true);
				// SetupCaption resets the selection to 0, which re-enters this handler and returns
				// at the index-0 check.
				SetupCaption();
				return;
			}

			SetAnswer(false);
		}

		private void SetAnswer(bool correct)
		{
			lbAnswer.BackColor = (correct) ? Color.Green : Color.Red;
			lbAnswer.Visible = true;
			// Paints the label before it is hidden again. A wrong answer blocks the UI for 350 ms;
			// a correct one only flashes for that paint.
			Application.DoEvents();
			if (!correct)
				Thread.Sleep(350);
			lbAnswer.Visible = false;
		}

		private void SetColors()
		{
			tbCaption.BackColor = Utils.GetColor("backColor");
			tbCaption.ForeColor = Utils.GetColor("foreColor");

			lbReference.BackColor = Utils.GetColor("controlColor");
			lbReference.ForeColor = Utils.GetColor("buttonText");

			this.BackColor = Utils.GetColor("facingColor");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.tbCaption = new System.Windows.Forms.TextBox();
			this.lbReference = new System.Windows.Forms.ListBox();
			this.lbAnswer = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// tbCaption
			// 
			this.tbCaption.Location = new System.Drawing.Point(4, 4);
			this.tbCaption.Multiline = true;
			this.tbCaption.Name = "tbCaption";
			this.tbCaption.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbCaption.Size = new System.Drawing.Size(233, 138);
			this.tbCaption.TabIndex = 0;
			// 
			// lbReference
			// 
			this.lbReference.Location = new System.Drawing.Point(4, 165);
			this.lbReference.Name = "lbReference";
			this.lbReference.Size = new System.Drawing.Size(233, 100);
			this.lbReference.TabIndex = 2;
			this.lbReference.SelectedIndexChanged += new System.EventHandler(this.lbReference_SelectedIndexChanged);
			// 
			// lbAnswer
			// 
			this.lbAnswer.BackColor = System.Drawing.Color.Red;
			this.lbAnswer.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.lbAnswer.Location = new System.Drawing.Point(4, 147);
			this.lbAnswer.Name = "lbAnswer";
			this.lbAnswer.Size = new System.Drawing.Size(57, 13);
			this.lbAnswer.Visible = false;
			// 
			// ExMatchReference
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.lbAnswer);
			this.Controls.Add(this.lbReference);
			this.Controls.Add(this.tbCaption);
			this.Menu = this.mainMenu1;
			this.Name = "ExMatchReference";
			this.Text = "Find Verse\'s Reference";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
