/*
 * Shows one verse in a modal dialog. The text box holds the caption, with the reference on the
 * next line. The OK button sets the public OK flag and closes the form, while Cancel closes it and
 * leaves the flag false. A caller such as ReviewList reads OK after ShowDialog returns. When
 * showButtons is false, both buttons are hidden and the text box grows into their space. Colors
 * and the verse font come from Utils and Settings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SharpSwordPC
{
	/// <summary>
	/// Class for displaying a verse.
	/// </summary>
	public class VerseView : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.TextBox tbVerse;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// OK starts false and becomes true only in btnOK_Click, so closing through Cancel or the
		/// window frame reads as not confirmed.
		/// </summary>
		public bool OK;

		#region Disposal Overrides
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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.tbVerse = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tbVerse
			// 
			this.tbVerse.BackColor = System.Drawing.Color.White;
			this.tbVerse.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.tbVerse.HideSelection = false;
			this.tbVerse.Location = new System.Drawing.Point(4, 4);
			this.tbVerse.Multiline = true;
			this.tbVerse.Name = "tbVerse";
			this.tbVerse.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbVerse.Size = new System.Drawing.Size(233, 211);
			this.tbVerse.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.btnOK.Location = new System.Drawing.Point(4, 221);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(115, 43);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.btnCancel.Location = new System.Drawing.Point(122, 221);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(115, 43);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// VerseView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tbVerse);
			this.Menu = this.mainMenu1;
			this.Name = "VerseView";
			this.Text = "Verse Review";
			this.ResumeLayout(false);

		}
		#endregion

		public VerseView( string reference, string caption, bool showButtons )
		{
			// InitializeComponent must come first, because SetColors sets properties on tbVerse
			// and both buttons, which are null until they are created there.
			this.InitializeComponent();
			this.SetColors();

			// Only the form's Name takes the reference. The title bar keeps the "Verse Review"
			// text set by the designer.
			this.Name = reference;
			this.tbVerse.Text = caption + "\r\n" + reference;
			this.OK = false;

			this.btnCancel.Visible = showButtons;
			this.btnOK.Visible = showButtons;
			if (showButtons == false)
			{
				// Growing by 45 fills the buttons' space. The box starts at top 4 with height 211,
				// and becomes 256 high, ending at 260, just above the old button bottom of 221 +
				// 43 = 264.
				this.tbVerse.Height = this.tbVerse.Height + 45;
			}
		}

		private void SetColors()
		{
			Color buttonColor = Utils.GetColor("buttonColor");
			Color buttonText = Utils.GetColor("buttonText");
			Color backColor = Utils.GetColor("backColor");
			Color foreColor = Utils.GetColor("foreColor");
			this.tbVerse.BackColor = backColor;
			this.tbVerse.ForeColor = foreColor;
			this.btnCancel.BackColor = buttonColor;
			this.btnOK.BackColor = buttonColor;
			this.btnCancel.ForeColor = buttonText;
			this.btnOK.ForeColor = buttonText;
			this.BackColor = Utils.GetColor("facingColor");
			// This replaces the designer's 13-point Tahoma font on tbVerse, so the configured
			// fontSize is the size that is shown.
			this.tbVerse.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, Settings.GetInt("fontSize"), System.Drawing.FontStyle.Regular);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.OK = true;
			this.Close();
		}
	}
}
