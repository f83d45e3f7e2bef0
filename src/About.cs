/*
 * Builds an information dialog. InitializeComponent creates the text box, a picture loaded from
 * the form's resources, and a caption label. SetColors then copies the configured colors onto the
 * form and the text box. ShowText fills the text box with fixed program text. The constructor must
 * keep this order, because both later steps write to tbAbout, which exists only after
 * InitializeComponent has run.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SharpSwordPC
{
	/// <summary>
	/// Form showing information about the program.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbAbout;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public About()
		{
			InitializeComponent();
			SetColors();
			ShowText();
		}

		private void ShowText()
		{
			// The line breaks are written as \r\n pairs, which the multiline Windows text box
			// shows as new lines.
			this.tbAbout.Text = "SharpSword 0.92 ©2008 John Doe.\r\nAll Rights Reserved.\r\n\r\nThis program is free to distribute and use.\r\n\r\nIf you like this program, or have found it useful, I would *really* like to hear about it! You can e-mail me at author@mail.example.\r\n\r\nAlso, to check for updates, please visit\r\nwww.verse-review.example or www.author-site.example/updates\r\n\r\nThanks to Jane Roe at http://colorpicker.example for the color picker.\r\n\r\n\r\n\r\n\r\n\r\n\r\nYes, that really is me down there. That was one of my artistic wife's first creations on the computer and PhotoShop, using a mouse with her right hand (did I mention she's left handed?), with me telling her what to click to change colors, etc. She'd give me the evil eye if she knew I was telling you this. Ouch!\r\n";
		}

		private void SetColors()
		{
			// The text box and the form share facingColor as their background, and buttonText is
			// used as the text color even though this form has no buttons.
			Color buttonText = Utils.GetColor("buttonText");
			Color facingColor = Utils.GetColor("facingColor");
			this.tbAbout.BackColor = facingColor;
			this.tbAbout.ForeColor = buttonText;
			this.BackColor = facingColor;
		}

		#region Disposal Overrides
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// This form's InitializeComponent never assigns components, so the null check is
				// what stops Dispose from throwing here.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbAbout = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(167, 180);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(70, 70);
            this.pictureBox1.Tag = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(51, 203);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.Text = "Yes, that\'s me -->";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbAbout
            // 
            this.tbAbout.Location = new System.Drawing.Point(3, 3);
            this.tbAbout.Multiline = true;
            this.tbAbout.Name = "tbAbout";
            this.tbAbout.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbAbout.Size = new System.Drawing.Size(234, 171);
            this.tbAbout.TabIndex = 3;
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.tbAbout);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Menu = this.mainMenu1;
            this.Name = "About";
            this.Text = "About";
            this.ResumeLayout(false);

		}
		#endregion
	}

}
