/*
 * Runs a word-order exercise: it loads a passage, lays each word out as its own Label in a
 * scrolling panel, hides a random share of the words by difficulty, and lists the hidden words
 * alphabetically in a list box. The user must pick the hidden words in reading order. Each correct
 * pick restores that label's full text and removes the item, and each wrong pick counts an error.
 * The layout fills wordlist and crossRef, and the selection handler walks them with clickCount as
 * its cursor. When every word is placed, the form closes if there were no errors and otherwise
 * shows the error count.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Text.RegularExpressions;
using System.Xml;
using System.Windows.Forms;
using System.Threading;

namespace SharpSwordPC
{
	/// <summary>
	/// ExWordOrder
	/// </summary>
	public class ExWordOrder : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
    private Font font;
    /// <summary>
    /// Hidden words in reading order, with their punctuation as in the text; lbWords shows them
    /// stripped and sorted instead.
    /// </summary>
    private ArrayList wordlist;
    /// <summary>
    /// Created once in the constructor for all text measuring and released in Dispose.
    /// </summary>
    private Graphics grfx;
    /// <summary>
    /// Share of words to hide; it stays 0 if difficulty matches no case, and then nothing is
    /// hidden.
    /// </summary>
    private double pct;
    private Hashtable crossRef;
    private Color buttonText;
    private Color facingColor;
    private Color backColor;
    private Color foreColor;
    private MainMenu mainMenu1;
    private Panel pText;
    private ListBox lbWords;
    public Label lbReference;
    private bool spaces;
    /// <summary>
    /// Number of correct picks so far, which is also the index in wordlist of the next word
    /// expected.
    /// </summary>
    private int clickCount;
    private int errorCount;
    private string blankChar;
    private Label lbAnswer;
   
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
				grfx.Dispose();
				font.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
      this.mainMenu1 = new System.Windows.Forms.MainMenu();
      this.pText = new System.Windows.Forms.Panel();
      this.lbWords = new System.Windows.Forms.ListBox();
      this.lbReference = new System.Windows.Forms.Label();
      this.lbAnswer = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // pText
      // 
      this.pText.AutoScroll = true;
      this.pText.Location = new System.Drawing.Point(3, 3);
      this.pText.Name = "pText";
      this.pText.Size = new System.Drawing.Size(234, 154);
      // 
      // lbWords
      // 
      this.lbWords.Location = new System.Drawing.Point(3, 179);
      this.lbWords.Name = "lbWords";
      this.lbWords.Size = new System.Drawing.Size(234, 86);
      this.lbWords.TabIndex = 2;
      this.lbWords.SelectedIndexChanged += new System.EventHandler(this.lbWords_SelectedIndexChanged);
      // 
      // lbReference
      // 
      this.lbReference.Location = new System.Drawing.Point(76, 162);
      this.lbReference.Name = "lbReference";
      this.lbReference.Size = new System.Drawing.Size(161, 17);
      this.lbReference.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // lbAnswer
      // 
      this.lbAnswer.BackColor = System.Drawing.Color.Red;
      this.lbAnswer.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
      this.lbAnswer.Location = new System.Drawing.Point(4, 162);
      this.lbAnswer.Name = "lbAnswer";
      this.lbAnswer.Size = new System.Drawing.Size(57, 13);
      this.lbAnswer.Visible = false;
      // 
      // ExWordOrder
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(240, 268);
      this.Controls.Add(this.lbAnswer);
      this.Controls.Add(this.lbReference);
      this.Controls.Add(this.lbWords);
      this.Controls.Add(this.pText);
      this.Menu = this.mainMenu1;
      this.Name = "ExWordOrder";
      this.Text = "Word Order";
      this.ResumeLayout(false);
    }
		#endregion

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="aNode"></param>
    /// <param name="difficulty"></param>
    /// <param name="aSpaces"></param>
    public ExWordOrder( XmlNode aNode, int difficulty, bool aSpaces ) {
      // InitializeComponent has to run first because SetColors assigns colors to the controls it
      // creates.
      InitializeComponent();
      SetColors();
      spaces = aSpaces;
      blankChar = aSpaces ? " " : "_";
      // grfx and font must exist before InitParagraph, which measures every word with them.
      grfx = this.CreateGraphics();
      font = new Font( FontFamily.GenericSansSerif, 10, FontStyle.Regular );
      crossRef = new Hashtable();
      clickCount = 0;
      errorCount = 0;
      // Example: a 20-part passage at MEDIUM hides (int)(20 * .7) = 14 parts.
      switch( difficulty ) {
        case ((int) Common.DIFFICULTY.EASY):
          pct = .4;
          break;
        case ((int) Common.DIFFICULTY.MEDIUM):
          pct = .7;
          break;
        case ((int) Common.DIFFICULTY.HARD):
          pct = .85;
          break;
        case ((int) Common.DIFFICULTY.INSANE):
          pct = 1;
          break;
      }
      InitParagraph( GetParagraphText( aNode ) );
      pText.Focus();
    }
    
    /// <summary>
    /// Reads the xmlBook and reference attributes and writes "False" back into the node's
    /// includeNum attribute. The regex drops a leading book token, so "1 John 3:16" becomes "3:16"
    /// before parsing.
    /// </summary>
    private string GetParagraphText( XmlNode node ) {
      string xmlBook = node.Attributes["xmlBook"].Value;
      string reference = node.Attributes["reference"].Value;
      bool removeNum = false;
      node.Attributes["includeNum"].Value = removeNum.ToString();
      Regex r = new Regex( "^[0-9 ]*[a-zA-Z]+ +" );
      reference = r.Replace( reference, "" );
      ArrayList passage = Utils.ParseReference( reference, xmlBook );
      Bible bible = new Bible( Settings.GetString( "biblePath" ) );
      Settings.config["renumber"] = false;
      string paraText = bible.GetVerses( ref passage, removeNum );
      Settings.config["renumber"] = false;
      return paraText;
    }

    private void InitParagraph( string paraText ) {
      int left = 5;
      int top = 5;
      double blankHeight = GetStringHeight( "X" ) + 2;
      double xScale = (Settings.GetDouble( "textX" ) / 20.0);
      double ySep = (Settings.GetDouble( "textY" ) / 20.0);
      // Line step for wrapping and <br>, as text height scaled by the textY setting; e.g. a height
      // of 18 with textY 10 gives 18 * 1.5 = 27.
      int topIncShort = Convert.ToInt16( blankHeight * (1 + ySep) );
      double hScale = (Settings.GetDouble( "textH" ) / 10.0);
      int topIncTall = Convert.ToInt16( blankHeight * (1 + hScale) );
      int rightBorder = pText.Width - 14;
      // The trailing CRLF is dropped and inner CRLFs become a separate "<br>" token, which starts
      // a new line in the loop below.
      Regex r = new Regex( "\r\n$" );
      paraText = r.Replace( paraText, "" );
      r = new Regex( "\r\n" );
      paraText = r.Replace( paraText, " <br> " );
      paraText = paraText.Trim();
      string[] parts = paraText.Split( ' ' );
      bool[] blankOuts = new bool[parts.Length];
      // The count is taken over all parts, including "<br>" and empty parts, so a pick that lands
      // on one of them hides nothing. The rejection loop ends because the count never exceeds
      // parts.Length.
      int numToBlankOut = (int) (parts.Length * pct);
      Random rndBlank = new Random();
      for( int i = 0; i < blankOuts.Length; i++ ) {
        blankOuts[i] = false;
      }
      int rnd = 0;
      for( int i = 0; i < numToBlankOut; i++ ) {
        rnd = rndBlank.Next( parts.Length );
        while( blankOuts[rnd] == true ) {
          rnd = rndBlank.Next( parts.Length );
        }
        blankOuts[rnd] = true;
      }
      wordlist = new ArrayList();
      int spaceWidth = GetStringWidth( " " );
      // With spaces, every char of a hidden word becomes a space; otherwise only letters and
      // apostrophes become "_", so "earth," shows as "_____,".
      r = spaces ? new Regex(".") : new Regex( "[a-zA-Z']" );
      int wordIndex = 0;
      char[] noSpaceAfter = {'@', '.', ',', '!'} ;
      for( int i = 0; i < parts.Length; i++ ) {
        if( !parts[i].Equals( "" ) ) {
          if( parts[i].Equals( "<br>" ) ) {
            left = 5;
            top += topIncShort;
            continue;
          }
          if( blankOuts[i] == true ) {
            wordlist.Add( parts[i] );
            // Maps the blank's position in reading order to the label's index in pText.Controls.
            // wordIndex counts only added labels and pText holds nothing else, so the two stay
            // equal.
            crossRef[wordlist.Count-1] = wordIndex;
          }
          Label lb = new Label();
          lb.BackColor = backColor;
          lb.ForeColor = foreColor;
          lb.Font = font;
          lb.Left = left;
          lb.Top = top;
          lb.Height = topIncTall;
          if( blankOuts[i] == true ) {
            lb.Text = r.Replace(parts[i], blankChar);
          }
          else {
            lb.Text = parts[i];
          }
          // Width comes from the real word, so a blank takes the same room as the word it hides,
          // scaled by the textX setting.
          lb.Width = Convert.ToInt16( ((GetStringWidth( parts[i] ) + spaceWidth + 2) * (1+xScale)) );
          if( lb.Text.Length >= 8 && blankOuts[i] != true ) {
            lb.Width += 2;
          }
          if( lb.Text.IndexOfAny( noSpaceAfter ) > -1 ) {
            lb.Width += 2;
          }
          // A label that would pass rightBorder moves to the start of the next line; left then
          // moves past it with a 2 px gap.
          if( (left + lb.Width) <= rightBorder ) {
            left = (lb.Right + 2);
          }
          else {
            left = 5;
            top += topIncShort;
            lb.Left = left;
            lb.Top = top;
            left = (lb.Right + 2);
          }
          pText.Controls.Add( lb );
          wordIndex++;
        }
      }
      // A sorted copy, so the list order gives no hint of reading order; one trailing punctuation
      // char is stripped, e.g. "earth," is listed as "earth".
      ArrayList tempWords = new ArrayList();
      tempWords.AddRange( wordlist );
      tempWords.Sort();
      r = new Regex( "[^a-zA-z]$" );
      foreach( string str in tempWords) {
        lbWords.Items.Add( r.Replace( str, "" ) );
      }
    }

    private int GetStringWidth( string text ) {
      return (int) grfx.MeasureString( text, font ).Width;
    }

    private double GetStringHeight( string text ) {
      return grfx.MeasureString( text, font ).Height;
    }

    /// <summary>
    /// Compares by text, so when the same word is hidden twice either list item is accepted.
    /// Clearing SelectedIndex below raises this event again, and the guard on -1 ends that call.
    /// </summary>
    private void lbWords_SelectedIndexChanged(object sender, System.EventArgs e) {
      if( lbWords.SelectedIndex < 0 ) {
        return;
      }
      if( clickCount >= wordlist.Count ) {
        return;
      }
      Regex r = new Regex( "[^a-zA-z]$" );
      if( lbWords.SelectedItem.ToString().Equals( r.Replace(wordlist[clickCount].ToString(), "") ) ) {
        //get index in control array
        int index = Convert.ToInt16( crossRef[clickCount] );
        pText.Controls[index].Text = wordlist[clickCount].ToString();
        clickCount++;
        lbWords.Items.RemoveAt( lbWords.SelectedIndex );
        lbWords.SelectedIndex = -1;
        SetAnswer( true );
      }
      else {
        errorCount++;
        SetAnswer( false );
      }
      // With errors, the message is shown but the form stays open.
      if( clickCount == wordlist.Count ) {
        if( errorCount > 0 ) {
          MessageBox.Show( "Errors: " + errorCount );
        }
        else {
          Close();
        }
      }
    }

    private void SetAnswer( bool correct ) {
      lbAnswer.BackColor = correct ? Color.Green : Color.Red;
      lbAnswer.Visible = true;
      // DoEvents paints the marker before Sleep blocks the UI thread for 350 ms.
      Application.DoEvents();
      Thread.Sleep( 350 );
      lbAnswer.Visible = false;
    }

    private void SetColors() {
      backColor = Utils.GetColor( "backColor" );
      foreColor = Utils.GetColor( "foreColor" );
      buttonText = Utils.GetColor( "buttonText" );
      facingColor = Utils.GetColor( "facingColor" );
      Color controlColor = Utils.GetColor( "controlColor" );
      lbWords.BackColor = controlColor;
      lbWords.ForeColor = buttonText;
      pText.BackColor = backColor;
      lbReference.BackColor = facingColor;
      BackColor = facingColor;
    }
  }
}
