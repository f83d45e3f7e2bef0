/*
 * Searches a range of books for a case-insensitive substring and lists each hit as a reference
 * plus a snippet trimmed toward a fixed line length. Two combo boxes set the book range, and their
 * handlers keep start no later than end; quick picks set both at once. For each book, the gzip
 * file is decompressed into memory and loaded as XML, and its verse nodes are scanned in order.
 * CheckForCancel pumps messages during the loop, so a Cancel click can set the shared cancel flag,
 * which is checked once per book and once per verse.
 */
using System;
using System.Drawing;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using System.Windows.Forms;

namespace SharpSwordPC
{
	/// <summary>
	/// Search Bible for a phrase.
	/// </summary>
	public class Search : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.ComboBox cmbStart;
		private System.Windows.Forms.ComboBox cmbEnd;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbQuery;
		private System.Windows.Forms.Button btnSearch;
		public System.Windows.Forms.ListBox lbResults;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lbSearch;
		private System.Windows.Forms.ComboBox cmbQuickPick;
		private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.ComboBox cmbMax;
    private string[] booksArray;
    /// <summary>
    /// Maps a book's display name to the file base name used in the path and in each result line.
    /// </summary>
    private Hashtable bookCrossRef;
    private bool cancel;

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
    private void InitializeComponent() {
      this.mainMenu1 = new System.Windows.Forms.MainMenu();
      this.cmbStart = new System.Windows.Forms.ComboBox();
      this.cmbEnd = new System.Windows.Forms.ComboBox();
      this.lbResults = new System.Windows.Forms.ListBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.tbQuery = new System.Windows.Forms.TextBox();
      this.btnSearch = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.lbSearch = new System.Windows.Forms.Label();
      this.cmbQuickPick = new System.Windows.Forms.ComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.cmbMax = new System.Windows.Forms.ComboBox();
      this.SuspendLayout();
      // 
      // cmbStart
      // 
      this.cmbStart.Location = new System.Drawing.Point(122, 31);
      this.cmbStart.Name = "cmbStart";
      this.cmbStart.Size = new System.Drawing.Size(115, 22);
      this.cmbStart.TabIndex = 0;
      this.cmbStart.SelectedIndexChanged += new System.EventHandler(this.cmbStart_SelectedIndexChanged);
      // 
      // cmbEnd
      // 
      this.cmbEnd.Location = new System.Drawing.Point(122, 59);
      this.cmbEnd.Name = "cmbEnd";
      this.cmbEnd.Size = new System.Drawing.Size(115, 22);
      this.cmbEnd.TabIndex = 1;
      this.cmbEnd.SelectedIndexChanged += new System.EventHandler(this.cmbEnd_SelectedIndexChanged);
      // 
      // lbResults
      // 
      this.lbResults.Location = new System.Drawing.Point(3, 137);
      this.lbResults.Name = "lbResults";
      this.lbResults.Size = new System.Drawing.Size(234, 128);
      this.lbResults.TabIndex = 2;
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(53, 35);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(67, 20);
      this.label1.Text = "Start Book:";
      this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(51, 62);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(69, 20);
      this.label2.Text = "End Book:";
      this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // tbQuery
      // 
      this.tbQuery.Location = new System.Drawing.Point(3, 86);
      this.tbQuery.Name = "tbQuery";
      this.tbQuery.Size = new System.Drawing.Size(158, 21);
      this.tbQuery.TabIndex = 6;
      // 
      // btnSearch
      // 
      this.btnSearch.Location = new System.Drawing.Point(167, 86);
      this.btnSearch.Name = "btnSearch";
      this.btnSearch.Size = new System.Drawing.Size(70, 22);
      this.btnSearch.TabIndex = 7;
      this.btnSearch.Text = "Search";
      this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Location = new System.Drawing.Point(167, 111);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(70, 22);
      this.btnCancel.TabIndex = 10;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // lbSearch
      // 
      this.lbSearch.Location = new System.Drawing.Point(4, 117);
      this.lbSearch.Name = "lbSearch";
      this.lbSearch.Size = new System.Drawing.Size(157, 20);
      // 
      // cmbQuickPick
      // 
      this.cmbQuickPick.Items.Add("Entire Bible");
      this.cmbQuickPick.Items.Add("Old Testament");
      this.cmbQuickPick.Items.Add("New Testament");
      this.cmbQuickPick.Items.Add("Torah");
      this.cmbQuickPick.Items.Add("Gospels");
      this.cmbQuickPick.Items.Add("Epistles");
      this.cmbQuickPick.Location = new System.Drawing.Point(122, 4);
      this.cmbQuickPick.Name = "cmbQuickPick";
      this.cmbQuickPick.Size = new System.Drawing.Size(115, 22);
      this.cmbQuickPick.TabIndex = 12;
      this.cmbQuickPick.SelectedIndexChanged += new System.EventHandler(this.cmbQuickPick_SelectedIndexChanged);
      // 
      // label3
      // 
      this.label3.Location = new System.Drawing.Point(49, 6);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(71, 20);
      this.label3.Text = "Quick Picks:";
      this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // label4
      // 
      this.label4.Location = new System.Drawing.Point(3, 44);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(39, 20);
      this.label4.Text = "Max:";
      // 
      // cmbMax
      // 
      this.cmbMax.Items.Add("50");
      this.cmbMax.Items.Add("100");
      this.cmbMax.Items.Add("150");
      this.cmbMax.Items.Add("200");
      this.cmbMax.Items.Add("250");
      this.cmbMax.Items.Add("300");
      this.cmbMax.Location = new System.Drawing.Point(3, 59);
      this.cmbMax.Name = "cmbMax";
      this.cmbMax.Size = new System.Drawing.Size(39, 22);
      this.cmbMax.TabIndex = 15;
      // 
      // Search
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(240, 268);
      this.Controls.Add(this.cmbMax);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.cmbQuickPick);
      this.Controls.Add(this.lbSearch);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnSearch);
      this.Controls.Add(this.tbQuery);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.lbResults);
      this.Controls.Add(this.cmbEnd);
      this.Controls.Add(this.cmbStart);
      this.Menu = this.mainMenu1;
      this.Name = "Search";
      this.Text = "Search";
      this.ResumeLayout(false);
    }
		#endregion

    /// <summary>
    /// The quick pick is set last; its handler then sets the start and end range. The quick-pick
    /// indices assume booksArray holds at least 66 books in its usual order.
    /// </summary>
    public Search() {
      InitializeComponent();
      SetColors();
      cmbMax.SelectedIndex = 0;
      booksArray = Settings.GetStringArray("booksArray");
      bookCrossRef = Settings.GetHashtable("bookCrossRef");
      foreach( string book in booksArray ) {
        cmbStart.Items.Add( book );
        cmbEnd.Items.Add( book );
      }
      cmbStart.SelectedIndex = 0;
      cmbEnd.SelectedIndex = 0;
      cmbQuickPick.SelectedIndex = (int) Common.QUICKPICK.NT;
    }

    private void btnSearch_Click(object sender, System.EventArgs e) {
      // Off while the search pumps messages, so a second click cannot start a search inside this one.
      btnSearch.Enabled = false;
      lbResults.Items.Clear();
      cancel = false;
      // Both indices are read against cmbStart.Items, which holds the same books in the same order
      // as cmbEnd.
      int start = cmbStart.SelectedIndex;
      int end = cmbEnd.SelectedIndex;
      XmlDocument doc = new XmlDocument();
      // No external resources are resolved while the book files load.
      doc.XmlResolver = null;
      string biblePath = Settings.GetString( "biblePath" );
      // An id such as "X.3.16" gives chapter 3 and verse 16. If an id does not match, the previous
      // chapter and verse are reused.
      Regex r = new Regex( @"[^.]+\.([0-9]+)\.([0-9]+)" );
      // Target length of one result line: the prefix, the query and the context around it.
      int charsAccountFor = 50;
      for( int i = start; i <= end; i++ ) {
        lbSearch.Text = "Searching " + cmbStart.Items[i] + "...";
        if( CheckForCancel() == true ) {
          break;
        }
        string xmlBook = bookCrossRef[cmbStart.Items[i].ToString()].ToString();
        // biblePath is joined directly to the name, so it must end with a path separator.
        using( StreamReader input = new StreamReader( biblePath + xmlBook + ".xml.gz" ) ) {
          using( MemoryStream ms = new MemoryStream() ) {
            GZip.Decompress( input.BaseStream, ms );
            ms.Position = 0;
            doc.Load( ms );
          }
        }
        XmlNodeList nodeList = doc.SelectNodes( "//verse" );
        string chapter = "";
        string verse = "";
        string id = "";
        if( nodeList != null ) {
          // found is reset for each book, so the Max limit applies per book, not to the whole
          // search.
          int max = Convert.ToInt16( cmbMax.SelectedItem.ToString() );
          int found = 0;
          foreach( XmlNode node in nodeList ) {
            if( CheckForCancel() == true ) {
              break;
            }
            // An empty query matches at index 0 in every verse.
            int index = node.InnerText.ToUpper().IndexOf( tbQuery.Text.ToUpper() );
            if( index > -1 ) {
              id = node.Attributes["id"].Value;
              Match m = r.Match( id );
              if( m.Success ) {
                GroupCollection gc = m.Groups;
                chapter = gc[1].Value;
                verse = gc[2].Value;
              }
              //Now do chars to either side of found word:
              int foundLen = tbQuery.Text.Length;
              string outString = xmlBook + " " + chapter + ":" + verse + " ";
              // Example: a 10-char prefix and a 4-char query leave 36, so up to 17 chars on each
              // side. A match at index 5 keeps only those 5 on the left, and fewer than 18
              // trailing chars are kept whole.
              // At least 2, so that a long query is still shown from its first char.
              int charsLeftRight = Math.Max( 2, charsAccountFor - outString.Length - foundLen );
              int leftCharsToUse = charsLeftRight / 2;
              int rightCharsToUse = charsLeftRight / 2;
              leftCharsToUse = (index > leftCharsToUse) ? (leftCharsToUse - 1) : index;
              int leftOffset = node.InnerText.Length - (index + foundLen);
              rightCharsToUse = (leftOffset > rightCharsToUse) ? (rightCharsToUse - 1) : leftOffset;
              // The start works out to index - leftCharsToUse; e.g. a match at index 30 with 17
              // chars allowed per side keeps 16 on the left and starts at 14.
              string foundPart = node.InnerText.Substring( index - 1 - (leftCharsToUse - 1), leftCharsToUse + foundLen + rightCharsToUse );
              lbResults.Items.Add( outString + foundPart );
              //done
              found++;
            }
            if( found >= max ) {
              break;
            }
          }
        }
      }
      // After a cancel, the "Search cancelled." text from CheckForCancel is left in place.
      if( cancel == false ) {
        if( lbResults.Items.Count == 0 ) {
          lbSearch.Text = "Text not found.";
        }
        else {
          lbSearch.Text = "Search complete.";
        }
      }
      btnSearch.Enabled = true;
    }

    /// <summary>
    /// DoEvents runs pending input, including a Cancel click, and repaints lbSearch.
    /// </summary>
    private bool CheckForCancel() {
      Application.DoEvents();
      if( cancel == true ) {
        lbSearch.Text = "Search cancelled.";
      }
      return cancel;
    }

    private void btnCancel_Click(object sender, EventArgs e) {
      cancel = true;
    }

    /// <summary>
    /// Each handler may change the other box, which raises its handler, but that handler's
    /// condition is then false, so the chain stops.
    /// </summary>
    private void cmbStart_SelectedIndexChanged(object sender, EventArgs e) {
      if( cmbEnd.SelectedIndex < cmbStart.SelectedIndex ) {
        cmbEnd.SelectedIndex = cmbStart.SelectedIndex;
      }
    }

    private void cmbEnd_SelectedIndexChanged(object sender, EventArgs e) {
      if( cmbStart.SelectedIndex > cmbEnd.SelectedIndex ) {
        cmbStart.SelectedIndex = cmbEnd.SelectedIndex;
      }
    }
    
    /// <summary>
    /// Start is set before end. Going from Torah to New Testament, start 39 passes end 4, so
    /// cmbStart's handler first raises end to 39, and the next line sets it to 65.
    /// </summary>
    private void cmbQuickPick_SelectedIndexChanged(object sender, EventArgs e) {
      switch( cmbQuickPick.SelectedItem.ToString() ) {
        case "Old Testament":
          cmbStart.SelectedIndex = 0;
          cmbEnd.SelectedIndex = 38;
          break;
        case "New Testament":
          cmbStart.SelectedIndex = 39;
          cmbEnd.SelectedIndex = 65;
          break;
        case "Torah":
          cmbStart.SelectedIndex = 0;
          cmbEnd.SelectedIndex = 4;
          break;
        case "Gospels":
          cmbStart.SelectedIndex = 39;
          cmbEnd.SelectedIndex = 42;
          break;
        case "Epistles":
          cmbStart.SelectedIndex = 44;
          cmbEnd.SelectedIndex = 64;
          break;
        case "Entire Bible":
          cmbStart.SelectedIndex = 0;
          cmbEnd.SelectedIndex = 65;
          break;
      }
    }

    public void SetColors() {
      Color buttonColor = Utils.GetColor( "buttonColor" );
      Color buttonTextColor = Utils.GetColor( "buttonText" );
      Color controlColor = Utils.GetColor( "controlColor" );
      cmbStart.BackColor = controlColor;
      cmbEnd.BackColor = controlColor;
      cmbMax.BackColor = controlColor;
      cmbQuickPick.BackColor = controlColor;
      cmbStart.ForeColor = buttonTextColor;
      cmbEnd.ForeColor = buttonTextColor;
      cmbMax.ForeColor = buttonTextColor;
      cmbQuickPick.ForeColor = buttonTextColor;
      tbQuery.BackColor = controlColor;
      tbQuery.ForeColor = buttonTextColor;
      lbResults.BackColor = controlColor;
      lbResults.ForeColor = buttonTextColor;
      btnSearch.BackColor = buttonColor;
      btnCancel.BackColor = buttonColor;
      btnSearch.ForeColor = buttonTextColor;
      btnCancel.ForeColor = buttonTextColor;
      BackColor = Utils.GetColor( "facingColor" );
    }
  }
}
