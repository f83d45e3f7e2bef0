/*
 * Lets the user pick a category, period, verse, difficulty and one of five exercises, then opens
 * that exercise as a modal dialog. Whenever the category or period combo box selection changes,
 * BuildVerseList rebuilds the verse list by running an XPath query over the shared verse document.
 * Fill in the Blanks and Word Order receive only the node of the verse selected in the list. The
 * other three exercises receive the whole document and the combo boxes themselves, and build their
 * own verse pools from the current selections. The difficulty combo box index is passed on as the
 * difficulty.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using SharpSwordPC;

namespace SharpSwordPC
{
	/// <summary>
	/// Summary description for ExcerciseList.
	/// </summary>
	public class ExcerciseList : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.ComboBox cmbCategory;
		private System.Windows.Forms.ListBox lbVerses;
		private System.Windows.Forms.Button btnBegin;
		private System.Windows.Forms.ListBox lbExcercises;
		private System.Windows.Forms.ComboBox cmbDifficulty;
		private System.Windows.Forms.ComboBox cmbPeriod;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Public field. Its Checked state is passed to Fill in the Blanks and Word Order.
		/// </summary>
		public System.Windows.Forms.CheckBox cbSpaces;

		private XmlDocument versesDoc;
		/// <summary>
		/// Each entry indexes periodNames, so the period combo shows periodNames[periods[i]] at
		/// position i + 1.
		/// </summary>
		private int[] periods;
		private string[] periodNames;


		/// <summary>
		/// versesDoc is assigned before InitPeriodCmb because setting a combo's SelectedIndex
		/// raises SelectedIndexChanged, which calls BuildVerseList and queries the document. At
		/// that point cmbCategory has no items, so the category adds nothing to that first query.
		/// When periodDefault is set, the last step selects the first real period, which rebuilds
		/// the list once more.
		/// </summary>
		public ExcerciseList(XmlDocument aDoc)
		{
			InitializeComponent();

			//set colors
			SetColors();

			//init document of verses
			versesDoc = aDoc;

			//init period array (periods) and periodNames (array of period names)
			periods = Settings.GetIntArray("periods");
			periodNames = Settings.GetStringArray("periodNames");

			//difficulty
			cmbDifficulty.SelectedIndex = 0;

			//init period combo box
			InitPeriodCmb();

			//init category combo box
			InitCategoryCmbs();

			//build verse list box
			BuildVerseList();

			//select first location in excercise list
			lbExcercises.SelectedIndex = 0;

			//select default period
			if (Settings.GetBool("periodDefault"))
				cmbPeriod.SelectedIndex = 1;
		}

		private void InitCategoryCmbs()
		{
			//get category list
			cmbCategory.Items.Clear();
			Utils.InitCmbCategory(versesDoc, ref cmbCategory, true);			
		}

		private void InitPeriodCmb()
		{
			cmbPeriod.Items.Clear();
			// Position 0 is always "All". BuildPeriodString relies on this to turn position n into
			// @period='n-1'.
			cmbPeriod.Items.Insert(0, "All");
			foreach (int num in periods)
			{
				cmbPeriod.Items.Add(periodNames[num]);
			}
			// Raises cmbPeriod_SelectedIndexChanged, which rebuilds the verse list.
			cmbPeriod.SelectedIndex = 0;
		}

		private void BuildVerseList()
		{
			ArrayList futureCats = Utils.GetCategoryList(versesDoc, true);

			lbVerses.Items.Clear();
			string catStr = BuildCategoryString();
			string periodStr = BuildPeriodString();
			// With no category, the period part supplies its own " and", so period index 2 gives
			// //Verse[@future='False' and @period='1'].
			string xpath = catStr.Equals("") ? 
				"//Verse[@future='False'" + periodStr + "]" : "//Verse[@future='False' and " + catStr + periodStr + "]";

			XmlNodeList vList = versesDoc.SelectNodes(xpath);
			if (vList != null)
			{
				foreach (XmlNode node in vList)
				{
					// Verses in categories returned by Utils.GetCategoryList(versesDoc, true) are
					// never listed, even when they match the query.
					if (futureCats.Contains(node.Attributes["category"].Value))
						continue;
					lbVerses.Items.Add(node.Attributes["reference"].Value);
				}
				
				//select first choice
				if (lbVerses.Items.Count > 0)
					lbVerses.SelectedIndex = 0;
			}
		}

		private string BuildPeriodString()
		{
			string periodString = "";
			if (cmbPeriod.Items.Count > 0 && cmbPeriod.SelectedItem != null)
			{
				//index 0 of cmbPeriod is always 'All', so subtract one from it, since
				//we want to start our search from 0
				periodString = (cmbPeriod.SelectedIndex - 1).ToString();
				// For example, SelectedIndex 2 gives " and @period='1'", while index 0 (All) gives
				// no filter.
				periodString = (cmbPeriod.SelectedIndex == 0) ? "" : " and @period='" + periodString + "'";
			}
			return periodString;
		}

		private string BuildCategoryString()
		{
			string catString = "";
			if ((cmbCategory.Items.Count > 0) && cmbCategory.SelectedItem != null)
			{
				catString = cmbCategory.SelectedItem.ToString();
				catString = (catString.Equals("All")) ? "@category!='Future'" : "@category=" + global::SharpSwordPC.Move.XPathLiteral(catString);
			}
			return catString;
		}

		private void cmbCategory_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			BuildVerseList();
		}

		private void btnBegin_Click(object sender, System.EventArgs e)
		{			
			//fail if no verse is selected.
			if (lbVerses.Items.Count == 0) return;

			//get selected node
			XmlNode verseNode = GetSelectedReferenceNode();

			// The cases match the item strings added to lbExcercises in InitializeComponent, and
			// an unmatched name opens nothing. The constructor selects the first exercise, so
			// SelectedItem is set.
			switch (lbExcercises.SelectedItem.ToString())
			{
				case "Fill in the Blanks":
					// Receives the single selected verse node and the Spaces setting. Its
					// reference label is filled in after construction.
					ExFirstLetter fill = new ExFirstLetter(verseNode, cmbDifficulty.SelectedIndex, cbSpaces.Checked);
					fill.lbReference.Text = lbVerses.SelectedItem.ToString();
					fill.ShowDialog();
					// Dispose runs only after ShowDialog returns, when the dialog has been closed.
					fill.Dispose();
					break;

				case "Find Verse's Reference":
					// Receives the combo boxes rather than their values and reads their current
					// selection to build its own pool.
					ExMatchReference reference = new ExMatchReference(versesDoc, cmbDifficulty.SelectedIndex, cmbCategory, cmbPeriod);
					reference.ShowDialog();
					reference.Dispose();
					break;

				case "Find Reference's Verse":
					ExMatchVerse verse = new ExMatchVerse(versesDoc, cmbDifficulty.SelectedIndex, cmbCategory, cmbPeriod);
					verse.ShowDialog();
					verse.Dispose();
					break;

				case "Learn Reference":
					ExLearnReference learn = new ExLearnReference(versesDoc, cmbDifficulty.SelectedIndex, cmbCategory, cmbPeriod);
					learn.ShowDialog();
					learn.Dispose();
					break;

				case "Word Order":
					ExWordOrder word = new ExWordOrder(verseNode, cmbDifficulty.SelectedIndex, cbSpaces.Checked);
					word.lbReference.Text = lbVerses.SelectedItem.ToString();
					word.ShowDialog();
					word.Dispose();
					break;

				default:
					break;
			}
		}

		private XmlNode GetSelectedReferenceNode()
		{
			if (lbVerses.Items.Count == 0) return null;

			string reference = lbVerses.SelectedItem.ToString();
			// Looks up the reference text shown in lbVerses. SelectSingleNode returns the first
			// non-future verse with that reference, or null if none matches.
			XmlNode node = versesDoc.SelectSingleNode("//Verse[@future='False' and @reference='" 
												+ reference + "']");
			return node;
		}

		private void cmbPeriod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			BuildVerseList();
		}

		/// <summary>
		/// Colours come from Utils.GetColor by key. The combo and list boxes share controlColor for
		/// their background and buttonText for their text.
		/// </summary>
		private void SetColors()
		{
			Color buttonColor = Utils.GetColor("buttonColor");
			Color buttonText = Utils.GetColor("buttonText");
			Color controlColor = Utils.GetColor("controlColor");

			cmbCategory.BackColor = controlColor;
			cmbPeriod.BackColor = controlColor;
			cmbDifficulty.BackColor = controlColor;

			cmbCategory.ForeColor = buttonText;
			cmbPeriod.ForeColor = buttonText;
			cmbDifficulty.ForeColor = buttonText;

			lbExcercises.BackColor = controlColor;
			lbVerses.BackColor = controlColor;

			lbExcercises.ForeColor = buttonText;
			lbVerses.ForeColor = buttonText;

			btnBegin.BackColor = buttonColor;
			btnBegin.ForeColor = buttonText;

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
			this.cmbCategory = new System.Windows.Forms.ComboBox();
			this.lbVerses = new System.Windows.Forms.ListBox();
			this.btnBegin = new System.Windows.Forms.Button();
			this.lbExcercises = new System.Windows.Forms.ListBox();
			this.cmbDifficulty = new System.Windows.Forms.ComboBox();
			this.cmbPeriod = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cbSpaces = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// cmbCategory
			// 
			this.cmbCategory.Location = new System.Drawing.Point(66, 2);
			this.cmbCategory.Name = "cmbCategory";
			this.cmbCategory.Size = new System.Drawing.Size(171, 22);
			this.cmbCategory.TabIndex = 0;
			this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
			// 
			// lbVerses
			// 
			this.lbVerses.Location = new System.Drawing.Point(3, 55);
			this.lbVerses.Name = "lbVerses";
			this.lbVerses.Size = new System.Drawing.Size(234, 114);
			this.lbVerses.TabIndex = 1;
			// 
			// btnBegin
			// 
			this.btnBegin.Location = new System.Drawing.Point(3, 239);
			this.btnBegin.Name = "btnBegin";
			this.btnBegin.Size = new System.Drawing.Size(60, 24);
			this.btnBegin.TabIndex = 3;
			this.btnBegin.Text = "Begin";
			this.btnBegin.Click += new System.EventHandler(this.btnBegin_Click);
			// 
			// lbExcercises
			// 
			this.lbExcercises.Items.Add("Fill in the Blanks");
			this.lbExcercises.Items.Add("Word Order");
			this.lbExcercises.Items.Add("Find Reference's Verse");
			this.lbExcercises.Items.Add("Find Verse's Reference");
			this.lbExcercises.Items.Add("Learn Reference");
			this.lbExcercises.Location = new System.Drawing.Point(3, 175);
			this.lbExcercises.Name = "lbExcercises";
			this.lbExcercises.Size = new System.Drawing.Size(234, 58);
			this.lbExcercises.TabIndex = 5;
			// 
			// cmbDifficulty
			// 
			this.cmbDifficulty.Items.Add("Easy");
			this.cmbDifficulty.Items.Add("Medium");
			this.cmbDifficulty.Items.Add("Hard");
			this.cmbDifficulty.Items.Add("All the way!");
			this.cmbDifficulty.Location = new System.Drawing.Point(70, 241);
			this.cmbDifficulty.Name = "cmbDifficulty";
			this.cmbDifficulty.Size = new System.Drawing.Size(90, 22);
			this.cmbDifficulty.TabIndex = 6;
			// 
			// cmbPeriod
			// 
			this.cmbPeriod.Location = new System.Drawing.Point(66, 29);
			this.cmbPeriod.Name = "cmbPeriod";
			this.cmbPeriod.Size = new System.Drawing.Size(171, 22);
			this.cmbPeriod.TabIndex = 7;
			this.cmbPeriod.SelectedIndexChanged += new System.EventHandler(this.cmbPeriod_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 20);
			this.label1.Text = "Category:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(4, 30);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 20);
			this.label2.Text = "Period:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbSpaces
			// 
			this.cbSpaces.Location = new System.Drawing.Point(166, 242);
			this.cbSpaces.Name = "cbSpaces";
			this.cbSpaces.Size = new System.Drawing.Size(68, 20);
			this.cbSpaces.TabIndex = 8;
			this.cbSpaces.Text = "Spaces";
			// 
			// ExcerciseList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.cbSpaces);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbPeriod);
			this.Controls.Add(this.cmbDifficulty);
			this.Controls.Add(this.lbExcercises);
			this.Controls.Add(this.btnBegin);
			this.Controls.Add(this.lbVerses);
			this.Controls.Add(this.cmbCategory);
			this.Menu = this.mainMenu1;
			this.Name = "ExcerciseList";
			this.Text = "Exercise List";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
