using System;
using System.Collections;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SharpSwordPC
{
	/// <summary>
	/// Form listing the verses due for review as buttons.
	/// </summary>
	public class ReviewList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel pVerses;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// periods maps each review period index to a slot in periodSpans and periodNames. Spans
		/// are counted in days.
		/// </summary>
		private int[] periodSpans;
		private int[] periods;
		private string[] periodNames;
		private string category;
		private int period;
		/// <summary>
		/// Maps the full shown button text to the verse text. It is rebuilt on every
		/// BuildVerseButtons call.
		/// </summary>
		private Hashtable verses;
		private System.Xml.XmlDocument versesDoc;
		private System.Drawing.Color buttonColor;
		private System.Drawing.Color buttonText;
		private bool showFirstWord;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
					components.Dispose();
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
			this.pVerses = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// pVerses
			//
			this.pVerses.AutoScroll = true;
			this.pVerses.Location = new System.Drawing.Point(3, 3);
			this.pVerses.Name = "pVerses";
			this.pVerses.Size = new System.Drawing.Size(234, 240);
			//
			// btnClose
			//
			this.btnClose.Font = new System.Drawing.Font("Tahoma", 13.0F, System.Drawing.FontStyle.Regular);
			this.btnClose.Location = new System.Drawing.Point(3, 249);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(233, 42);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// ReviewList
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.pVerses);
			this.Name = "ReviewList";
			this.Text = "Review List";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Settings are read before BuildVerseButtons because it uses the period arrays and
		/// showFirstWord.
		/// </summary>
		public ReviewList(System.Xml.XmlDocument aDoc, int aPeriod, string aCategoryStr)
		{
			// initialize and set GUI colors
			this.InitializeComponent();
			this.SetColors();

			// get document passed, and set up period and category settings
			this.versesDoc = aDoc;
			this.category = aCategoryStr;
			this.period = aPeriod;
			this.periodSpans = Settings.GetIntArray("periodSpans");
			this.periodNames = Settings.GetStringArray("periodNames");
			this.periods = Settings.GetIntArray("periods");
			this.showFirstWord = Settings.GetBool("firstWord");

			// now let's build the buttons!
			this.BuildVerseButtons();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Called again after every change, so the buttons always follow the document's current
		/// order and attributes.
		/// </summary>
		private void BuildVerseButtons()
		{
			// delete previous buttons, if any
			this.pVerses.Controls.Clear();

			// find the date to use in the query
			string selDate = this.GetYYYYMMDD(DateTime.Today.AddDays(-this.periodSpans[this.periods[this.period]]));

			// get the verses
			string xpath;
			// With ignorePeriod set, review dates are not checked. With an empty category, the
			// period is not checked either.
			if (Settings.GetBool("ignorePeriod"))
			{
				if (this.category.Equals(""))
					xpath = "//Verse[@future='False']";
				else
					xpath = "//Verse[@future='False' and @period=" + this.period + this.category + "]";
			}
			else
				xpath = "//Verse[@future='False' and @date<='" + selDate + "' and @period=" + this.period + this.category + "]";
			// yyyyMMdd values keep date order whether XPath compares them as numbers or as text.
			// The category string is inserted into the query as raw XPath.
			System.Xml.XmlNodeList verseList = this.versesDoc.SelectNodes(xpath);

			// reinitialize the verses hashtable
			this.verses = new Hashtable();

			// create a font
			Font f = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Regular);

			// sort out categories
			ArrayList categories = Utils.GetCategoryList(this.versesDoc, true);
			// Verses whose category is in the list from GetCategoryList are left out. Each matched
			// Verse needs category and reference attributes.
			ArrayList tmpVerses = new ArrayList();
			foreach(System.Xml.XmlNode n in verseList)
			{
				if (!categories.Contains(n.Attributes["category"].Value))
					tmpVerses.Add(n);
			}

			// now build a much simpler array of buttons, laid out appropriately
			Button[] buttons = new Button[tmpVerses.Count];
			// Each button takes 39 px plus a 1 px gap. Six buttons fill the 240 px panel, so with
			// more than six, 14 px is left for the vertical scroll bar.
			int width = (tmpVerses.Count > 6) ? this.pVerses.Width - 14 : this.pVerses.Width;
			int height = 39;
			int top = 0;
			// Skips leading digits and spaces, then takes the next word if a space follows it. For
			// example, "16 For God" gives "For".
			Regex r = new Regex(@"^[0-9 ]*([^0-9 ]+) ");
			for (int i = 0; i < tmpVerses.Count; i++)
			{
				System.Xml.XmlNode node = (System.Xml.XmlNode) tmpVerses[i];
				string first = "";
				if (this.showFirstWord)
				{
					System.Text.RegularExpressions.Match m = r.Match(node.InnerText);
					if (m.Success)
					{
						first = " " + m.Groups[1].Value;
					}
				}
				buttons[i] = new Button();
				buttons[i].Text = node.Attributes["reference"].Value + first;
				// Text is capped at 25 characters, but a longer reference is kept whole so that
				// GetBtnRef can find its verse. The capped text is also the key into verses.
				int end = Math.Min(buttons[i].Text.Length, Math.Max(25, node.Attributes["reference"].Value.Length));
				buttons[i].Text = buttons[i].Text.Substring(0, end);
				buttons[i].Width = width;
				buttons[i].Height = height;
				buttons[i].Top = top;
				buttons[i].Left = 0;
				buttons[i].Font = f;
				buttons[i].ForeColor = this.buttonText;
				buttons[i].BackColor = this.buttonColor;
				buttons[i].Click += new System.EventHandler(this.btnVerse_Click);
				this.AddContextMenu(ref buttons[i]);
				this.pVerses.Controls.Add(buttons[i]);
				top += height + 1;

				// now add an entry to the verses hashtable
				this.verses[buttons[i].Text] = node.InnerText;
			}
		}

		/// <summary>
		/// Strips the appended first word by cutting at the last space. For example, "John 3:16
		/// For" gives "John 3:16". Text that is already a verse's reference, because no first word
		/// was found, is kept whole.
		/// </summary>
		private string GetBtnRef(string btnText)
		{
			if (!this.showFirstWord || this.FindVerse(btnText) != null)
				return btnText;
			else
				return btnText.Substring(0, btnText.LastIndexOf(' '));
		}

		/// <summary>
		/// Searches the whole document each time. The first Verse with a matching reference wins,
		/// and null is returned if none matches.
		/// </summary>
		private System.Xml.XmlNode FindVerse(string reference)
		{
			foreach (System.Xml.XmlNode node in this.versesDoc.SelectNodes("//Verse"))
			{
				System.Xml.XmlAttribute attr = node.Attributes["reference"];
				if (attr != null && attr.Value == reference)
					return node;
			}
			return null;
		}

		/// <summary>
		/// Items map to period indexes 0 to 3. The list's own period is left out, and labels come
		/// from periodNames through periods.
		/// </summary>
		private void AddContextMenu(ref Button btn)
		{
			ContextMenu m = new ContextMenu();

			// Create a menu item.
			MenuItem miMoveToTop = new MenuItem();
			miMoveToTop.Text = "Move To Top";
			m.MenuItems.Add(miMoveToTop);
			miMoveToTop.Click += new System.EventHandler(this.miMoveToTop_Click);

			// Create a menu item.
			MenuItem miSeparator = new MenuItem();
			miSeparator.Text = "-";
			m.MenuItems.Add(miSeparator);

			// Create a menu item.
			if (this.period != 0)
			{
				MenuItem miPeriod0 = new MenuItem();
				miPeriod0.Text = "Change Period: " + this.periodNames[this.periods[0]];
				m.MenuItems.Add(miPeriod0);
				miPeriod0.Click += new System.EventHandler(this.miMoveToPeriod0_Click);
			}

			// Create a menu item.
			if (this.period != 1)
			{
				MenuItem miPeriod1 = new MenuItem();
				miPeriod1.Text = "Change Period: " + this.periodNames[this.periods[1]];
				m.MenuItems.Add(miPeriod1);
				miPeriod1.Click += new System.EventHandler(this.miMoveToPeriod1_Click);
			}

			// Create a menu item.
			if (this.period != 2)
			{
				MenuItem miPeriod2 = new MenuItem();
				miPeriod2.Text = "Change Period: " + this.periodNames[this.periods[2]];
				m.MenuItems.Add(miPeriod2);
				miPeriod2.Click += new System.EventHandler(this.miMoveToPeriod2_Click);
			}

			// Create a menu item.
			if (this.period != 3)
			{
				MenuItem miPeriod3 = new MenuItem();
				miPeriod3.Text = "Change Period: " + this.periodNames[this.periods[3]];
				m.MenuItems.Add(miPeriod3);
				miPeriod3.Click += new System.EventHandler(this.miMoveToPeriod3_Click);
			}

			// attach the menu to the button
			btn.ContextMenu = m;
		}

		/// <summary>
		/// The menu item's Parent is the ContextMenu, and its SourceControl is the button it was
		/// opened on.
		/// </summary>
		private void miMoveToTop_Click(object sender, System.EventArgs e)
		{
			// find out what button was pressed
			Button btn = (System.Windows.Forms.Button) ((ContextMenu) ((MenuItem) sender).Parent).SourceControl;

			// get the first verse and the selected verse
			System.Xml.XmlNode nodeOther = this.versesDoc.SelectSingleNode("//Verse[1]");
			System.Xml.XmlNode nodeSel = this.FindVerse(this.GetBtnRef(btn.Text));

			// if it's equal, exit
			if (nodeOther.GetHashCode() == nodeSel.GetHashCode())
				return;

			// otherwise move it
			nodeSel.ParentNode.RemoveChild(nodeSel);
			// Placing the verse before the first Verse makes it first in document order, which is
			// the order the buttons are built in.
			nodeOther.ParentNode.InsertBefore(nodeSel, nodeOther);

			// now build the buttons again
			this.BuildVerseButtons();
		}

		private void miMoveToPeriod0_Click(object sender, System.EventArgs e)
		{
			// find out what button was pressed
			Button btn = (System.Windows.Forms.Button) ((ContextMenu) ((MenuItem) sender).Parent).SourceControl;

			// move the selected verse to period 0
			System.Xml.XmlNode nodeSel = this.FindVerse(this.GetBtnRef(btn.Text));
			// Only the period changes, not the date. Unless the list ignores periods, the verse
			// drops off after the rebuild.
			nodeSel.Attributes["period"].Value = "0";

			// now build the buttons again
			this.BuildVerseButtons();
		}

		private void miMoveToPeriod1_Click(object sender, System.EventArgs e)
		{
			// find out what button was pressed
			Button btn = (System.Windows.Forms.Button) ((ContextMenu) ((MenuItem) sender).Parent).SourceControl;

			// move the selected verse to period 1
			System.Xml.XmlNode nodeSel = this.FindVerse(this.GetBtnRef(btn.Text));
			nodeSel.Attributes["period"].Value = "1";

			// now build the buttons again
			this.BuildVerseButtons();
		}

		private void miMoveToPeriod2_Click(object sender, System.EventArgs e)
		{
			// find out what button was pressed
			Button btn = (System.Windows.Forms.Button) ((ContextMenu) ((MenuItem) sender).Parent).SourceControl;

			// move the selected verse to period 2
			System.Xml.XmlNode nodeSel = this.FindVerse(this.GetBtnRef(btn.Text));
			nodeSel.Attributes["period"].Value = "2";

			// now build the buttons again
			this.BuildVerseButtons();
		}

		private void miMoveToPeriod3_Click(object sender, System.EventArgs e)
		{
			// find out what button was pressed
			Button btn = (System.Windows.Forms.Button) ((ContextMenu) ((MenuItem) sender).Parent).SourceControl;

			// move the selected verse to period 3
			System.Xml.XmlNode nodeSel = this.FindVerse(this.GetBtnRef(btn.Text));
			nodeSel.Attributes["period"].Value = "3";

			// now build the buttons again
			this.BuildVerseButtons();
		}

		/// <summary>
		/// The verse text is found by the full button text, but the document node is found by the
		/// reference alone.
		/// </summary>
		private void btnVerse_Click(object sender, System.EventArgs e)
		{
			// create an instance to hold the button
			Button btn = (Button) sender;

			// get a verse a display it
			string reference = GetBtnRef(btn.Text);
			VerseView vw = new VerseView(reference, this.verses[btn.Text].ToString(), true);
			vw.ShowDialog();
			System.Xml.XmlNode node = this.FindVerse(reference);
			if (vw.OK)
			{
				// A period-0 verse is dated tomorrow and the others today. With a 7-day span, a
				// verse dated today is due again after 7 days, and one dated tomorrow after 8.
				// Cancel leaves the date and the list unchanged.
				if (Convert.ToInt16(node.Attributes["period"].Value) == 0)
					node.Attributes["date"].Value = GetYYYYMMDD(DateTime.Today.AddDays(1));
				else
					node.Attributes["date"].Value = GetYYYYMMDD(DateTime.Today);
				this.BuildVerseButtons();
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// after OK has been read.
			vw.Dispose();
		}

		/// <summary>
		/// Month and day are padded to two digits, so month 3 and day 5 give "0305" after the year.
		/// </summary>
		private string GetYYYYMMDD(DateTime aDate)
		{
			string day = aDate.Day.ToString();
			string month = aDate.Month.ToString();
			string year = aDate.Year.ToString();
			day = day.PadLeft(2, '0');
			month = month.PadLeft(2, '0');
			return year + month + day;
		}

		/// <summary>
		/// Must run after InitializeComponent because btnClose and pVerses must exist. The button
		/// colors are kept for buttons built later.
		/// </summary>
		private void SetColors()
		{
			this.buttonColor = Utils.GetColor("buttonColor");
			this.buttonText = Utils.GetColor("buttonText");
			this.btnClose.ForeColor = this.buttonText;
			this.btnClose.BackColor = this.buttonColor;
			this.BackColor = Utils.GetColor("facingColor");
			this.pVerses.BackColor = this.BackColor;
		}
	}
}
