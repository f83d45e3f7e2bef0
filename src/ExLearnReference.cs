/*
 * Shows a randomly chosen verse from the shared XML document, switching one large text box between
 * the verse's reference and its text so the user can learn which reference goes with which verse.
 * The constructor builds the pool of verse nodes with an XPath query made from the difficulty,
 * category and period chosen on the calling form. The first press of the button starts a loop
 * inside the click handler that keeps calling ShowNewPair. That loop pumps messages with
 * Application.DoEvents, so a second press re-enters the handler, sets the exit flag and closes the
 * form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Threading;
using SharpSwordPC;

namespace SharpSwordPC
{
	/// <summary>
	/// Summary description for ExLearnReference.
	/// </summary>
	public class ExLearnReference : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button btnClose;
		public System.Windows.Forms.TextBox tbVerse;
		private System.Xml.XmlDocument versesDoc;
		/// <summary>
		/// Verse XmlNodes chosen by InitArrayLists; ShowNewPair picks one of them at random for
		/// each round.
		/// </summary>
		private ArrayList verses;
		private Random rand;
		/// <summary>
		/// Category names from Utils.GetCategoryList(versesDoc, true). Verses in these categories
		/// are left out of the pool at every difficulty except INSANE.
		/// </summary>
		private ArrayList futureCats;
		/// <summary>
		/// Set by the second button press. Both the click loop and ShowNewPair check it between
		/// display steps.
		/// </summary>
		private bool exit;
		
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
			this.tbVerse = new System.Windows.Forms.TextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tbVerse
			// 
			this.tbVerse.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
			this.tbVerse.Location = new System.Drawing.Point(4, 4);
			this.tbVerse.Multiline = true;
			this.tbVerse.Name = "tbVerse";
			this.tbVerse.Size = new System.Drawing.Size(233, 211);
			this.tbVerse.TabIndex = 0;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(3, 221);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(234, 44);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Begin";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// ExLearnReference
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.tbVerse);
			this.Menu = this.mainMenu1;
			this.Name = "ExLearnReference";
			this.Text = "Learn Reference";
			this.ResumeLayout(false);

		}
		#endregion

		public ExLearnReference(XmlDocument aDoc, int difficulty, ComboBox cmbCategory, ComboBox cmbPeriod)
		{
			InitializeComponent();

			exit = false;

			SetColors();

			Settings.config["split"] = false;

			rand = new Random();

			//init document of verses
			versesDoc = aDoc;

			//init list of future categories
			futureCats = Utils.GetCategoryList(versesDoc, true);

			//init arraylist of nodes
			InitArrayLists(difficulty, cmbCategory, cmbPeriod);
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// With no verse to show, Begin does nothing.
			if (verses.Count == 0) return;
			// The first press only relabels the button. A press while the loop is running
			// re-enters here through DoEvents, finds "Close" and stops the loop.
			if (btnClose.Text.Equals("Close"))
				exit = true;
			btnClose.Text = "Close";

			// Runs on the UI thread until exit is set, so clicks are handled only inside the
			// DoEvents calls.
			while (!exit)
			{
				Application.DoEvents();
				ShowNewPair();
			}
			Close();
		}

		private void ShowNewPair()
		{
			// The upper bound of Random.Next is exclusive, so num is a valid index. The pool is
			// not empty here because the click handler returns when it is.
			int num = rand.Next(0, verses.Count);
			string text = ((XmlNode)verses[num]).InnerText;
			// The leading line breaks push the centred reference down into the middle of the box.
			string reference = "\r\n\r\n\r\n" + ((XmlNode)verses[num]).Attributes["reference"].Value;

			// Three rounds of reference then text, 3 seconds each, followed by a 3-second "....."
			// pause, make about 21 seconds per verse. Thread.Sleep blocks the UI, so a press is
			// seen only at the next DoEvents, up to 3 seconds later.
			for (int i = 0; i < 3; i++)
			{
				Application.DoEvents();
				if (exit) break;
				tbVerse.TextAlign = HorizontalAlignment.Center;
				tbVerse.Text = reference;
				Thread.Sleep(3000);

				Application.DoEvents();
				if (exit) break;
				tbVerse.TextAlign = HorizontalAlignment.Left;
				tbVerse.Text = text;
				Thread.Sleep(3000);
			}		

			Application.DoEvents();
			if (exit)  return;
			tbVerse.TextAlign = HorizontalAlignment.Center;
			tbVerse.Text = "\r\n\r\n\r\n.....";
			Thread.Sleep(3000);
		}

		private void InitArrayLists(int difficulty, ComboBox cmbCategory, ComboBox cmbPeriod)
		{
			verses = new ArrayList();

			//{ 0 = easy, 1 = normal, 2 = hard, 3 = all }
			string xpath = "";

			//build a string of category.
			string catString = BuildCategoryString(cmbCategory);

			//build a string of period
			string periodString = BuildPeriodString(cmbPeriod);

			//select verses depending on level of difficulty
			string add = "";
			// EASY filters by category and period. MEDIUM filters by category and any period but
			// '0'. HARD takes every non-future verse, and INSANE takes all verses. With no
			// category, add has no trailing "and", so EASY with period index 2 gives
			// //Verse[@future='False' and @period='1'].
			switch (difficulty)
			{
				case (int) Common.DIFFICULTY.EASY:
					add = catString.Equals("") ? "@future='False'" : "@future='False' and ";
					xpath = "//Verse[" + add + catString + periodString + "]";
					break;
				case (int) Common.DIFFICULTY.MEDIUM:
					add = catString.Equals("") ? "@future='False'" : "@future='False' and ";
					xpath = "//Verse[" + add + catString + " and @period !='0']";
					break;
				case (int) Common.DIFFICULTY.HARD:
					xpath = "//Verse[@future='False']";
					break;
				case (int) Common.DIFFICULTY.INSANE:
					xpath = "//Verse";
					break;
				default:
					break;
			}
			XmlNodeList verseNodes = versesDoc.SelectNodes(xpath);

			//add references
			if (verseNodes != null)
			{
				foreach (XmlNode verseNode in verseNodes)
				{	
					if (futureCats.Contains(verseNode.Attributes["category"].Value) &&
						difficulty != (int) Common.DIFFICULTY.INSANE) continue;

					verses.Add(verseNode);
				}
			}

		}

		private string BuildCategoryString(ComboBox cmbCategory)
		{
			string catString = "";
			if (cmbCategory.Items.Count > 0 && cmbCategory.SelectedItem != null)
			{
				catString = cmbCategory.SelectedItem.ToString();
				// "All" becomes a filter that excludes the Future category. Any other name is
				// wrapped by Move.XPathLiteral before the comparison. The result is empty when
				// nothing is selected.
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
				// For example, SelectedIndex 3 gives " and @period='2'", while index 0 (All) adds
				// no filter.
				periodString = (cmbPeriod.SelectedIndex == 0) ? "" : " and @period='" + periodString + "'";
			}
			return periodString;
		}

		private void SetColors()
		{
			Color backColor = Utils.GetColor("backColor");
			Color foreColor = Utils.GetColor("foreColor");
			Color buttonColor = Utils.GetColor("buttonColor");
			Color buttonText = Utils.GetColor("buttonText");

			tbVerse.BackColor = backColor;
			tbVerse.ForeColor = foreColor;

			btnClose.BackColor = buttonColor;
			btnClose.ForeColor = buttonText;

			this.BackColor = Utils.GetColor("facingColor");
		}
	}
}
