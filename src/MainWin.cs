/*
 * Runs the main window around one verses XmlDocument that every opened window shares. The
 * constructor fills the controls from Settings and the document. The four review buttons open a
 * ReviewList with their slot number and the chosen category. Menu items open modal windows through
 * ShowWindow, which saves the document once each window closes; after Move or Categories, the
 * category lists are rebuilt. The Settings item copies values back into Settings.config, saves it,
 * then relabels and recolors the buttons, and Add appends a new Verse element and saves at once.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace SharpSwordPC
{
	/// <summary>
	/// The main window: the review buttons for the chosen category, adding a verse, and a menu
	/// for the other windows.
	/// </summary>
	public class MainWin : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem miMenu;
		private System.Windows.Forms.MenuItem miExercises;
		private System.Windows.Forms.MenuItem miManage;
		private System.Windows.Forms.MenuItem miCategories;
		private System.Windows.Forms.MenuItem miSearch;
		private System.Windows.Forms.MenuItem miSettings;
		private System.Windows.Forms.MenuItem miAbout;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbCategory;
		private SharpSwordPC.ButtonList buttonList1;
		private System.Windows.Forms.Button btnPeriod0;
		private System.Windows.Forms.Button btnPeriod1;
		private System.Windows.Forms.Button btnPeriod2;
		private System.Windows.Forms.Button btnPeriod3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbBook;
		private System.Windows.Forms.TextBox tbReference;
		private System.Windows.Forms.ComboBox cmbAddCategory;
		private System.Windows.Forms.Button btnAdd;

		/// <summary>
		/// The document given by the caller; every window works on it, and it is written to
		/// Program.versesPath after each dialog closes and after each add.
		/// </summary>
		private XmlDocument versesDoc;

		public MainWin(XmlDocument aDoc)
		{
			InitializeComponent();
			versesDoc = aDoc;
			SetColors();
			LabelButtons();
			foreach (String book in Settings.GetStringArray("booksArray"))
				cmbBook.Items.Add(book);
			// booksArray must hold at least one book, since setting index 0 on an empty list
			// throws.
			cmbBook.SelectedIndex = 0;
			InitCategories();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.miMenu = new System.Windows.Forms.MenuItem();
			this.miExercises = new System.Windows.Forms.MenuItem();
			this.miManage = new System.Windows.Forms.MenuItem();
			this.miCategories = new System.Windows.Forms.MenuItem();
			this.miSearch = new System.Windows.Forms.MenuItem();
			this.miSettings = new System.Windows.Forms.MenuItem();
			this.miAbout = new System.Windows.Forms.MenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbCategory = new System.Windows.Forms.ComboBox();
			this.buttonList1 = new SharpSwordPC.ButtonList();
			this.btnPeriod0 = new System.Windows.Forms.Button();
			this.btnPeriod1 = new System.Windows.Forms.Button();
			this.btnPeriod2 = new System.Windows.Forms.Button();
			this.btnPeriod3 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbBook = new System.Windows.Forms.ComboBox();
			this.tbReference = new System.Windows.Forms.TextBox();
			this.cmbAddCategory = new System.Windows.Forms.ComboBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.buttonList1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.miMenu);
			// 
			// miMenu
			// 
			this.miMenu.MenuItems.Add(this.miExercises);
			this.miMenu.MenuItems.Add(this.miManage);
			this.miMenu.MenuItems.Add(this.miCategories);
			this.miMenu.MenuItems.Add(this.miSearch);
			this.miMenu.MenuItems.Add(this.miSettings);
			this.miMenu.MenuItems.Add(this.miAbout);
			this.miMenu.Text = "Menu";
			// 
			// miExercises
			// 
			this.miExercises.Text = "Exercises";
			this.miExercises.Click += new System.EventHandler(this.miExercises_Click);
			// 
			// miManage
			// 
			this.miManage.Text = "Manage Verses";
			this.miManage.Click += new System.EventHandler(this.miManage_Click);
			// 
			// miCategories
			// 
			this.miCategories.Text = "Categories";
			this.miCategories.Click += new System.EventHandler(this.miCategories_Click);
			// 
			// miSearch
			// 
			this.miSearch.Text = "Search";
			this.miSearch.Click += new System.EventHandler(this.miSearch_Click);
			// 
			// miSettings
			// 
			this.miSettings.Text = "Settings";
			this.miSettings.Click += new System.EventHandler(this.miSettings_Click);
			// 
			// miAbout
			// 
			this.miAbout.Text = "About";
			this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(5, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 20);
			this.label1.Text = "Category:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cmbCategory
			// 
			this.cmbCategory.Location = new System.Drawing.Point(69, 2);
			this.cmbCategory.Name = "cmbCategory";
			this.cmbCategory.Size = new System.Drawing.Size(168, 22);
			this.cmbCategory.TabIndex = 0;
			// 
			// buttonList1
			// 
			this.buttonList1.Controls.Add(this.btnPeriod0);
			this.buttonList1.Controls.Add(this.btnPeriod1);
			this.buttonList1.Controls.Add(this.btnPeriod2);
			this.buttonList1.Controls.Add(this.btnPeriod3);
			this.buttonList1.Location = new System.Drawing.Point(4, 30);
			this.buttonList1.Name = "buttonList1";
			this.buttonList1.Size = new System.Drawing.Size(233, 166);
			this.buttonList1.TabIndex = 1;
			// 
			// btnPeriod0
			// 
			this.btnPeriod0.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.btnPeriod0.Location = new System.Drawing.Point(0, 0);
			this.btnPeriod0.Name = "btnPeriod0";
			this.btnPeriod0.Size = new System.Drawing.Size(233, 40);
			this.btnPeriod0.TabIndex = 0;
			this.btnPeriod0.Tag = 0;
			this.btnPeriod0.Click += new System.EventHandler(this.btnPeriod_Click);
			// 
			// btnPeriod1
			// 
			this.btnPeriod1.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.btnPeriod1.Location = new System.Drawing.Point(0, 42);
			this.btnPeriod1.Name = "btnPeriod1";
			this.btnPeriod1.Size = new System.Drawing.Size(233, 40);
			this.btnPeriod1.TabIndex = 1;
			this.btnPeriod1.Tag = 1;
			this.btnPeriod1.Click += new System.EventHandler(this.btnPeriod_Click);
			// 
			// btnPeriod2
			// 
			this.btnPeriod2.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.btnPeriod2.Location = new System.Drawing.Point(0, 84);
			this.btnPeriod2.Name = "btnPeriod2";
			this.btnPeriod2.Size = new System.Drawing.Size(233, 40);
			this.btnPeriod2.TabIndex = 2;
			this.btnPeriod2.Tag = 2;
			this.btnPeriod2.Click += new System.EventHandler(this.btnPeriod_Click);
			// 
			// btnPeriod3
			// 
			this.btnPeriod3.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.btnPeriod3.Location = new System.Drawing.Point(0, 126);
			this.btnPeriod3.Name = "btnPeriod3";
			this.btnPeriod3.Size = new System.Drawing.Size(233, 40);
			this.btnPeriod3.TabIndex = 3;
			this.btnPeriod3.Tag = 3;
			this.btnPeriod3.Click += new System.EventHandler(this.btnPeriod_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(5, 201);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.Text = "Add a verse:";
			// 
			// cmbBook
			// 
			this.cmbBook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBook.Location = new System.Drawing.Point(4, 218);
			this.cmbBook.Name = "cmbBook";
			this.cmbBook.Size = new System.Drawing.Size(120, 22);
			this.cmbBook.TabIndex = 2;
			// 
			// tbReference
			// 
			this.tbReference.Location = new System.Drawing.Point(128, 218);
			this.tbReference.Name = "tbReference";
			this.tbReference.Size = new System.Drawing.Size(109, 22);
			this.tbReference.TabIndex = 3;
			// 
			// cmbAddCategory
			// 
			this.cmbAddCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAddCategory.Location = new System.Drawing.Point(4, 244);
			this.cmbAddCategory.Name = "cmbAddCategory";
			this.cmbAddCategory.Size = new System.Drawing.Size(168, 22);
			this.cmbAddCategory.TabIndex = 4;
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(176, 244);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(61, 22);
			this.btnAdd.TabIndex = 5;
			this.btnAdd.Text = "Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// MainWin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.cmbAddCategory);
			this.Controls.Add(this.tbReference);
			this.Controls.Add(this.cmbBook);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.buttonList1);
			this.Controls.Add(this.cmbCategory);
			this.Controls.Add(this.label1);
			this.Menu = this.mainMenu1;
			this.Name = "MainWin";
			this.Text = "SharpSword";
			this.buttonList1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Each review button shows the name of the period its slot in periods points to.
		/// </summary>
		private void LabelButtons()
		{
			// periods maps a button slot to an index into periodNames; with periods {0,2,3,4}, the
			// button tagged 1 shows periodNames[2], so periods needs four entries that are all
			// valid indexes.
			int[] periods = Settings.GetIntArray("periods");
			String[] periodNames = Settings.GetStringArray("periodNames");
			foreach (Button btn in buttonList1.Controls)
				btn.Text = periodNames[periods[(int)btn.Tag]];
		}

		private void InitCategories()
		{
			// Both lists are rebuilt from the document, so this must run again whenever categories
			// or verses may have changed.
			Utils.InitCmbCategory(versesDoc, ref cmbCategory, true);
			Utils.InitCmbCategory(versesDoc, ref cmbAddCategory, false);
		}

		/// <summary>
		/// Every window works on the one verses document, so it is saved after each one closes.
		/// </summary>
		private void ShowWindow(Form win)
		{
			// ShowDialog blocks until the window closes, so the save below sees all of its
			// changes.
			win.ShowDialog();
			win.Dispose();
			versesDoc.Save(Program.versesPath);
		}

		private void btnPeriod_Click(object sender, System.EventArgs e)
		{
			// The button's Tag (0 to 3) is passed as the slot, along with the category string
			// built from cmbCategory.
			ShowWindow(new ReviewList(versesDoc, (int)((Button)sender).Tag, Utils.BuildCategoryString(versesDoc, ref cmbCategory)));
		}

		private void miExercises_Click(object sender, System.EventArgs e)
		{
			ShowWindow(new ExcerciseList(versesDoc));
		}

		private void miManage_Click(object sender, System.EventArgs e)
		{
			ShowWindow(new Move(versesDoc));
			InitCategories();
		}

		private void miCategories_Click(object sender, System.EventArgs e)
		{
			// The document goes by ref, so the constructor may replace versesDoc; ShowWindow then
			// saves whatever the field holds.
			ShowWindow(new Categories(ref versesDoc));
			InitCategories();
		}

		private void miSearch_Click(object sender, System.EventArgs e)
		{
			ShowWindow(new Search());
		}

		private void miAbout_Click(object sender, System.EventArgs e)
		{
			ShowWindow(new About());
		}

		private void miSettings_Click(object sender, System.EventArgs e)
		{
			// Not run through ShowWindow: this window changes the config, not the verses document,
			// so only the config is saved.
			SettingsWin win = new SettingsWin();
			win.ShowDialog();
			// The window stores most changes itself; these it leaves to its caller. The indent
			// lists hold "0" to "4", so the index is the size.
			Settings.config["periods"] = win.periods;
			Settings.config["indentSizeVerse"] = win.cmbIndentSizeVerse.SelectedIndex;
			Settings.config["indentSizeNoVerse"] = win.cmbIndentSizeNoVerse.SelectedIndex;
			// The items are the strings "-5" to "20"; with nothing selected, SelectedItem is null
			// and Convert.ToInt32 gives 0.
			Settings.config["keysX"] = Convert.ToInt32(win.cmbKeysX.SelectedItem);
			Settings.config["keysY"] = Convert.ToInt32(win.cmbKeysY.SelectedItem);
			Settings.config["textX"] = Convert.ToInt32(win.cmbTextX.SelectedItem);
			Settings.config["textY"] = Convert.ToInt32(win.cmbTextY.SelectedItem);
			Settings.config["textH"] = Convert.ToInt32(win.cmbTextH.SelectedItem);
			win.Dispose();
			Program.SaveConfig();
			// Relabel and recolor so the main window shows the new periods and colors at once.
			LabelButtons();
			SetColors();
		}

		private void SetColors()
		{
			Color buttonColor = Utils.GetColor("buttonColor");
			Color buttonText = Utils.GetColor("buttonText");
			Color controlColor = Utils.GetColor("controlColor");
			foreach (Button btn in buttonList1.Controls)
			{
				btn.BackColor = buttonColor;
				btn.ForeColor = buttonText;
			}
			btnAdd.BackColor = buttonColor;
			btnAdd.ForeColor = buttonText;
			cmbCategory.BackColor = controlColor;
			cmbCategory.ForeColor = buttonText;
			cmbBook.BackColor = controlColor;
			cmbBook.ForeColor = buttonText;
			cmbAddCategory.BackColor = controlColor;
			cmbAddCategory.ForeColor = buttonText;
			tbReference.BackColor = controlColor;
			tbReference.ForeColor = buttonText;
			buttonList1.BackColor = Utils.GetColor("facingColor");
			this.BackColor = Utils.GetColor("facingColor");
		}

		/// <summary>
		/// Makes a new verse, due under New today, from the chosen book, the typed chapter and
		/// verses and their text in the Bible files.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			String book = cmbBook.SelectedItem.ToString();
			// bookCrossRef maps the shown book name to the name used in the Bible files; a missing
			// key gives null, and ToString then throws.
			String xmlBook = Settings.GetHashtable("bookCrossRef")[book].ToString();
			ArrayList verses = Utils.ParseReference(tbReference.Text, xmlBook);
			String text = "";
			// The Bible files are read only when the reference parses to at least one verse;
			// otherwise text stays empty and the error path is taken.
			if (verses.Count > 0)
				text = new Bible(Settings.GetString("biblePath")).GetVerses(ref verses);
			if (text.Equals(""))
			{
				Utils.DisplayError("No verse text was found for " + book + " " + tbReference.Text + ".");
				return;
			}

			XmlElement verse = versesDoc.CreateElement("Verse");
			// For book "John" and text "3:16" the reference is "John 3:16".
			verse.SetAttribute("reference", book + " " + tbReference.Text);
			verse.SetAttribute("xmlBook", xmlBook);
			verse.SetAttribute("category", cmbAddCategory.SelectedItem.ToString());
			// A new verse starts in period 0 with today's date as eight invariant digits (year,
			// month, day).
			verse.SetAttribute("period", "0");
			verse.SetAttribute("date", DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			verse.SetAttribute("future", "False");
			// The bool is stored as "True" or "False", the same form as "future".
			verse.SetAttribute("includeNum", Settings.GetBool("includeVerseNumber").ToString());
			verse.InnerText = text;
			versesDoc.DocumentElement.AppendChild(verse);
			versesDoc.Save(Program.versesPath);
			InitCategories();
			// Only the reference is cleared, so the book and category stay chosen for the next
			// add.
			tbReference.Text = "";
		}
	}
}
