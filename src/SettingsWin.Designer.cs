namespace SharpSwordPC
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Settings window
    /// </summary>
    public partial class SettingsWin : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Main menu.
        /// </summary>
        private System.Windows.Forms.MainMenu mainMenu1;

        /// <summary>
        /// Tab container
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;

        /// <summary>
        /// Tab for managing `our' Three buttons.
        /// </summary>
        private System.Windows.Forms.TabPage Buttons;

        /// <summary>
        /// Misc. options tab.
        /// </summary>
        private System.Windows.Forms.TabPage Misc;

        /// <summary>
        /// List of period names.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPeriods;

        /// <summary>
        /// New period assigner button 4.
        /// </summary>
        private System.Windows.Forms.Button btn4;

        /// <summary>
        /// New period assigner button 3.
        /// </summary>
        private System.Windows.Forms.Button btn3;

        /// <summary>
        /// New period assigner button 2.
        /// </summary>
        private System.Windows.Forms.Button btn2;

        /// <summary>
        /// Instruction label for the Buttons tab.
        /// </summary>
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Review multiple verses with verse numbers.
        /// </summary>
        public System.Windows.Forms.CheckBox cbIncludeNumber;

        /// <summary>
        /// Label for indenting with verse number.
        /// </summary>
        public System.Windows.Forms.Label label2;

        /// <summary>
        /// Indent for verse with verse numbers.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbIndentSizeVerse;

        /// <summary>
        /// Use QWERTY layout for exercises.
        /// </summary>
        public System.Windows.Forms.CheckBox cbQwerty;

        /// <summary>
        /// Indent for verse without verse numbers.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbIndentSizeNoVerse;

        /// <summary>
        /// Label for indenting without verse numbers.
        /// </summary>
        public System.Windows.Forms.Label label3;

        /// <summary>
        /// Indent verses for multiple verses also, not just for single verses.
        /// </summary>
        public System.Windows.Forms.CheckBox cbIndentMultiple;

        /// <summary>
        /// Indent verses for single verses.
        /// </summary>
        public System.Windows.Forms.CheckBox cbIndentSingle;

        /// <summary>
        /// View tab.
        /// </summary>
        private System.Windows.Forms.TabPage View;

        /// <summary>
        /// View tab button set default.
        /// </summary>
        private System.Windows.Forms.Button btnReset;

        /// <summary>
        /// View tab control type chooser.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbControlType;

        /// <summary>
        /// View picker button.
        /// </summary>
        private System.Windows.Forms.Button btnPicker;

        /// <summary>
        /// Text for sample entry box.
        /// </summary>
        public System.Windows.Forms.TextBox tbSample;

        /// <summary>
        /// Color button container.
        /// </summary>
        public System.Windows.Forms.Panel pColor;

        /// <summary>
        /// Color button.
        /// </summary>
        public System.Windows.Forms.Button button1;

        /// <summary>
        /// Color button.
        /// </summary>
        public System.Windows.Forms.Button button0;

        /// <summary>
        /// Font Size.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbFontSize;

        /// <summary>
        /// False if colors will be ignored and default colors used.
        /// </summary>
        public System.Windows.Forms.CheckBox cbColor;

        /// <summary>
        /// View tab font size label.
        /// </summary>
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Check box for default new period being new
        /// </summary>
        public System.Windows.Forms.CheckBox cbPeriodDefault;

        /// <summary>
        /// The Device tab.
        /// </summary>
        private System.Windows.Forms.TabPage Device;

        /// <summary>
        /// X spacing label.
        /// </summary>
        private System.Windows.Forms.Label label5;

        /// <summary>
        /// Y spacing label.
        /// </summary>
        private System.Windows.Forms.Label label6;

        /// <summary>
        /// Y size label.
        /// </summary>
        private System.Windows.Forms.Label label7;

        /// <summary>
        /// X size label.
        /// </summary>
        private System.Windows.Forms.Label label8;

        /// <summary>
        /// Control for horizontal spacing of non-touchable exerciser elements.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbKeysX;

        /// <summary>
        /// Control for vertical spacing of non-touchable exerciser elements.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbKeysY;

        /// <summary>
        /// Control for vertical spacing of their text.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbTextY;

        /// <summary>
        /// Control for horizontal spacing of their text.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbTextX;

        /// <summary>
        /// Text height label.
        /// </summary>
        private System.Windows.Forms.Label label9;

        /// <summary>
        /// Control for vertical size of their text.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbTextH;

        /// <summary>
        /// Show first word
        /// </summary>
        public System.Windows.Forms.CheckBox cbFirstWord;
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.Misc = new System.Windows.Forms.TabPage();
            this.cbFirstWord = new System.Windows.Forms.CheckBox();
            this.cbPeriodDefault = new System.Windows.Forms.CheckBox();
            this.cbColor = new System.Windows.Forms.CheckBox();
            this.cbIndentMultiple = new System.Windows.Forms.CheckBox();
            this.cbIndentSingle = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbIndentSizeNoVerse = new System.Windows.Forms.ComboBox();
            this.cbQwerty = new System.Windows.Forms.CheckBox();
            this.cmbIndentSizeVerse = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbIncludeNumber = new System.Windows.Forms.CheckBox();
            this.Buttons = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.btn4 = new System.Windows.Forms.Button();
            this.btn3 = new System.Windows.Forms.Button();
            this.btn2 = new System.Windows.Forms.Button();
            this.cmbPeriods = new System.Windows.Forms.ComboBox();
            this.View = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbControlType = new System.Windows.Forms.ComboBox();
            this.pColor = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button0 = new System.Windows.Forms.Button();
            this.btnPicker = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.cmbFontSize = new System.Windows.Forms.ComboBox();
            this.tbSample = new System.Windows.Forms.TextBox();
            this.Device = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbTextH = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbTextY = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbTextX = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbKeysY = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbKeysX = new System.Windows.Forms.ComboBox();
            this.tabControl1.SuspendLayout();
            this.Misc.SuspendLayout();
            this.Buttons.SuspendLayout();
            this.View.SuspendLayout();
            this.pColor.SuspendLayout();
            this.Device.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.Misc);
            this.tabControl1.Controls.Add(this.Buttons);
            this.tabControl1.Controls.Add(this.View);
            this.tabControl1.Controls.Add(this.Device);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(240, 268);
            this.tabControl1.TabIndex = 0;
            // 
            // Misc
            // 
            this.Misc.Controls.Add(this.cbFirstWord);
            this.Misc.Controls.Add(this.cbPeriodDefault);
            this.Misc.Controls.Add(this.cbColor);
            this.Misc.Controls.Add(this.cbIndentMultiple);
            this.Misc.Controls.Add(this.cbIndentSingle);
            this.Misc.Controls.Add(this.label3);
            this.Misc.Controls.Add(this.cmbIndentSizeNoVerse);
            this.Misc.Controls.Add(this.cbQwerty);
            this.Misc.Controls.Add(this.cmbIndentSizeVerse);
            this.Misc.Controls.Add(this.label2);
            this.Misc.Controls.Add(this.cbIncludeNumber);
            this.Misc.Location = new System.Drawing.Point(0, 0);
            this.Misc.Name = "Misc";
            this.Misc.Size = new System.Drawing.Size(240, 245);
            this.Misc.Text = "Misc.";
            // 
            // cbFirstWord
            // 
            this.cbFirstWord.Location = new System.Drawing.Point(4, 193);
            this.cbFirstWord.Name = "cbFirstWord";
            this.cbFirstWord.Size = new System.Drawing.Size(206, 20);
            this.cbFirstWord.TabIndex = 21;
            this.cbFirstWord.Text = "First word on Review Buttons";
            this.cbFirstWord.CheckStateChanged += new System.EventHandler(this.cbFirstWord_CheckStateChanged);
            // 
            // cbPeriodDefault
            // 
            this.cbPeriodDefault.Location = new System.Drawing.Point(4, 171);
            this.cbPeriodDefault.Name = "cbPeriodDefault";
            this.cbPeriodDefault.Size = new System.Drawing.Size(162, 20);
            this.cbPeriodDefault.TabIndex = 18;
            this.cbPeriodDefault.Text = "Period Defaults to New";
            this.cbPeriodDefault.CheckStateChanged += new System.EventHandler(this.cbPeriodDefault_CheckStateChanged);
            // 
            // cbColor
            // 
            this.cbColor.Location = new System.Drawing.Point(4, 149);
            this.cbColor.Name = "cbColor";
            this.cbColor.Size = new System.Drawing.Size(115, 20);
            this.cbColor.TabIndex = 15;
            this.cbColor.Text = "Custom Colors";
            this.cbColor.CheckStateChanged += new System.EventHandler(this.cbColor_CheckStateChanged);
            // 
            // cbIndentMultiple
            // 
            this.cbIndentMultiple.Checked = true;
            this.cbIndentMultiple.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIndentMultiple.Location = new System.Drawing.Point(4, 47);
            this.cbIndentMultiple.Name = "cbIndentMultiple";
            this.cbIndentMultiple.Size = new System.Drawing.Size(225, 23);
            this.cbIndentMultiple.TabIndex = 12;
            this.cbIndentMultiple.Text = "Indent Multiple Verses";
            this.cbIndentMultiple.CheckStateChanged += new System.EventHandler(this.cbIndentMultiple_CheckStateChanged);
            // 
            // cbIndentSingle
            // 
            this.cbIndentSingle.Checked = true;
            this.cbIndentSingle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIndentSingle.Location = new System.Drawing.Point(4, 25);
            this.cbIndentSingle.Name = "cbIndentSingle";
            this.cbIndentSingle.Size = new System.Drawing.Size(225, 23);
            this.cbIndentSingle.TabIndex = 11;
            this.cbIndentSingle.Text = "Indent Single Verse";
            this.cbIndentSingle.CheckStateChanged += new System.EventHandler(this.cbIndentSingle_CheckStateChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(40, 103);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(178, 20);
            this.label3.Text = "Indent size w/o verse number";
            // 
            // cmbIndentSizeNoVerse
            // 
            this.cmbIndentSizeNoVerse.Items.Add("0");
            this.cmbIndentSizeNoVerse.Items.Add("1");
            this.cmbIndentSizeNoVerse.Items.Add("2");
            this.cmbIndentSizeNoVerse.Items.Add("3");
            this.cmbIndentSizeNoVerse.Items.Add("4");
            this.cmbIndentSizeNoVerse.Location = new System.Drawing.Point(4, 101);
            this.cmbIndentSizeNoVerse.Name = "cmbIndentSizeNoVerse";
            this.cmbIndentSizeNoVerse.Size = new System.Drawing.Size(30, 22);
            this.cmbIndentSizeNoVerse.TabIndex = 7;
            // 
            // cbQwerty
            // 
            this.cbQwerty.Location = new System.Drawing.Point(4, 127);
            this.cbQwerty.Name = "cbQwerty";
            this.cbQwerty.Size = new System.Drawing.Size(206, 20);
            this.cbQwerty.TabIndex = 5;
            this.cbQwerty.Text = "QWERTY layout for excercises";
            this.cbQwerty.CheckStateChanged += new System.EventHandler(this.cbQwerty_CheckStateChanged);
            // 
            // cmbIndentSizeVerse
            // 
            this.cmbIndentSizeVerse.Items.Add("0");
            this.cmbIndentSizeVerse.Items.Add("1");
            this.cmbIndentSizeVerse.Items.Add("2");
            this.cmbIndentSizeVerse.Items.Add("3");
            this.cmbIndentSizeVerse.Items.Add("4");
            this.cmbIndentSizeVerse.Location = new System.Drawing.Point(4, 73);
            this.cmbIndentSizeVerse.Name = "cmbIndentSizeVerse";
            this.cmbIndentSizeVerse.Size = new System.Drawing.Size(30, 22);
            this.cmbIndentSizeVerse.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(41, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(188, 20);
            this.label2.Text = "Indent size w/verse number";
            // 
            // cbIncludeNumber
            // 
            this.cbIncludeNumber.Checked = true;
            this.cbIncludeNumber.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncludeNumber.Location = new System.Drawing.Point(4, 3);
            this.cbIncludeNumber.Name = "cbIncludeNumber";
            this.cbIncludeNumber.Size = new System.Drawing.Size(229, 23);
            this.cbIncludeNumber.TabIndex = 0;
            this.cbIncludeNumber.Text = "Verse numbers for multiple verses";
            this.cbIncludeNumber.CheckStateChanged += new System.EventHandler(this.cbIncludeNumber_CheckStateChanged);
            // 
            // Buttons
            // 
            this.Buttons.Controls.Add(this.label1);
            this.Buttons.Controls.Add(this.btn4);
            this.Buttons.Controls.Add(this.btn3);
            this.Buttons.Controls.Add(this.btn2);
            this.Buttons.Controls.Add(this.cmbPeriods);
            this.Buttons.Location = new System.Drawing.Point(0, 0);
            this.Buttons.Name = "Buttons";
            this.Buttons.Size = new System.Drawing.Size(232, 242);
            this.Buttons.Text = "Buttons";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(39, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 32);
            this.label1.Text = "Choose a new period, then click a button to set it.";
            // 
            // btn4
            // 
            this.btn4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btn4.Location = new System.Drawing.Point(39, 157);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(155, 25);
            this.btn4.TabIndex = 3;
            this.btn4.Click += new System.EventHandler(this.btn4_Click);
            // 
            // btn3
            // 
            this.btn3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btn3.Location = new System.Drawing.Point(39, 124);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(155, 25);
            this.btn3.TabIndex = 2;
            this.btn3.Click += new System.EventHandler(this.btn3_Click);
            // 
            // btn2
            // 
            this.btn2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btn2.Location = new System.Drawing.Point(39, 91);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(155, 25);
            this.btn2.TabIndex = 1;
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // cmbPeriods
            // 
            this.cmbPeriods.Location = new System.Drawing.Point(39, 56);
            this.cmbPeriods.Name = "cmbPeriods";
            this.cmbPeriods.Size = new System.Drawing.Size(155, 22);
            this.cmbPeriods.TabIndex = 0;
            // 
            // View
            // 
            this.View.Controls.Add(this.label4);
            this.View.Controls.Add(this.cmbControlType);
            this.View.Controls.Add(this.pColor);
            this.View.Controls.Add(this.btnPicker);
            this.View.Controls.Add(this.btnReset);
            this.View.Controls.Add(this.cmbFontSize);
            this.View.Controls.Add(this.tbSample);
            this.View.Location = new System.Drawing.Point(0, 0);
            this.View.Name = "View";
            this.View.Size = new System.Drawing.Size(232, 242);
            this.View.Text = "View";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(124, 178);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 20);
            this.label4.Text = "Pt. Size:";
            this.label4.TextAlign = ContentAlignment.TopRight;
            // 
            // cmbControlType
            // 
            this.cmbControlType.Items.Add("Review Background");
            this.cmbControlType.Items.Add("Review Text");
            this.cmbControlType.Items.Add("Controls Background");
            this.cmbControlType.Items.Add("Controls Text");
            this.cmbControlType.Items.Add("App Facing");
            this.cmbControlType.Location = new System.Drawing.Point(7, 146);
            this.cmbControlType.Name = "cmbControlType";
            this.cmbControlType.Size = new System.Drawing.Size(226, 22);
            this.cmbControlType.TabIndex = 15;
            // 
            // pColor
            // 
            this.pColor.Controls.Add(this.button1);
            this.pColor.Controls.Add(this.button0);
            this.pColor.Location = new System.Drawing.Point(7, 100);
            this.pColor.Name = "pColor";
            this.pColor.Size = new System.Drawing.Size(226, 40);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(122, 10);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(72, 22);
            this.button1.TabIndex = 1;
            this.button1.Text = "Weekly";
            // 
            // button0
            // 
            this.button0.Location = new System.Drawing.Point(30, 10);
            this.button0.Name = "button0";
            this.button0.Size = new System.Drawing.Size(72, 22);
            this.button0.TabIndex = 0;
            this.button0.Text = "New";
            // 
            // btnPicker
            // 
            this.btnPicker.Location = new System.Drawing.Point(7, 176);
            this.btnPicker.Name = "btnPicker";
            this.btnPicker.Size = new System.Drawing.Size(72, 22);
            this.btnPicker.TabIndex = 16;
            this.btnPicker.Text = "Pick Color";
            this.btnPicker.Click += new System.EventHandler(this.btnPicker_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(179, 218);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(54, 24);
            this.btnReset.TabIndex = 14;
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // cmbFontSize
            // 
            this.cmbFontSize.Items.Add("6");
            this.cmbFontSize.Items.Add("7");
            this.cmbFontSize.Items.Add("8");
            this.cmbFontSize.Items.Add("9");
            this.cmbFontSize.Items.Add("10");
            this.cmbFontSize.Items.Add("11");
            this.cmbFontSize.Items.Add("12");
            this.cmbFontSize.Items.Add("13");
            this.cmbFontSize.Items.Add("14");
            this.cmbFontSize.Items.Add("15");
            this.cmbFontSize.Items.Add("16");
            this.cmbFontSize.Items.Add("17");
            this.cmbFontSize.Location = new System.Drawing.Point(179, 174);
            this.cmbFontSize.Name = "cmbFontSize";
            this.cmbFontSize.Size = new System.Drawing.Size(54, 22);
            this.cmbFontSize.TabIndex = 9;
            this.cmbFontSize.SelectedIndexChanged += new System.EventHandler(this.cmbFontSize_SelectedIndexChanged);
            // 
            // tbSample
            // 
            this.tbSample.Location = new System.Drawing.Point(7, 7);
            this.tbSample.Multiline = true;
            this.tbSample.Name = "tbSample";
            this.tbSample.ScrollBars = ScrollBars.Vertical;
            this.tbSample.Size = new System.Drawing.Size(226, 87);
            this.tbSample.TabIndex = 8;
            this.tbSample.Text = "For God so loved the world, that he gave his only begotten Son, that whosoever believeth in him should not perish, but have everlasting life.";
            // 
            // Device
            // 
            this.Device.Controls.Add(this.label9);
            this.Device.Controls.Add(this.cmbTextH);
            this.Device.Controls.Add(this.label7);
            this.Device.Controls.Add(this.cmbTextY);
            this.Device.Controls.Add(this.label8);
            this.Device.Controls.Add(this.cmbTextX);
            this.Device.Controls.Add(this.label6);
            this.Device.Controls.Add(this.cmbKeysY);
            this.Device.Controls.Add(this.label5);
            this.Device.Controls.Add(this.cmbKeysX);
            this.Device.Location = new System.Drawing.Point(0, 0);
            this.Device.Name = "Device";
            this.Device.Size = new System.Drawing.Size(232, 242);
            this.Device.Text = "Device";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(48, 128);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(170, 22);
            this.label9.Text = "Exer. text vertical size";
            // 
            // cmbTextH
            // 
            this.cmbTextH.Items.Add("-5");
            this.cmbTextH.Items.Add("-4");
            this.cmbTextH.Items.Add("-3");
            this.cmbTextH.Items.Add("-2");
            this.cmbTextH.Items.Add("-1");
            this.cmbTextH.Items.Add("0");
            this.cmbTextH.Items.Add("1");
            this.cmbTextH.Items.Add("2");
            this.cmbTextH.Items.Add("3");
            this.cmbTextH.Items.Add("4");
            this.cmbTextH.Items.Add("5");
            this.cmbTextH.Items.Add("6");
            this.cmbTextH.Items.Add("7");
            this.cmbTextH.Items.Add("8");
            this.cmbTextH.Items.Add("9");
            this.cmbTextH.Items.Add("10");
            this.cmbTextH.Items.Add("11");
            this.cmbTextH.Items.Add("12");
            this.cmbTextH.Items.Add("13");
            this.cmbTextH.Items.Add("14");
            this.cmbTextH.Items.Add("15");
            this.cmbTextH.Items.Add("16");
            this.cmbTextH.Items.Add("17");
            this.cmbTextH.Items.Add("18");
            this.cmbTextH.Items.Add("19");
            this.cmbTextH.Items.Add("20");
            this.cmbTextH.Location = new System.Drawing.Point(4, 124);
            this.cmbTextH.Name = "cmbTextH";
            this.cmbTextH.Size = new System.Drawing.Size(40, 22);
            this.cmbTextH.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(48, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(187, 22);
            this.label7.Text = "Exer. text vertical spacing";
            // 
            // cmbTextY
            // 
            this.cmbTextY.Items.Add("-5");
            this.cmbTextY.Items.Add("-4");
            this.cmbTextY.Items.Add("-3");
            this.cmbTextY.Items.Add("-2");
            this.cmbTextY.Items.Add("-1");
            this.cmbTextY.Items.Add("0");
            this.cmbTextY.Items.Add("1");
            this.cmbTextY.Items.Add("2");
            this.cmbTextY.Items.Add("3");
            this.cmbTextY.Items.Add("4");
            this.cmbTextY.Items.Add("5");
            this.cmbTextY.Items.Add("6");
            this.cmbTextY.Items.Add("7");
            this.cmbTextY.Items.Add("8");
            this.cmbTextY.Items.Add("9");
            this.cmbTextY.Items.Add("10");
            this.cmbTextY.Items.Add("11");
            this.cmbTextY.Items.Add("12");
            this.cmbTextY.Items.Add("13");
            this.cmbTextY.Items.Add("14");
            this.cmbTextY.Items.Add("15");
            this.cmbTextY.Items.Add("16");
            this.cmbTextY.Items.Add("17");
            this.cmbTextY.Items.Add("18");
            this.cmbTextY.Items.Add("19");
            this.cmbTextY.Items.Add("20");
            this.cmbTextY.Location = new System.Drawing.Point(4, 95);
            this.cmbTextY.Name = "cmbTextY";
            this.cmbTextY.Size = new System.Drawing.Size(40, 22);
            this.cmbTextY.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(48, 70);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(187, 22);
            this.label8.Text = "Exer. text horizontal spacing";
            // 
            // cmbTextX
            // 
            this.cmbTextX.Items.Add("-5");
            this.cmbTextX.Items.Add("-4");
            this.cmbTextX.Items.Add("-3");
            this.cmbTextX.Items.Add("-2");
            this.cmbTextX.Items.Add("-1");
            this.cmbTextX.Items.Add("0");
            this.cmbTextX.Items.Add("1");
            this.cmbTextX.Items.Add("2");
            this.cmbTextX.Items.Add("3");
            this.cmbTextX.Items.Add("4");
            this.cmbTextX.Items.Add("5");
            this.cmbTextX.Items.Add("6");
            this.cmbTextX.Items.Add("7");
            this.cmbTextX.Items.Add("8");
            this.cmbTextX.Items.Add("9");
            this.cmbTextX.Items.Add("10");
            this.cmbTextX.Items.Add("11");
            this.cmbTextX.Items.Add("12");
            this.cmbTextX.Items.Add("13");
            this.cmbTextX.Items.Add("14");
            this.cmbTextX.Items.Add("15");
            this.cmbTextX.Items.Add("16");
            this.cmbTextX.Items.Add("17");
            this.cmbTextX.Items.Add("18");
            this.cmbTextX.Items.Add("19");
            this.cmbTextX.Items.Add("20");
            this.cmbTextX.Location = new System.Drawing.Point(4, 66);
            this.cmbTextX.Name = "cmbTextX";
            this.cmbTextX.Size = new System.Drawing.Size(40, 22);
            this.cmbTextX.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(48, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(187, 22);
            this.label6.Text = "Exer. \"keys\" vertical spacing";
            // 
            // cmbKeysY
            // 
            this.cmbKeysY.Items.Add("-5");
            this.cmbKeysY.Items.Add("-4");
            this.cmbKeysY.Items.Add("-3");
            this.cmbKeysY.Items.Add("-2");
            this.cmbKeysY.Items.Add("-1");
            this.cmbKeysY.Items.Add("0");
            this.cmbKeysY.Items.Add("1");
            this.cmbKeysY.Items.Add("2");
            this.cmbKeysY.Items.Add("3");
            this.cmbKeysY.Items.Add("4");
            this.cmbKeysY.Items.Add("5");
            this.cmbKeysY.Items.Add("6");
            this.cmbKeysY.Items.Add("7");
            this.cmbKeysY.Items.Add("8");
            this.cmbKeysY.Items.Add("9");
            this.cmbKeysY.Items.Add("10");
            this.cmbKeysY.Items.Add("11");
            this.cmbKeysY.Items.Add("12");
            this.cmbKeysY.Items.Add("13");
            this.cmbKeysY.Items.Add("14");
            this.cmbKeysY.Items.Add("15");
            this.cmbKeysY.Items.Add("16");
            this.cmbKeysY.Items.Add("17");
            this.cmbKeysY.Items.Add("18");
            this.cmbKeysY.Items.Add("19");
            this.cmbKeysY.Items.Add("20");
            this.cmbKeysY.Location = new System.Drawing.Point(4, 37);
            this.cmbKeysY.Name = "cmbKeysY";
            this.cmbKeysY.Size = new System.Drawing.Size(40, 22);
            this.cmbKeysY.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(48, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(187, 22);
            this.label5.Text = "Exer. \"keys\" horizontal spacing";
            // 
            // cmbKeysX
            // 
            this.cmbKeysX.Items.Add("-5");
            this.cmbKeysX.Items.Add("-4");
            this.cmbKeysX.Items.Add("-3");
            this.cmbKeysX.Items.Add("-2");
            this.cmbKeysX.Items.Add("-1");
            this.cmbKeysX.Items.Add("0");
            this.cmbKeysX.Items.Add("1");
            this.cmbKeysX.Items.Add("2");
            this.cmbKeysX.Items.Add("3");
            this.cmbKeysX.Items.Add("4");
            this.cmbKeysX.Items.Add("5");
            this.cmbKeysX.Items.Add("6");
            this.cmbKeysX.Items.Add("7");
            this.cmbKeysX.Items.Add("8");
            this.cmbKeysX.Items.Add("9");
            this.cmbKeysX.Items.Add("10");
            this.cmbKeysX.Items.Add("11");
            this.cmbKeysX.Items.Add("12");
            this.cmbKeysX.Items.Add("13");
            this.cmbKeysX.Items.Add("14");
            this.cmbKeysX.Items.Add("15");
            this.cmbKeysX.Items.Add("16");
            this.cmbKeysX.Items.Add("17");
            this.cmbKeysX.Items.Add("18");
            this.cmbKeysX.Items.Add("19");
            this.cmbKeysX.Items.Add("20");
            this.cmbKeysX.Location = new System.Drawing.Point(4, 8);
            this.cmbKeysX.Name = "cmbKeysX";
            this.cmbKeysX.Size = new System.Drawing.Size(40, 22);
            this.cmbKeysX.TabIndex = 0;
            // 
            // SettingsWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.tabControl1);
            this.Menu = this.mainMenu1;
            this.Name = "SettingsWin";
            this.Text = "Settings";
            this.tabControl1.ResumeLayout(false);
            this.Misc.ResumeLayout(false);
            this.Buttons.ResumeLayout(false);
            this.View.ResumeLayout(false);
            this.pColor.ResumeLayout(false);
            this.Device.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
