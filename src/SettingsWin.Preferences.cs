namespace SharpSwordPC
{
    using System;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Settings window
    /// </summary>
    public partial class SettingsWin : System.Windows.Forms.Form
    {
        /// <summary>
        /// Temporary periods list used to update changes in drop-down
        /// boxes.  Changes are saved to config only if Ok or Defaults
        /// buttons are pressed.
        /// </summary>
        public int[] periods;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SettingsWin()
        {
            this.InitializeComponent();

            // initialize fields from preferences
            this.periods = Settings.GetIntArray("periods");
            string[] periodNames = Settings.GetStringArray("periodNames");
            for (int i = 0; i < periodNames.Length; i++)
            {
                this.cmbPeriods.Items.Add(periodNames[i]);
            }
            // Selecting index 0 needs at least one period name; an empty list makes this
            // assignment throw.
            this.cmbPeriods.SelectedIndex = 0;
            // Each quick button shows the name at the index stored in periods[1..3]; periods[0] is
            // never shown or set here. Both arrays come from the shared settings and the saved
            // indexes must lie inside periodNames.
            this.btn2.Text = periodNames[this.periods[1]];
            this.btn3.Text = periodNames[this.periods[2]];
            this.btn4.Text = periodNames[this.periods[3]];

            // set some literal checkboxes
            this.cbIncludeNumber.Checked = Settings.GetBool("includeVerseNumber");
            this.cbIndentSingle.Checked = Settings.GetBool("indentSingle");
            this.cbIndentMultiple.Checked = Settings.GetBool("indentMultiple");
            // The indent lists hold "0" to "4" in order, so the saved size is used directly as the
            // index; a value outside 0..4 throws.
            this.cmbIndentSizeVerse.SelectedIndex = Settings.GetInt("indentSizeVerse");
            this.cmbIndentSizeNoVerse.SelectedIndex = Settings.GetInt("indentSizeNoVerse");
            this.cbQwerty.Checked = Settings.GetBool("qwerty");
            this.cbFirstWord.Checked = Settings.GetBool("firstWord");

            // set preference for default period
            this.cbPeriodDefault.Checked = Settings.GetBool("periodDefault");
            // Index 0 matches case 0 in btnPicker_Click, so a colour can be picked before the user
            // chooses a target.
            this.cmbControlType.SelectedIndex = 0;

            // set custom colors
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // Colours are read straight from the config file, not from Settings.config, so changes
            // made in this window reach the dialog only once that file has been rewritten.
            doc.Load(Settings.GetString("configFilePath"));
            // The checkbox is set after its handler is wired, so loading it writes the same value
            // straight back to Settings.config.
            this.cbColor.Checked = Settings.GetBool("useColors");
            // Each colour node holds a signed ARGB integer as text, the form ToArgb writes; opaque
            // white is -1 (0xFFFFFFFF). A missing node makes SelectSingleNode return null and the
            // constructor throws.
            this.tbSample.ForeColor = Color.FromArgb(Convert.ToInt32(
                doc.SelectSingleNode("/Settings/ForeColor").InnerText));
            this.tbSample.BackColor = Color.FromArgb(Convert.ToInt32(
                doc.SelectSingleNode("/Settings/BackColor").InnerText));
            this.button0.BackColor = Color.FromArgb(Convert.ToInt32(
                doc.SelectSingleNode("/Settings/ButtonColor").InnerText));
            // The two sample buttons always share one back colour and one text colour, so only
            // button0 is read when saving.
            this.button1.BackColor = this.button0.BackColor;
            this.button0.ForeColor = Color.FromArgb(Convert.ToInt32(
                doc.SelectSingleNode("/Settings/ButtonText").InnerText));
            this.button1.ForeColor = this.button0.ForeColor;
            this.pColor.BackColor = Color.FromArgb(Convert.ToInt32(
                doc.SelectSingleNode("/Settings/FacingColor").InnerText));

            // set font size
            int fontSize = Settings.GetInt("fontSize");
            // The spacing and font lists are matched by text, not index, because their items do
            // not start at zero; for example "-5" is index 0 and "0" is index 5 in the spacing
            // lists.
            Utils.SetCmbIndex(ref this.cmbFontSize, fontSize.ToString());

            // variable spacing
            int keysX = Settings.GetInt("keysX");
            Utils.SetCmbIndex(ref this.cmbKeysX, keysX.ToString());
            int keysY = Settings.GetInt("keysY");
            Utils.SetCmbIndex(ref this.cmbKeysY, keysY.ToString());
            int textX = Settings.GetInt("textX");
            Utils.SetCmbIndex(ref this.cmbTextX, textX.ToString());
            int textY = Settings.GetInt("textY");
            Utils.SetCmbIndex(ref this.cmbTextY, textY.ToString());
            int textH = Settings.GetInt("textH");
            Utils.SetCmbIndex(ref this.cmbTextH, textH.ToString());
        }

        /// <summary>
        /// Update all view preferences to default values.
        /// </summary>
        private void ResetViewPrefs()
        {
            this.tbSample.ForeColor = Color.Black;
            this.tbSample.BackColor = Color.White;
            this.button0.BackColor = SystemColors.Control;
            this.button1.BackColor = SystemColors.Control;
            this.button0.ForeColor = Color.Black;
            this.button1.ForeColor = Color.Black;
            this.pColor.BackColor = Color.White;
            // The font is found by its text so the reset still works if the list of sizes changes;
            // selecting it also runs cmbFontSize_SelectedIndexChanged.
            for (int i = 0; i < this.cmbFontSize.Items.Count; i++)
            {
                if (this.cmbFontSize.Items[i].Equals("13"))
                {
                    this.cmbFontSize.SelectedIndex = i;
                    break;
                }
            }

            // update config
            Settings.config["backColor"] = this.tbSample.BackColor.ToArgb();
            Settings.config["foreColor"] = this.tbSample.ForeColor.ToArgb();
            Settings.config["buttonColor"] = this.button0.BackColor.ToArgb();
            Settings.config["buttonText"] = this.button0.ForeColor.ToArgb();
            Settings.config["facingColor"] = this.pColor.BackColor.ToArgb();
            // The reset stores the font size as an int, while the font size handler stores it as a
            // string; readers of "fontSize" see either type.
            Settings.config["fontSize"] = 13;
        }

        /// <summary>
        /// Change button 2's value.
        /// </summary>
        /// <param name="sender">The calling object (cmbPeriods).</param>
        /// <param name="e">Event data (ignored)</param>
        private void btn2_Click(object sender, System.EventArgs e)
        {
            // periods only changes in memory here; the button label is updated to match what was
            // stored.
            this.periods[1] = this.GetPeriodNameIdx(cmbPeriods.SelectedItem.ToString());
            this.btn2.Text = cmbPeriods.SelectedItem.ToString();
        }

        /// <summary>
        /// Change button 3's value.
        /// </summary>
        /// <param name="sender">The calling object (cmbPeriods).</param>
        /// <param name="e">Event data (ignored)</param>
        private void btn3_Click(object sender, System.EventArgs e)
        {
            this.periods[2] = this.GetPeriodNameIdx(cmbPeriods.SelectedItem.ToString());
            this.btn3.Text = cmbPeriods.SelectedItem.ToString();
        }

        /// <summary>
        /// Change button 4's value.
        /// </summary>
        /// <param name="sender">The calling object (cmbPeriods).</param>
        /// <param name="e">Event data (ignored)</param>
        private void btn4_Click(object sender, System.EventArgs e)
        {
            this.periods[3] = this.GetPeriodNameIdx(cmbPeriods.SelectedItem.ToString());
            this.btn4.Text = cmbPeriods.SelectedItem.ToString();
        }

        /// <summary>
        /// Get an id for a given period name.
        /// </summary>
        /// <returns>Period id for use in periods object.</returns>
        private int GetPeriodNameIdx(string periodName)
        {
            string[] periodNames = Settings.GetStringArray("periodNames");
            for (int i = 0; i < periodNames.Length; i++)
            {
                if (periodNames[i].Equals(periodName))
                {
                    return i;
                }
            }

            // An unknown name falls back to index 0 instead of failing, so the button's label and
            // its stored index can then disagree.
            return 0;
        }

        /// <summary>
        /// Handle changing the "include verse number?" checkbox
        /// </summary>
        /// <param name="sender">Object calling event (cbIncludeNumber).</param>
        /// <param name="e">Event data (ignored).</param>
        private void cbIncludeNumber_CheckStateChanged(object sender, System.EventArgs e)
        {
            Settings.config["includeVerseNumber"] = this.cbIncludeNumber.Checked;
        }
        
        /// <summary>
        /// Handle changing the "qwerty" checkbox.
        /// </summary>
        /// <param name="sender">Object calling event (cbQwerty).</param>
        /// <param name="e">Event data (ignored).</param>
        private void cbQwerty_CheckStateChanged(object sender, System.EventArgs e)
        {
            Settings.config["qwerty"] = this.cbQwerty.Checked;
        }
        
        /// <summary>
        /// Handle changing the "first word" checkbox.
        /// </summary>
        /// <param name="sender">Object calling event (cbFirstWord).</param>
        /// <param name="e">Event data (ignored).</param>
        private void cbFirstWord_CheckStateChanged(object sender, System.EventArgs e)
        {
            Settings.config["firstWord"] = this.cbFirstWord.Checked;
        }

        /// <summary>
        /// Handle changing the "indent single verse" checkbox.
        /// </summary>
        /// <param name="sender">Object calling event (cbIndentSingle).</param>
        /// <param name="e">Event data (ignored).</param>
        private void cbIndentSingle_CheckStateChanged(object sender, System.EventArgs e)
        {
            Settings.config["indentSingle"] = this.cbIndentSingle.Checked;
        }
        
        /// <summary>
        /// Handle changing the "indent multiple verse" checkbox.
        /// </summary>
        /// <param name="sender">Object calling event (cbIndentMultiple).</param>
        /// <param name="e">Event data (ignored).</param>
        private void cbIndentMultiple_CheckStateChanged(object sender, System.EventArgs e)
        {
            Settings.config["indentMultiple"] = this.cbIndentMultiple.Checked;
        }

        /// <summary>
        /// Handle clicking color picker button.
        /// </summary>
        /// <param name="sender">Object calling event (btnPicker).</param>
        /// <param name="e">Event data (ignored).</param>
        private void btnPicker_Click(object sender, System.EventArgs e)
        {
            // The cases follow the order of items in cmbControlType: review background, review
            // text, controls background, controls text, app facing. Adding or reordering items
            // means changing these cases too.
            switch (this.cmbControlType.SelectedIndex)
            {
                case 0:
                    this.tbSample.BackColor = (Color)ColorPicker.ColorPicker.getcolor();
                    Settings.config["backColor"] = this.tbSample.BackColor.ToArgb();
                    break;
                
                case 1:
                    this.tbSample.ForeColor = (Color)ColorPicker.ColorPicker.getcolor();
                    Settings.config["foreColor"] = this.tbSample.ForeColor.ToArgb();
                    break;
                
                case 2:
                    this.button0.BackColor = (Color)ColorPicker.ColorPicker.getcolor();
                    // The second sample button is kept in step so both show the same controls
                    // colour.
                    this.button1.BackColor = this.button0.BackColor;
                    Settings.config["buttonColor"] = this.button0.BackColor.ToArgb();
                    break;
                
                case 3:
                    this.button0.ForeColor = (Color)ColorPicker.ColorPicker.getcolor();
                    this.button1.ForeColor = this.button0.ForeColor;
                    Settings.config["buttonText"] = this.button0.ForeColor.ToArgb();
                    break;
                
                case 4:
                    this.pColor.BackColor = (Color)ColorPicker.ColorPicker.getcolor();
                    Settings.config["facingColor"] = this.pColor.BackColor.ToArgb();
                    break;
            }
        }

        /// <summary>
        /// Handle changing the font size.
        /// </summary>
        /// <param name="sender">Object calling event (cmbFontSize).</param>
        /// <param name="e">Event data (ignored).</param>
        private void cmbFontSize_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Convert.ToInt16 needs the selected item to be numeric text; every item in
            // cmbFontSize is.
            Settings.config["fontSize"] = this.cmbFontSize.SelectedItem.ToString();
            this.tbSample.Font = new Font(FontFamily.GenericSansSerif,
                Convert.ToInt16(this.cmbFontSize.SelectedItem),
                FontStyle.Regular);
        }

        /// <summary>
        /// Handle clicking reset button on View tab.
        /// </summary>
        /// <param name="sender">Object calling event (btnReset).</param>
        /// <param name="e">Event data (ignored).</param>
        private void btnReset_Click(object sender, System.EventArgs e)
        {
            this.ResetViewPrefs();
        }

        /// <summary>
        /// Handle changing the "use colors" checkbox.
        /// </summary>
        /// <param name="sender">Object calling event (cbColor).</param>
        /// <param name="e">Event data (ignored).</param>
        private void cbColor_CheckStateChanged(object sender, System.EventArgs e)
        {
            Settings.config["useColors"] = this.cbColor.Checked;
        }

        /// <summary>
        /// Handle changing the "default periods to new" checkbox.
        /// </summary>
        /// <param name="sender">Object calling event (cbPeriodDefault).</param>
        /// <param name="e">Event data (ignored).</param>
        private void cbPeriodDefault_CheckStateChanged(object sender, System.EventArgs e)
        {
            Settings.config["periodDefault"] = this.cbPeriodDefault.Checked;
        }
    }
}
