/*
 * A fill-in-the-blanks exercise form that loads a Bible passage, blanks out a share of its words
 * and asks the user to pick the first letter of each blank, in reading order, from an on-screen
 * letter keyboard. The constructor loads colors, creates a Graphics and font for measuring, places
 * the keys, sets the hiding fraction from the difficulty and then lays out the passage.
 * InitParagraph fills three parallel structures: the hidden words, their answer letters, and a map
 * to their labels. letterBtn_Click walks these structures with clickCount as a shared cursor. A
 * correct letter reveals the word; a wrong one only counts an error.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Media;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml;
using System.Text.RegularExpressions;

namespace SharpSwordPC
{
	public class ExFirstLetter : System.Windows.Forms.Form
	{
		/// <summary>
		/// Hidden words in reading order; entry n pairs with letterlist[n] and crossRef[n].
		/// </summary>
		private ArrayList wordlist;
		private ArrayList letterlist;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.LinkLabel letA;
		private System.Windows.Forms.LinkLabel letB;
		private System.Windows.Forms.LinkLabel letC;
		private System.Windows.Forms.LinkLabel letD;
		private System.Windows.Forms.LinkLabel letE;
		private System.Windows.Forms.LinkLabel letF;
		private System.Windows.Forms.LinkLabel letG;
		private System.Windows.Forms.LinkLabel letH;
		private System.Windows.Forms.LinkLabel letI;
		private System.Windows.Forms.LinkLabel letJ;
		private System.Windows.Forms.LinkLabel letK;
		private System.Windows.Forms.LinkLabel letL;
		private System.Windows.Forms.LinkLabel letX;
		private System.Windows.Forms.LinkLabel letW;
		private System.Windows.Forms.LinkLabel letV;
		private System.Windows.Forms.LinkLabel letU;
		private System.Windows.Forms.LinkLabel letT;
		private System.Windows.Forms.LinkLabel letS;
		private System.Windows.Forms.LinkLabel letR;
		private System.Windows.Forms.LinkLabel letQ;
		private System.Windows.Forms.LinkLabel letP;
		private System.Windows.Forms.LinkLabel letO;
		private System.Windows.Forms.LinkLabel letN;
		private System.Windows.Forms.Panel pText;
		private System.Windows.Forms.Panel pkeys;
		private System.Windows.Forms.LinkLabel letZ;
		private System.Windows.Forms.LinkLabel letY;
		private System.Windows.Forms.LinkLabel letM;
		private System.Drawing.Font font;
		private Graphics grfx;
		public System.Windows.Forms.Label lbReference;
		/// <summary>
		/// Fraction of tokens to hide; an unlisted difficulty leaves it at 0, so nothing is hidden.
		/// </summary>
		private double pct;
		private Hashtable crossRef;
		private Color buttonText;
		private Color facingColor;
		private Color backColor;
		private Color foreColor;
		private bool spaces;
		/// <summary>
		/// Count of correct answers, which is also the index of the next hidden word expected.
		/// </summary>
		private int clickCount;
		private int errorCount;
		private string blankChar;
		private System.Windows.Forms.Label lbAnswer;
		
		/// <summary>
		/// The order matters: SetColors needs the designer panels, grfx and font must exist before
		/// OrganizeLetters and InitParagraph measure text, and pct must be set before
		/// InitParagraph.
		/// </summary>
		public ExFirstLetter(XmlNode aNode, int difficulty, bool aSpaces)
		{
			InitializeComponent();
			SetColors();
			spaces = aSpaces;
			// With spaces every character of a hidden word becomes a space; otherwise only letters
			// and apostrophes become "_", so "Lord," shows as "____,".
			blankChar = aSpaces ?" " :"_";
			grfx = this.CreateGraphics();
			font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
			
			crossRef = new Hashtable();
			clickCount = errorCount = 0;
			
			OrganizeLetters(Settings.GetBool("qwerty"));
			switch(difficulty)
			{
				case (int) Common.DIFFICULTY.EASY:
					pct = 0.4;
					break;
				case (int) Common.DIFFICULTY.MEDIUM:
					pct = 0.7;
					break;
				case (int) Common.DIFFICULTY.HARD:
					pct = 0.85;
					break;
				case (int) Common.DIFFICULTY.INSANE:
					pct = 1;
					break;
			}
			InitParagraph(GetParagraphText(aNode));
			pText.Focus();

			
		}
		
		private string GetParagraphText(XmlNode node) 
		{
			// The caller's node is changed: includeNum is set to "False". The regex then strips a
			// leading book name, so "1 John 3:16" becomes "3:16".
			string bookName = node.Attributes["xmlBook"].Value;
			string refName = node.Attributes["reference"].Value;
			bool showVerseNums = false;
			
			node.Attributes["includeNum"].Value = showVerseNums.ToString();
			Regex reg = new Regex(@"^[0-9 ]*[a-zA-Z]+ +");
			refName = reg.Replace(refName,"");
			
			ArrayList passage = Utils.ParseReference(refName,bookName);
			
			Bible bible = new Bible(Settings.GetString("biblePath"));
			Settings.config["renumber"] = false;
			string paraText = bible.GetVerses(ref passage, showVerseNums);
			Settings.config["renumber"] = false;
			
			return paraText;
		}
		
		/// <summary>
		/// Lays out one label per non-empty word in pText, wrapping at maxX and at each "&lt;br&gt;"
		/// token. It also fills wordlist, letterlist and crossRef with the hidden words in reading
		/// order.
		/// </summary>
		void InitParagraph(string paraText)
		{
			const int padding = 5;
			int x = padding;
			int y = padding;
			string[] words;
			bool[] hidden;
			int count;
			int itemsToHide;
			System.Text.RegularExpressions.Regex regEx;
			int spaceWidth;
			char[] quoteChars;
			int i;
			int rnd;
			Label tmpLabel;
			int wordIndex;
			int offset;
			
			// The measured "X" height plus 2 is the base for both the line step and the label
			// height. For example, textY 10 gives a line step of 1.5 times that base.
			double letterHeight =GetStringHeight("X")  +2;
			double letterSpaceX = (Settings.GetDouble("textX")/20);
			double letterSpaceY = (Settings.GetDouble("textY")/20);
			
			int letY = Convert.ToInt16(letterHeight * (1 + letterSpaceY));
			
			double letterHeightH = (Settings.GetDouble("textH")/10);
			int letHY = Convert.ToInt16(letterHeight * (1 + letterHeightH));
			
			// The right wrap limit sits 14 px inside the panel; for the designer width of 234 it
			// is 220.
			int maxX = this.pText.Width - 14;
			
			// The trailing CRLF is removed first so the passage does not end in a "<br>" token.
			// Inner CRLFs become " <br> ", which splits out as its own token, and double spaces
			// leave empty tokens.
			regEx = new System.Text.RegularExpressions.Regex("\r\n$");
			paraText = regEx.Replace(paraText, "");
			
			regEx = new System.Text.RegularExpressions.Regex("\r\n");
			paraText = regEx.Replace(paraText, " <br> ");
			paraText = paraText.Trim();
			words = paraText.Split(' ');
			hidden = new bool[words.Length];
			// Empty and "<br>" tokens count here and can be picked, but they are skipped below, so
			// fewer words than this may end up hidden. For example, 20 tokens on EASY gives 8.
			itemsToHide = (int)(words.Length * pct);
			Random rand = new System.Random();
			
			for(count=0;count<hidden.Length;count++)
			{
				hidden[count] = false;
			}
			
			rnd = 0;
			// Rejection sampling: each pick retries until it finds an index not yet hidden.
			// Because itemsToHide never exceeds words.Length, the loop ends even at pct 1.
			for(count=0;count<itemsToHide;count++)
			{
				rnd =rand.Next(words.Length);
				while(hidden[rnd])
				{
					rnd = rand.Next(words.Length);
				}
				hidden[rnd] = true;
			}
			wordlist = new ArrayList();
			letterlist = new ArrayList();
			
			spaceWidth = GetStringWidth(" ");
			
			regEx = spaces ? new System.Text.RegularExpressions.Regex(".") : new System.Text.RegularExpressions.Regex("[a-zA-Z']");
			
			wordIndex = 0;
			quoteChars = new char[]{'@','.',',','!','(',')'};
			for (i=0; i<words.Length; i++)
			{
				if(!words[i].Equals(""))
				{
					if (words[i].Equals("<br>"))
					{
						x = 5;
						y += letY;
					}
					else
					{
						if(hidden[i])
						{
							wordlist.Add(words[i]);
							// A word opening with "(", "[" or another non-letter is asked for
							// by its first letter.
							offset = System.Text.RegularExpressions.Regex.Match(words[i], "[a-zA-Z]").Index;
							letterlist.Add(words[i].Substring(offset,1));
							// Maps answer number to control index. wordIndex counts only labels
							// actually added, so this holds only while pText contains nothing but
							// these labels in this order.
							crossRef[letterlist.Count-1] = wordIndex;
						}
						
						tmpLabel = new Label();
						tmpLabel.BackColor = backColor;
						tmpLabel.ForeColor = foreColor;
						tmpLabel.Font = font;
						tmpLabel.Left = x;
						tmpLabel.Top = y;
						tmpLabel.Height = letHY;
						
						if(hidden[i])
						{
							tmpLabel.Text = regEx.Replace(words[i], blankChar);
						}
						else
						{
							tmpLabel.Text = words[i];
						}
						
						// The width comes from the real word, not the blanked text, so revealing
						// the word later needs no relayout. For example, a 30 px word with a 3 px
						// space and textX 10 gives 35 × 1.5 = 52.5, which Convert.ToInt16 rounds
						// to 52.
						tmpLabel.Width = Convert.ToInt16((GetStringWidth(words[i]) + spaceWidth + 2) * (1+letterSpaceX));
						if(tmpLabel.Text.Length >= 8)
						{
							tmpLabel.Width +=2;
						}
						if(tmpLabel.Text.IndexOfAny(quoteChars)> -1)
						{
							tmpLabel.Width +=2;
						}
						if((x+tmpLabel.Width) <= maxX)
						{
							// The next x is the right edge plus 2; the spacing factor already
							// widened the label.
							x = tmpLabel.Right+2;
						}
						else
						{
							// A word that does not fit starts a new line at the padding. A word
							// wider than maxX still overflows, and the panel scrolls.
							x = 5;
							y += letY;
							tmpLabel.Left = x;
							tmpLabel.Top = y;
							x = tmpLabel.Right+2;
						}
						this.pText.Controls.Add(tmpLabel);
						wordIndex++;
					}
				}
			}
		}
		
		int GetStringWidth(string text)
		{
			// The width is truncated to a whole pixel.
			return (int)grfx.MeasureString(text, font).Width;
		}
		
		double GetStringHeight(string text)
		{
			return grfx.MeasureString(text, font).Height;
		}
		
		/// <summary>
		/// Answers must come in reading order: only the hidden word at clickCount can be matched.
		/// Its letter is upper-cased and compared with the key text "A".."Z". Once all words are
		/// answered, further clicks return at once.
		/// </summary>
		void letterBtn_Click(object sender, System.EventArgs e)
		{
			int index;
			System.Windows.Forms.LinkLabel letter = (System.Windows.Forms.LinkLabel)sender;
			if(clickCount >= letterlist.Count)
			{
				return;
			}

			if(((string)letterlist[clickCount]).ToUpper().Equals(letter.Text))
			{
				// crossRef turns the answer number into the index of the word's label among
				// pText's controls.
				index = Convert.ToInt16(this.crossRef[clickCount]);
				pText.Controls[index].Text = wordlist[clickCount].ToString();
				clickCount++;
				SetAnswer(true);
			}
			else
			{
				errorCount++;
				SetAnswer(false);
			}
			if(clickCount == letterlist.Count)
			{
				// With errors the form stays open after the message; with none it closes.
				if(errorCount>0)
				{
					MessageBox.Show("Errors: " +errorCount.ToString());
					return;
				}
				else
				{
					this.Close();
				}
			}
		}
		
		/// <summary>
		/// DoEvents lets the colored label paint before Sleep blocks the UI thread, so each click
		/// shows green or red for 350 ms.
		/// </summary>
		void SetAnswer(bool correct)
		{
			this.lbAnswer.BackColor = correct ? Color.Green : Color.Red;
			this.lbAnswer.Visible = true;
			Application.DoEvents();
			System.Threading.Thread.Sleep(350);
			this.lbAnswer.Visible = false;
		}
		
		/// <summary>
		/// The position arrays are in alphabetical order, and letterIndex maps each key's text to
		/// that index. Offsets scale by setting/20, e.g. keysX 10 moves 46 to 69.
		/// </summary>
		void OrganizeLetters(bool qwerty)
		{
			string[] letters;
			int[] letleft;
			int[] lettop;
			Hashtable letterIndex;
			int i;
			double xWidth;
			double yWidth;
			Font fnt;
			SizeF mySize;
			int index;

			letters = new string[]{"A","B","C","D","E","F","G","H","I","J","K",
								"L","M","N","O","P","Q","R","S","T","U","V","W",
								"X","Y","Z"};
			// The QWERTY layout uses three rows with tops 3, 23 and 43. The other layout puts A–M
			// in a row at top 1 and N–Z at top 21, spaced 16 px apart.
			if(qwerty)
			{
				letleft = new int[]{46,120,87,76,71,93,109,126,146,142,156,174,
							151,135,159,178,36,87,62,99,130,104,52,72,115,57};
				
				lettop = new int[]{23,43,43,23,3,23,23,23,3,23,23,23,43,43,3,3,3,3,23,3,3,43,3,43,3,43};
			}
			else
			{
				letleft = new int[]{12,28,44,60,76,92,108,124,140,156,172,188,204,14,30,46,62,78,94,
								110,126,142,158,174,190,206};
				
				lettop = new int[]{1,1,1,1,1,1,1,1,1,1,1,1,1,21,21,21,21,21,21,21,21,21,21,21,21,21};
			}

			letterIndex = new Hashtable();

			for(i=0;i<letleft.Length;i++)
			{
				letterIndex.Add(letters[i],i);
			}
			xWidth = (Settings.GetDouble("keysX")/20);
			yWidth = (Settings.GetDouble("keysY")/20);
			fnt = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Regular);
			// Keys are found by their Text, not their name, so the designer Location of each key
			// is overwritten here. Width is re-measured at 11 pt plus 2 px.
			foreach(System.Windows.Forms.LinkLabel control in this.pkeys.Controls)
			{
				index = Convert.ToInt16(letterIndex[control.Text]);
				control.Left = Convert.ToInt16(letleft[index] * (1+xWidth));
				control.Top = Convert.ToInt16(lettop[index] * (1+yWidth));
				mySize = this.grfx.MeasureString(control.Text, fnt);
				control.Width = Convert.ToInt16(mySize.Width)+2;
				control.BackColor = this.facingColor;
				control.ForeColor = this.buttonText;
			}
		}
		
		/// <summary>
		/// These colors are stored for later use by the word labels in InitParagraph and the keys
		/// in OrganizeLetters, so this must run before both.
		/// </summary>
		void SetColors()
		{
			backColor = Utils.GetColor("backColor");
			foreColor = Utils.GetColor("foreColor");
			buttonText = Utils.GetColor("buttonText");
			facingColor = Utils.GetColor("facingColor");
			pText.BackColor = backColor;
			pkeys.BackColor = facingColor;
			lbReference.BackColor = facingColor;
			this.BackColor = facingColor;

		}
		
		protected override void Dispose( bool disposing ) {
			if( disposing && (components != null)) {
				components.Dispose();
			}
			// The Graphics and font created in the constructor are released here.
			if( disposing ) {
				grfx.Dispose();
				font.Dispose();
			}
			base.Dispose( disposing );
		}
		
		
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Every key's Click is wired to letterBtn_Click; the designer key positions are replaced
		/// at run time by OrganizeLetters.
		/// </summary>
		private void InitializeComponent() {
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.letA = new System.Windows.Forms.LinkLabel();
			this.letB = new System.Windows.Forms.LinkLabel();
			this.letC = new System.Windows.Forms.LinkLabel();
			this.letD = new System.Windows.Forms.LinkLabel();
			this.letE = new System.Windows.Forms.LinkLabel();
			this.letF = new System.Windows.Forms.LinkLabel();
			this.letG = new System.Windows.Forms.LinkLabel();
			this.letH = new System.Windows.Forms.LinkLabel();
			this.letI = new System.Windows.Forms.LinkLabel();
			this.letJ = new System.Windows.Forms.LinkLabel();
			this.letK = new System.Windows.Forms.LinkLabel();
			this.letL = new System.Windows.Forms.LinkLabel();
			this.letX = new System.Windows.Forms.LinkLabel();
			this.letW = new System.Windows.Forms.LinkLabel();
			this.letV = new System.Windows.Forms.LinkLabel();
			this.letU = new System.Windows.Forms.LinkLabel();
			this.letT = new System.Windows.Forms.LinkLabel();
			this.letS = new System.Windows.Forms.LinkLabel();
			this.letR = new System.Windows.Forms.LinkLabel();
			this.letQ = new System.Windows.Forms.LinkLabel();
			this.letP = new System.Windows.Forms.LinkLabel();
			this.letO = new System.Windows.Forms.LinkLabel();
			this.letN = new System.Windows.Forms.LinkLabel();
			this.pText = new System.Windows.Forms.Panel();
			this.pkeys = new System.Windows.Forms.Panel();
			this.letZ = new System.Windows.Forms.LinkLabel();
			this.letY = new System.Windows.Forms.LinkLabel();
			this.letM = new System.Windows.Forms.LinkLabel();
			this.lbReference = new System.Windows.Forms.Label();
			this.lbAnswer = new System.Windows.Forms.Label();
			this.pkeys.SuspendLayout();
			this.SuspendLayout();
			// 
			// letA
			// 
			this.letA.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letA.Location = new System.Drawing.Point(46, 23);
			this.letA.Name = "letA";
			this.letA.Size = new System.Drawing.Size(16, 20);
			this.letA.TabIndex = 0;
			this.letA.Text = "A";
			this.letA.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letB
			// 
			this.letB.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letB.Location = new System.Drawing.Point(120, 43);
			this.letB.Name = "letB";
			this.letB.Size = new System.Drawing.Size(16, 20);
			this.letB.TabIndex = 1;
			this.letB.Text = "B";
			this.letB.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letC
			// 
			this.letC.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letC.Location = new System.Drawing.Point(87, 43);
			this.letC.Name = "letC";
			this.letC.Size = new System.Drawing.Size(16, 20);
			this.letC.TabIndex = 2;
			this.letC.Text = "C";
			this.letC.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letD
			// 
			this.letD.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letD.Location = new System.Drawing.Point(76, 23);
			this.letD.Name = "letD";
			this.letD.Size = new System.Drawing.Size(16, 20);
			this.letD.TabIndex = 3;
			this.letD.Text = "D";
			this.letD.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letE
			// 
			this.letE.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letE.Location = new System.Drawing.Point(71, 3);
			this.letE.Name = "letE";
			this.letE.Size = new System.Drawing.Size(13, 20);
			this.letE.TabIndex = 4;
			this.letE.Text = "E";
			this.letE.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letF
			// 
			this.letF.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letF.Location = new System.Drawing.Point(93, 23);
			this.letF.Name = "letF";
			this.letF.Size = new System.Drawing.Size(16, 20);
			this.letF.TabIndex = 5;
			this.letF.Text = "F";
			this.letF.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letG
			// 
			this.letG.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letG.Location = new System.Drawing.Point(109, 23);
			this.letG.Name = "letG";
			this.letG.Size = new System.Drawing.Size(16, 20);
			this.letG.TabIndex = 6;
			this.letG.Text = "G";
			this.letG.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letH
			// 
			this.letH.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letH.Location = new System.Drawing.Point(126, 23);
			this.letH.Name = "letH";
			this.letH.Size = new System.Drawing.Size(16, 20);
			this.letH.TabIndex = 7;
			this.letH.Text = "H";
			this.letH.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letI
			// 
			this.letI.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letI.Location = new System.Drawing.Point(146, 3);
			this.letI.Name = "letI";
			this.letI.Size = new System.Drawing.Size(13, 20);
			this.letI.TabIndex = 8;
			this.letI.Text = "I";
			this.letI.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letJ
			// 
			this.letJ.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letJ.Location = new System.Drawing.Point(142, 23);
			this.letJ.Name = "letJ";
			this.letJ.Size = new System.Drawing.Size(12, 20);
			this.letJ.TabIndex = 9;
			this.letJ.Text = "J";
			this.letJ.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letK
			// 
			this.letK.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letK.Location = new System.Drawing.Point(156, 23);
			this.letK.Name = "letK";
			this.letK.Size = new System.Drawing.Size(15, 20);
			this.letK.TabIndex = 10;
			this.letK.Text = "K";
			this.letK.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letL
			// 
			this.letL.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letL.Location = new System.Drawing.Point(174, 23);
			this.letL.Name = "letL";
			this.letL.Size = new System.Drawing.Size(16, 20);
			this.letL.TabIndex = 11;
			this.letL.Text = "L";
			this.letL.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letX
			// 
			this.letX.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letX.Location = new System.Drawing.Point(72, 43);
			this.letX.Name = "letX";
			this.letX.Size = new System.Drawing.Size(16, 20);
			this.letX.TabIndex = 23;
			this.letX.Text = "X";
			this.letX.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letW
			// 
			this.letW.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letW.Location = new System.Drawing.Point(52, 3);
			this.letW.Name = "letW";
			this.letW.Size = new System.Drawing.Size(16, 20);
			this.letW.TabIndex = 22;
			this.letW.Text = "W";
			this.letW.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letV
			// 
			this.letV.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letV.Location = new System.Drawing.Point(104, 43);
			this.letV.Name = "letV";
			this.letV.Size = new System.Drawing.Size(16, 20);
			this.letV.TabIndex = 21;
			this.letV.Text = "V";
			this.letV.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letU
			// 
			this.letU.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letU.Location = new System.Drawing.Point(130, 3);
			this.letU.Name = "letU";
			this.letU.Size = new System.Drawing.Size(16, 20);
			this.letU.TabIndex = 20;
			this.letU.Text = "U";
			this.letU.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letT
			// 
			this.letT.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letT.Location = new System.Drawing.Point(99, 3);
			this.letT.Name = "letT";
			this.letT.Size = new System.Drawing.Size(16, 20);
			this.letT.TabIndex = 19;
			this.letT.Text = "T";
			this.letT.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letS
			// 
			this.letS.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letS.Location = new System.Drawing.Point(62, 23);
			this.letS.Name = "letS";
			this.letS.Size = new System.Drawing.Size(16, 20);
			this.letS.TabIndex = 18;
			this.letS.Text = "S";
			this.letS.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letR
			// 
			this.letR.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letR.Location = new System.Drawing.Point(87, 3);
			this.letR.Name = "letR";
			this.letR.Size = new System.Drawing.Size(14, 20);
			this.letR.TabIndex = 17;
			this.letR.Text = "R";
			this.letR.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letQ
			// 
			this.letQ.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letQ.Location = new System.Drawing.Point(36, 3);
			this.letQ.Name = "letQ";
			this.letQ.Size = new System.Drawing.Size(16, 20);
			this.letQ.TabIndex = 16;
			this.letQ.Text = "Q";
			this.letQ.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letP
			// 
			this.letP.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letP.Location = new System.Drawing.Point(178, 3);
			this.letP.Name = "letP";
			this.letP.Size = new System.Drawing.Size(16, 20);
			this.letP.TabIndex = 15;
			this.letP.Text = "P";
			this.letP.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letO
			// 
			this.letO.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letO.Location = new System.Drawing.Point(159, 3);
			this.letO.Name = "letO";
			this.letO.Size = new System.Drawing.Size(16, 20);
			this.letO.TabIndex = 14;
			this.letO.Text = "O";
			this.letO.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letN
			// 
			this.letN.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letN.Location = new System.Drawing.Point(135, 43);
			this.letN.Name = "letN";
			this.letN.Size = new System.Drawing.Size(16, 20);
			this.letN.TabIndex = 13;
			this.letN.Text = "N";
			this.letN.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// pText
			// 
			this.pText.AutoScroll = true;
			this.pText.Location = new System.Drawing.Point(3, 3);
			this.pText.Name = "pText";
			this.pText.Size = new System.Drawing.Size(234, 176);
			// 
			// pkeys
			// 
			this.pkeys.BackColor = System.Drawing.Color.White;
			this.pkeys.Controls.Add(this.letB);
			this.pkeys.Controls.Add(this.letA);
			this.pkeys.Controls.Add(this.letZ);
			this.pkeys.Controls.Add(this.letC);
			this.pkeys.Controls.Add(this.letY);
			this.pkeys.Controls.Add(this.letD);
			this.pkeys.Controls.Add(this.letX);
			this.pkeys.Controls.Add(this.letE);
			this.pkeys.Controls.Add(this.letW);
			this.pkeys.Controls.Add(this.letF);
			this.pkeys.Controls.Add(this.letV);
			this.pkeys.Controls.Add(this.letG);
			this.pkeys.Controls.Add(this.letU);
			this.pkeys.Controls.Add(this.letH);
			this.pkeys.Controls.Add(this.letT);
			this.pkeys.Controls.Add(this.letI);
			this.pkeys.Controls.Add(this.letS);
			this.pkeys.Controls.Add(this.letJ);
			this.pkeys.Controls.Add(this.letR);
			this.pkeys.Controls.Add(this.letK);
			this.pkeys.Controls.Add(this.letQ);
			this.pkeys.Controls.Add(this.letL);
			this.pkeys.Controls.Add(this.letP);
			this.pkeys.Controls.Add(this.letM);
			this.pkeys.Controls.Add(this.letO);
			this.pkeys.Controls.Add(this.letN);
			this.pkeys.Location = new System.Drawing.Point(3, 202);
			this.pkeys.Name = "pkeys";
			this.pkeys.Size = new System.Drawing.Size(234, 66);
			// 
			// letZ
			// 
			this.letZ.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letZ.Location = new System.Drawing.Point(57, 43);
			this.letZ.Name = "letZ";
			this.letZ.Size = new System.Drawing.Size(16, 20);
			this.letZ.TabIndex = 25;
			this.letZ.Text = "Z";
			this.letZ.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letY
			// 
			this.letY.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letY.Location = new System.Drawing.Point(115, 3);
			this.letY.Name = "letY";
			this.letY.Size = new System.Drawing.Size(16, 20);
			this.letY.TabIndex = 24;
			this.letY.Text = "Y";
			this.letY.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// letM
			// 
			this.letM.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
			this.letM.Location = new System.Drawing.Point(151, 43);
			this.letM.Name = "letM";
			this.letM.Size = new System.Drawing.Size(16, 20);
			this.letM.TabIndex = 12;
			this.letM.Text = "M";
			this.letM.Click += new System.EventHandler(this.letterBtn_Click);
			// 
			// lbReference
			// 
			this.lbReference.Location = new System.Drawing.Point(65, 184);
			this.lbReference.Name = "lbReference";
			this.lbReference.Size = new System.Drawing.Size(161, 17);
			this.lbReference.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbAnswer
			// 
			this.lbAnswer.BackColor = System.Drawing.Color.Red;
			this.lbAnswer.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.lbAnswer.Location = new System.Drawing.Point(4, 184);
			this.lbAnswer.Name = "lbAnswer";
			this.lbAnswer.Size = new System.Drawing.Size(57, 13);
			this.lbAnswer.Visible = false;
			// 
			// ExFirstLetter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.lbAnswer);
			this.Controls.Add(this.lbReference);
			this.Controls.Add(this.pkeys);
			this.Controls.Add(this.pText);
			this.Menu = this.mainMenu1;
			this.Name = "ExFirstLetter";
			this.Text = "Fill in the Blanks";
			this.pkeys.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
