/*
 * Two Windows Forms dialogs edit an in-memory verse XmlDocument in place. Move lists non-future
 * Verse elements matching category and period filters, leaving out categories that
 * Utils.GetCategoryList reports. It lets the user change a verse's category or period index, reset
 * its date, toggle verse numbers in its text, or delete it. Each edit re-runs BuildVerseList so
 * the list and detail boxes match the document. Future, opened modally from Move on the same
 * document, sets the future flag on single verses and whole categories. Both find verses again by
 * the reference text shown in the list, quoted through Move.XPathLiteral.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

namespace SharpSwordPC
{
    /// <summary>
    /// Move verse to another category or time span
    /// </summary>
    public class Move : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		public System.Windows.Forms.ListBox lbList;

		/// <summary>
		/// The caller's document; every edit here and in the Future dialog changes it in place, and
		/// this form never reloads or saves it.
		/// </summary>
		private XmlDocument versesDoc;
		private System.Windows.Forms.ComboBox cmbCurntCat;
		private System.Windows.Forms.ComboBox cmbToCat;
		private System.Windows.Forms.ComboBox cmbToPeriod;
		private System.Windows.Forms.Button btnMoveCategory;
		private System.Windows.Forms.Button btnMovePeriod;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnDate;
		private System.Windows.Forms.TextBox tbCategory;
		private System.Windows.Forms.TextBox tbCaption;
		private System.Windows.Forms.Button btnNumber;
		private System.Windows.Forms.TextBox tbPeriod;
		private System.Windows.Forms.TextBox tbDate;
		private System.Windows.Forms.ComboBox cmbPeriod;
        private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnFuture;
        /// <summary>
        /// Indexes into periodNames and periodSpans, one per selectable period; position i in
        /// cmbToPeriod and i+1 in cmbPeriod (after "All") line up with periods[i].
        /// </summary>
        private int[] periods;
        /// <summary>
        /// Day counts indexed by the values in periods; btnDate_Click subtracts one of them from
        /// today.
        /// </summary>
        private int[] periodSpans;
        private string[] periodNames;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
			// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.lbList = new System.Windows.Forms.ListBox();
            this.cmbCurntCat = new System.Windows.Forms.ComboBox();
            this.cmbToCat = new System.Windows.Forms.ComboBox();
            this.cmbToPeriod = new System.Windows.Forms.ComboBox();
            this.btnMoveCategory = new System.Windows.Forms.Button();
            this.btnMovePeriod = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnDate = new System.Windows.Forms.Button();
            this.tbCategory = new System.Windows.Forms.TextBox();
            this.tbCaption = new System.Windows.Forms.TextBox();
            this.btnNumber = new System.Windows.Forms.Button();
            this.tbPeriod = new System.Windows.Forms.TextBox();
            this.tbDate = new System.Windows.Forms.TextBox();
            this.cmbPeriod = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnFuture = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbList
            // 
            this.lbList.Location = new System.Drawing.Point(4, 57);
            this.lbList.Name = "lbList";
            this.lbList.Size = new System.Drawing.Size(114, 128);
            this.lbList.TabIndex = 0;
            this.lbList.SelectedIndexChanged += new System.EventHandler(this.lbList_SelectedIndexChanged);
            // 
            // cmbCurntCat
            // 
            this.cmbCurntCat.Location = new System.Drawing.Point(69, 2);
            this.cmbCurntCat.Name = "cmbCurntCat";
            this.cmbCurntCat.Size = new System.Drawing.Size(168, 22);
            this.cmbCurntCat.TabIndex = 1;
            this.cmbCurntCat.SelectedIndexChanged += new System.EventHandler(this.cmbCurntCat_SelectedIndexChanged);
            // 
            // cmbToCat
            // 
            this.cmbToCat.Location = new System.Drawing.Point(69, 189);
            this.cmbToCat.Name = "cmbToCat";
            this.cmbToCat.Size = new System.Drawing.Size(168, 22);
            this.cmbToCat.TabIndex = 2;
            // 
            // cmbToPeriod
            // 
            this.cmbToPeriod.Location = new System.Drawing.Point(69, 215);
            this.cmbToPeriod.Name = "cmbToPeriod";
            this.cmbToPeriod.Size = new System.Drawing.Size(168, 22);
            this.cmbToPeriod.TabIndex = 3;
            // 
            // btnMoveCategory
            // 
            this.btnMoveCategory.Location = new System.Drawing.Point(4, 190);
            this.btnMoveCategory.Name = "btnMoveCategory";
            this.btnMoveCategory.Size = new System.Drawing.Size(44, 22);
            this.btnMoveCategory.TabIndex = 4;
            this.btnMoveCategory.Text = "Move";
            this.btnMoveCategory.Click += new System.EventHandler(this.btnMoveCategory_Click);
            // 
            // btnMovePeriod
            // 
            this.btnMovePeriod.Location = new System.Drawing.Point(4, 217);
            this.btnMovePeriod.Name = "btnMovePeriod";
            this.btnMovePeriod.Size = new System.Drawing.Size(44, 22);
            this.btnMovePeriod.TabIndex = 5;
            this.btnMovePeriod.Text = "Move";
            this.btnMovePeriod.Click += new System.EventHandler(this.btnMovePeriod_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(176, 243);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(61, 22);
            this.btnRemove.TabIndex = 7;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(50, 192);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 20);
            this.label1.Text = "to";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(50, 218);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 20);
            this.label2.Text = "to";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 20);
            this.label3.Text = "Category:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnDate
            // 
            this.btnDate.Location = new System.Drawing.Point(66, 243);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new System.Drawing.Size(64, 22);
            this.btnDate.TabIndex = 9;
            this.btnDate.Text = "Set Date";
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // tbCategory
            // 
            this.tbCategory.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.tbCategory.Location = new System.Drawing.Point(122, 57);
            this.tbCategory.Name = "tbCategory";
            this.tbCategory.Size = new System.Drawing.Size(115, 19);
            this.tbCategory.TabIndex = 13;
            // 
            // tbCaption
            // 
            this.tbCaption.Location = new System.Drawing.Point(122, 122);
            this.tbCaption.Multiline = true;
            this.tbCaption.Name = "tbCaption";
            this.tbCaption.ScrollBars = ScrollBars.Vertical;
            this.tbCaption.Size = new System.Drawing.Size(115, 63);
            this.tbCaption.TabIndex = 14;
            // 
            // btnNumber
            // 
            this.btnNumber.Location = new System.Drawing.Point(136, 243);
            this.btnNumber.Name = "btnNumber";
            this.btnNumber.Size = new System.Drawing.Size(34, 22);
            this.btnNumber.TabIndex = 18;
            this.btnNumber.Text = "V #";
            this.btnNumber.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // tbPeriod
            // 
            this.tbPeriod.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.tbPeriod.Location = new System.Drawing.Point(122, 78);
            this.tbPeriod.Name = "tbPeriod";
            this.tbPeriod.Size = new System.Drawing.Size(115, 19);
            this.tbPeriod.TabIndex = 19;
            // 
            // tbDate
            // 
            this.tbDate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.tbDate.Location = new System.Drawing.Point(122, 99);
            this.tbDate.Name = "tbDate";
            this.tbDate.Size = new System.Drawing.Size(115, 19);
            this.tbDate.TabIndex = 20;
            // 
            // cmbPeriod
            // 
            this.cmbPeriod.Location = new System.Drawing.Point(69, 29);
            this.cmbPeriod.Name = "cmbPeriod";
            this.cmbPeriod.Size = new System.Drawing.Size(168, 22);
            this.cmbPeriod.TabIndex = 24;
            this.cmbPeriod.SelectedIndexChanged += new System.EventHandler(this.cmbPeriod_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(5, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 20);
            this.label4.Text = "Period:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnFuture
            // 
            this.btnFuture.Location = new System.Drawing.Point(4, 243);
            this.btnFuture.Name = "btnFuture";
            this.btnFuture.Size = new System.Drawing.Size(56, 22);
            this.btnFuture.TabIndex = 28;
            this.btnFuture.Text = "Future";
            this.btnFuture.Click += new System.EventHandler(this.btnFuture_Click);
            // 
            // Move
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.btnFuture);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbPeriod);
            this.Controls.Add(this.tbDate);
            this.Controls.Add(this.tbPeriod);
            this.Controls.Add(this.btnNumber);
            this.Controls.Add(this.tbCaption);
            this.Controls.Add(this.tbCategory);
            this.Controls.Add(this.btnDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnMovePeriod);
            this.Controls.Add(this.btnMoveCategory);
            this.Controls.Add(this.cmbToPeriod);
            this.Controls.Add(this.cmbToCat);
            this.Controls.Add(this.cmbCurntCat);
            this.Controls.Add(this.lbList);
            this.Menu = this.mainMenu1;
            this.Name = "Move";
            this.Text = "Manage Verses";
            this.ResumeLayout(false);
        }
        /// <summary>
        /// The arrays are loaded before any list is built, because a list selection raises
        /// lbList_SelectedIndexChanged, which indexes them. BuildVerseList first runs with an empty
        /// period combo. Setting cmbPeriod.SelectedIndex in InitPeriodCmbs then raises
        /// cmbPeriod_SelectedIndexChanged, which builds the list again with the period filter in
        /// place.
        /// </summary>
        public Move(XmlDocument aDoc)
		{
			InitializeComponent();
			this.versesDoc = aDoc;
			this.periods	= Settings.GetIntArray("periods");
            this.periodSpans = Settings.GetIntArray("periodSpans");
            this.periodNames = Settings.GetStringArray("periodNames");
			SetColors();
			InitCategoryCmbs();
			BuildVerseList();
			InitPeriodCmbs();
		}

		/// <summary>
		/// XPath 1.0 string literals have no escape syntax, so a value is wrapped in single quotes
		/// if it has none, else in double quotes if it has none. Otherwise a concat() splices each
		/// single quote in as a double-quoted piece: a'b"c becomes concat('a',"'",'b"c'). Null
		/// becomes the empty literal. Future uses this too.
		/// </summary>
		internal static string XPathLiteral(string value)
		{
			if (value == null) return "''";
			if (value.IndexOf('\'') < 0) return "'" + value + "'";
			if (value.IndexOf('"') < 0) return "\"" + value + "\"";
			return "concat('" + value.Replace("'", "',\"'\",'") + "')";
		}
		
		private void InitCategoryCmbs()
		{
			int selected;
			// Keeps the current choice across the refill, clamped to the new last item: index 5
			// with three categories left becomes 2, and an empty combo ends at -1.
			selected = cmbCurntCat.Items.Count == 0 ? 0 : cmbCurntCat.SelectedIndex;
			Utils.InitCmbCategory(versesDoc, ref cmbCurntCat, true);
			cmbCurntCat.SelectedIndex = selected > cmbCurntCat.Items.Count - 1 ? cmbCurntCat.Items.Count - 1 : selected; 
			// Same clamp for the target combo, which is filled with false instead of true.
			selected = cmbToCat.Items.Count == 0 ? 0 : cmbToCat.SelectedIndex;
			Utils.InitCmbCategory(versesDoc, ref cmbToCat, false);
			cmbToCat.SelectedIndex = selected > cmbToCat.Items.Count - 1 ? cmbToCat.Items.Count - 1 : selected; 
		}
		private void InitPeriodCmbs()
		{
			// cmbPeriod gets a leading "All" entry, so its index runs one ahead of periods;
			// cmbToPeriod gets none, so its index equals the position in periods. cmbToPeriod is
			// not cleared here, and the constructor is the only caller.
			cmbPeriod.Items.Clear();
			cmbPeriod.Items.Insert(0, "All");
            foreach (int item in periods)
            {
                cmbPeriod.Items.Add(periodNames[item]);
                cmbToPeriod.Items.Add(periodNames[item]);
            }
			cmbToPeriod.SelectedIndex = 0;
			cmbPeriod.SelectedIndex = 0;
		}
		private void BuildVerseList()
		{
			XmlNodeList xNodeList;
			int selected;
			
			// Remembers the selected position, not the reference, so after an edit the selection
			// lands on whichever verse now sits at that position, clamped to the last one.
			selected = lbList.Items.Count == 0 ? 0 : lbList.SelectedIndex;
			lbList.Items.Clear();
			
			string sCat = Utils.BuildCategoryString(versesDoc, ref cmbCurntCat);
			string sPer = Utils.BuildPeriodString(ref cmbPeriod);
			// The category and period fragments from Utils are placed inside the same bracket
			// right after @future='False', so each must be empty or a continuation of that
			// predicate. Future verses never appear in this list.
			string s = sCat.Equals("") && sPer.Equals("") ? "//Verse[@future='False']" :  "//Verse[@future='False'" +  sCat + sPer + "]";
			
			ArrayList finCategory = Utils.GetCategoryList(versesDoc, true); // get list of categories that are finished
			xNodeList = versesDoc.SelectNodes(s);
			if (xNodeList != null)
			{
				foreach (XmlNode xNode in xNodeList)
				{
					// Verses in a listed category are left out even though the XPath matched them.
					if (!finCategory.Contains(xNode.Attributes["category"].Value))
					{
						lbList.Items.Add(xNode.Attributes["reference"].Value);
					}
				}
				// Setting SelectedIndex raises lbList_SelectedIndexChanged, which fills the detail
				// boxes for the chosen verse.
				lbList.SelectedIndex = selected > lbList.Items.Count - 1 ? lbList.Items.Count - 1 : selected; 
			}
			// With no verses the selection handler does not fill anything, so the detail boxes are
			// cleared here rather than keep showing a verse no longer listed.
			if (lbList.Items.Count == 0)
			{
				tbCategory.Text = "";
				tbPeriod.Text = "";
				tbDate.Text = "";
				tbCaption.Text = "";
			}
		}
		private void cmbCurntCat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			BuildVerseList();
		}

		private void btnMoveCategory_Click(object sender, System.EventArgs e)
		{
			XmlNode xNode;
			if (lbList.Items.Count == 0) 
				return;
			
			// A blank or absent target leaves the verse unchanged.
			if (cmbToCat.Items.Count == 0 || cmbToCat.SelectedItem.Equals(""))
				return;
			
			xNode = GetSelectedReferenceNode();
			// If the new category is outside the current filter, the rebuild drops the verse from
			// the list and the selection moves to the verse now at the same position.
			xNode.Attributes["category"].Value = cmbToCat.SelectedItem.ToString();
			BuildVerseList();
		}

		private void btnMovePeriod_Click(object sender, System.EventArgs e)
		{
			XmlNode xNode;
			if (lbList.Items.Count == 0) 
				return;
			
			if (cmbToPeriod.SelectedItem.Equals(""))
				return;
			
			xNode = GetSelectedReferenceNode();
			// The stored period is an index into periods, not a period value. That is why
			// cmbToPeriod has no "All" entry: its index i lines up with periods[i]. The readers in
			// btnDate_Click and lbList_SelectedIndexChanged rely on this mapping.
			xNode.Attributes["period"].Value = cmbToPeriod.SelectedIndex.ToString();
			BuildVerseList();
		}
		
		/// <summary>
		/// Maps the selected list text back to its element. Only non-future verses are searched,
		/// matching what BuildVerseList shows. When two verses share a reference, the first in
		/// document order is returned. Returns null for an empty list.
		/// </summary>
		private XmlNode GetSelectedReferenceNode()
		{
			XmlNode xNode;
			string reference;
			if (lbList.Items.Count == 0) 
				return null;
			reference = lbList.SelectedItem.ToString();
			xNode = versesDoc.SelectSingleNode("//Verse[@future='False' and @reference=" + XPathLiteral(reference) + "]");
			return xNode;
		}
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			XmlNode xNode;
			if (lbList.Items.Count == 0) 
				return;
            // Button2 makes No the default, so pressing Enter does not delete.
            DialogResult r = MessageBox.Show("Are you sure?", "Delete Verse", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (r == DialogResult.Yes)
			{
				xNode = GetSelectedReferenceNode();
				// Detaches the verse from the element that holds it; the rebuild then clamps the
				// selection to the shorter list.
				xNode.ParentNode.RemoveChild(xNode);
				BuildVerseList();
			}
		}

		private void btnDate_Click(object sender, System.EventArgs e)
		{
			XmlNode xNode;
			if (lbList.Items.Count == 0) 
				return;
			string sDate;
			
			xNode = GetSelectedReferenceNode();
			// The stored period index goes through periods to find the span. With period "1",
			// periods[1] = 3 and periodSpans[3] = 7, the date becomes seven days before today,
			// written as yyyyMMdd.
			int period = Convert.ToInt16(xNode.Attributes["period"].Value);
			sDate = GetYYYYMMDD(DateTime.Today.AddDays(-periodSpans[periods[period]]));
			xNode.Attributes["date"].Value = sDate;
			BuildVerseList();
		}
		/// <summary>
		/// The result matches the "yyyyMMdd" pattern that lbList_SelectedIndexChanged parses. Day
		/// 5 of month 3 ends in "0305". The year is not padded, so years below 1000 would give
		/// fewer than eight digits.
		/// </summary>
		private string GetYYYYMMDD(DateTime aDate)
		{
			string sDay, sMonth, sYear;
			sDay = aDate.Day.ToString().PadLeft(2, '0');
			sMonth = aDate.Month.ToString().PadLeft(2, '0');
			sYear = aDate.Year.ToString();
			return sYear + sMonth + sDay;
		}

		private void lbList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			XmlNode xNode;
			xNode = GetSelectedReferenceNode();
			if (xNode == null) return;
			tbCategory.Text = xNode.Attributes["category"].Value;
			// Same two-step lookup as btnDate_Click: stored index to periods, then to periodNames.
			int period = Convert.ToInt16(xNode.Attributes["period"].Value);
            tbPeriod.Text = periodNames[periods[period]];
			string yyyymmdd = xNode.Attributes["date"].Value;
			// The date attribute must be exactly in the form GetYYYYMMDD writes; anything else
			// makes ParseExact throw FormatException. It is shown as the current culture's short
			// date.
			tbDate.Text = System.DateTime.ParseExact(yyyymmdd, "yyyyMMdd", CultureInfo.CurrentCulture).ToShortDateString();
			tbCaption.Text = xNode.InnerText;

		}

		private void btnNumber_Click(object sender, System.EventArgs e)
		{
			XmlNode xNode;
			bool includeNum = false;
			
			if (lbList.Items.Count == 0) 
				return;
				
			xNode = GetSelectedReferenceNode();
			// The caption decides the toggle: text starting with a digit already carries verse
			// numbers, so they are turned off; any other text turns them on. The new choice is
			// stored in includeNum before the text is rebuilt.
			ArrayList matches = Utils.RegexMatch(xNode.InnerText, "^[0-9]");
			includeNum = matches.Count == 0;

			string book = xNode.Attributes["xmlBook"].Value;
			string reference = xNode.Attributes["reference"].Value;
			xNode.Attributes["includeNum"].Value = includeNum.ToString();
			// strip out book name because not sure what  language it is in yet.
			System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"^([0-9 ]+)?[^0-9]+ ");
			// Removes an optional numeric prefix and the book name up to the space before the
			// chapter: "1 John 3:16" becomes "3:16" and "Song of Solomon 2:1" becomes "2:1". The
			// book is passed from xmlBook instead.
			reference = r.Replace(reference, "");
			
			ArrayList parsedverses = Utils.ParseReference(reference, book);
			Bible bible = new Bible(Settings.GetString("biblePath"));
			// renumber is set only around GetVerses and reset right after, so later reads of the
			// setting see it off.
			Settings.config["renumber"] = true;
			tbCaption.Text = bible.GetVerses(ref parsedverses, includeNum);
			Settings.config["renumber"] = false;
			// The rebuilt text replaces the stored text, so the next click reads its new first
			// character and toggles back.
			xNode.InnerText = tbCaption.Text;
		}

		private void cmbPeriod_SelectedIndexChanged(object sender, System.EventArgs e)
		{		
			BuildVerseList();
		}

		private void btnFuture_Click(object sender, System.EventArgs e)
		{
			// The dialog edits the same document. After it closes, the category combos and the
			// list are rebuilt because changed future flags can change which entries show.
			Future f = new Future(versesDoc);
			f.StartPosition = FormStartPosition.CenterParent;
			f.ShowDialog();
			f.Dispose();

			InitCategoryCmbs();
			BuildVerseList();
		}
		/// <summary>
		/// Applies colours by settings key; combos, the list and the text boxes use the button text
		/// colour for their foreground.
		/// </summary>
		void SetColors()
		{
			Color btnBkClr = Utils.GetColor("buttonColor");
			Color btnFrClr = Utils.GetColor("buttonText");
			Color ctrlClr = Utils.GetColor("controlColor");
			btnMoveCategory.BackColor = btnBkClr;
			btnMovePeriod.BackColor = btnBkClr;
			btnFuture.BackColor = btnBkClr;
			btnDate.BackColor = btnBkClr;
			btnNumber.BackColor = btnBkClr;
			btnRemove.BackColor = btnBkClr;
			btnMoveCategory.ForeColor = btnFrClr;
			btnMovePeriod.ForeColor = btnFrClr;
			btnFuture.ForeColor = btnFrClr;
			btnDate.ForeColor = btnFrClr;
			btnNumber.ForeColor = btnFrClr;
			btnRemove.ForeColor = btnFrClr;
			
			/// LISTBOX & TEXTBOX & CONTROLS
			cmbCurntCat.BackColor = ctrlClr;
			cmbPeriod.BackColor = ctrlClr;
			cmbToCat.BackColor = ctrlClr;
			cmbToPeriod.BackColor = ctrlClr;
			cmbCurntCat.ForeColor = btnFrClr;
			cmbPeriod.ForeColor = btnFrClr;
			cmbToCat.ForeColor = btnFrClr;
			cmbToPeriod.ForeColor = btnFrClr;
			lbList.BackColor = ctrlClr;
			lbList.ForeColor = btnFrClr;

			tbCaption.BackColor = ctrlClr;
			tbCategory.BackColor = ctrlClr;
			tbDate.BackColor = ctrlClr;
			tbPeriod.BackColor = ctrlClr;
			tbCaption.ForeColor = btnFrClr;
			tbCategory.ForeColor = btnFrClr;
			tbDate.ForeColor = btnFrClr;
			tbPeriod.ForeColor = btnFrClr;
			this.BackColor = Utils.GetColor("facingColor");
		}
	}
	/// <summary>
	/// Choose which categories are future or complete
	/// </summary>
	public class Future : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.ListBox lbVerses;
		private System.Windows.Forms.ListBox lbCategories;
		private System.Windows.Forms.CheckBox cbVerses;
		private System.Windows.Forms.CheckBox cbCategories;
		private System.Windows.Forms.ComboBox cmbCategory;
		/// <summary>
		/// The same document instance as the Move form that opens this dialog; flag changes here
		/// show there once it rebuilds.
		/// </summary>
		private XmlDocument versesDoc;
		
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
			// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.lbVerses = new System.Windows.Forms.ListBox();
            this.lbCategories = new System.Windows.Forms.ListBox();
            this.cbVerses = new System.Windows.Forms.CheckBox();
            this.cbCategories = new System.Windows.Forms.CheckBox();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lbVerses
            // 
            this.lbVerses.Location = new System.Drawing.Point(3, 30);
            this.lbVerses.Name = "lbVerses";
            this.lbVerses.Size = new System.Drawing.Size(233, 100);
            this.lbVerses.TabIndex = 0;
            this.lbVerses.SelectedIndexChanged += new System.EventHandler(this.lbVerses_SelectedIndexChanged);
            // 
            // lbCategories
            // 
            this.lbCategories.Location = new System.Drawing.Point(4, 157);
            this.lbCategories.Name = "lbCategories";
            this.lbCategories.Size = new System.Drawing.Size(233, 86);
            this.lbCategories.TabIndex = 1;
            this.lbCategories.SelectedIndexChanged += new System.EventHandler(this.lbCategories_SelectedIndexChanged);
            // 
            // cbVerses
            // 
            this.cbVerses.Location = new System.Drawing.Point(71, 132);
            this.cbVerses.Name = "cbVerses";
            this.cbVerses.Size = new System.Drawing.Size(99, 22);
            this.cbVerses.TabIndex = 2;
            this.cbVerses.Text = "Future Verses";
            this.cbVerses.Click += new System.EventHandler(this.cbVerses_Click);
            // 
            // cbCategories
            // 
            this.cbCategories.Location = new System.Drawing.Point(62, 245);
            this.cbCategories.Name = "cbCategories";
            this.cbCategories.Size = new System.Drawing.Size(117, 22);
            this.cbCategories.TabIndex = 3;
            this.cbCategories.Text = "Future Category";
            this.cbCategories.Click += new System.EventHandler(this.cbCategories_Click);
            // 
            // cmbCategory
            // 
            this.cmbCategory.Location = new System.Drawing.Point(52, 4);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(134, 22);
            this.cmbCategory.TabIndex = 4;
            this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            // 
            // Future
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.cmbCategory);
            this.Controls.Add(this.cbCategories);
            this.Controls.Add(this.cbVerses);
            this.Controls.Add(this.lbCategories);
            this.Controls.Add(this.lbVerses);
            this.Menu = this.mainMenu1;
            this.Name = "Future";
            this.Text = "Future";
            this.ResumeLayout(false);
        }
        /// <summary>
        /// versesDoc is assigned first because a selection made by Utils.InitCmbCategory would
        /// raise cmbCategory_SelectedIndexChanged, which queries the document.
        /// </summary>
        public Future(System.Xml.XmlDocument aDoc)
		{
			this.versesDoc = aDoc;
			InitializeComponent();
			SetColors();
			Utils.InitCmbCategory(versesDoc, ref cmbCategory, true);
			BuildVerseList();
			BuildCategoryList();
		}
		void SetColors()
		{
			Color btnBkClr = Utils.GetColor("buttonColor");
			Color btnFrClr = Utils.GetColor("buttonText");
			Color ctrlClr = Utils.GetColor("controlColor");
			lbVerses.BackColor = ctrlClr;
			lbVerses.ForeColor = btnFrClr;
			lbCategories.BackColor = ctrlClr;
			lbCategories.ForeColor = btnFrClr;
			cmbCategory.BackColor = ctrlClr;
			cmbCategory.ForeColor = btnFrClr;
			this.BackColor = Utils.GetColor("facingColor");
		}
		/// <summary>
		/// Unlike Move, no future filter is applied, so future verses are listed too and can be
		/// switched back. "All" or no selection lists every verse, and categories in the Utils list
		/// are still skipped. Selecting item 0 raises lbVerses_SelectedIndexChanged to sync the
		/// checkbox.
		/// </summary>
		private void BuildVerseList()
		{
			XmlNodeList xNodeList;
			lbVerses.Items.Clear();
			string sCat = "";
			if (cmbCategory.Items.Count > 0 && cmbCategory.SelectedItem != null)
			{
				sCat = cmbCategory.SelectedItem.ToString();
				sCat = sCat.Equals("All") ? "" : "[@category=" + global::SharpSwordPC.Move.XPathLiteral(sCat) + "]";
			}
			ArrayList finCategory = Utils.GetCategoryList(versesDoc, true); // get list of categories that are finished
			string s = "//Verse" + sCat;
			xNodeList = versesDoc.SelectNodes(s);
			if (xNodeList != null)
			{
				foreach (XmlNode xNode in xNodeList)
				{
					if (!finCategory.Contains(xNode.Attributes["category"].Value))
					{
						lbVerses.Items.Add(xNode.Attributes["reference"].Value);
					}
				}
				if (lbVerses.Items.Count > 0) lbVerses.SelectedIndex = 0;
			}
		}
		/// <summary>
		/// Lists every Category element by name with no filter and selects the first, so the
		/// checkbox shows its flag. The list is not cleared first; the constructor is the only
		/// caller.
		/// </summary>
		private void BuildCategoryList()
		{
			XmlNodeList xNodeList;
			string s = "//Category";
			xNodeList = versesDoc.SelectNodes(s);
			if (xNodeList != null)
			{
				foreach (XmlNode xNode in xNodeList)
				{
					lbCategories.Items.Add(xNode.Attributes["name"].Value);
				}
				if (lbCategories.Items.Count > 0) lbCategories.SelectedIndex = 0;
			}
		}
		private void lbVerses_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			XmlNode xNode;
			xNode = GetSelectedReferenceNode();
			if (xNode == null) return;
			// Only the exact text "True" checks the box; bool.ToString in the click handlers
			// writes that form.
			cbVerses.Checked = (xNode.Attributes["future"].Value.Equals("True"));
		}

		private void lbCategories_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			XmlNode xNode;
			xNode = GetSelectedCategoryNode();
			if (xNode == null) return;
			cbCategories.Checked = (xNode.Attributes["future"].Value.Equals("True"));
		}

		private void cbVerses_Click(object sender, System.EventArgs e)
		{
			
			XmlNode xNode;
			xNode = GetSelectedReferenceNode();
			if (xNode == null) return;
			// Click fires after the box has toggled, so Checked already holds the new state.
			// Setting Checked in lbVerses_SelectedIndexChanged does not raise Click, so showing a
			// verse never writes back to it.
			xNode.Attributes["future"].Value = cbVerses.Checked.ToString();		
		}

		private void cbCategories_Click(object sender, System.EventArgs e)
		{
			XmlNode xNode;
			xNode = GetSelectedCategoryNode();
			if (xNode == null) return;
			// The combo and verse list are refreshed because this category's flag can change which
			// categories and verses Utils returns.
			xNode.Attributes["future"].Value = cbCategories.Checked.ToString();		
			InitCmbCategory();
			BuildVerseList();
		}
		/// <summary>
		/// Keeps the selected position clamped to the refilled combo, as Move does. With no
		/// categories it returns early and leaves the combo empty.
		/// </summary>
		public void InitCmbCategory()
		{
			int selected;
			int defaultNode = 0;

			selected = cmbCategory.Items.Count == 0 ? 0 : cmbCategory.SelectedIndex;
			cmbCategory.Items.Clear();
			ArrayList cats = Utils.BuildCategoryList(versesDoc, true, ref defaultNode);
			if (cats.Count == 0) return;
			foreach (string s in cats)
			{
				cmbCategory.Items.Add(s);
			}
			cmbCategory.SelectedIndex = selected > cmbCategory.Items.Count - 1 ? cmbCategory.Items.Count - 1 : selected; 
		}

		private void cmbCategory_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			BuildVerseList();
		}
		/// <summary>
		/// Finds the Category element by its name attribute; returns null for an empty list.
		/// </summary>
		private XmlNode GetSelectedCategoryNode()
		{
			XmlNode xNode;
			string category;
			if (lbCategories.Items.Count == 0) 
				return null;
			category = lbCategories.SelectedItem.ToString();
			xNode = versesDoc.SelectSingleNode("//Category[@name=" + global::SharpSwordPC.Move.XPathLiteral(category) + "]");
			return xNode;
		}		
		/// <summary>
		/// Searches all verses, future or not, because this list shows both. When references
		/// repeat, the first match in document order is returned.
		/// </summary>
		private XmlNode GetSelectedReferenceNode()
		{
			XmlNode xNode;
			string reference;
			if (lbVerses.Items.Count == 0) 
				return null;
			reference = lbVerses.SelectedItem.ToString();
			xNode = versesDoc.SelectSingleNode("//Verse[@reference=" + global::SharpSwordPC.Move.XPathLiteral(reference) + "]");
			return xNode;
		}
	}
}
