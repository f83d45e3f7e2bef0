/*
 * Dialog that warns the settings file at configFilePath will be replaced and offers three choices:
 * copy it to the user's Personal folder, delete it, or quit the application. The caller reads the
 * public replaced flag after the form closes to learn whether the file is gone.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace SharpSwordPC
{
    /// <summary>
    /// Summary description for ReplaceConfigWin.
    /// </summary>
    public class ReplaceConfigWin : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label lbMessage;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.Button btnCancel;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// True once the file has been deleted, or when it was already absent at construction.
        /// </summary>
        public bool replaced;
        /// <summary>
        /// Default Consturctor
        /// </summary>
        public ReplaceConfigWin()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            replaced = false;

            // configFilePath must already be in Settings.config, since GetString throws on a
            // missing key; with no file there is nothing to replace, so the flag is set and the
            // message is left unset.
            if (!File.Exists(Settings.GetString("configFilePath")))
            {
                replaced = true;
                return;
            }

            lbMessage.Text = @"One or more sections are missing from SharpSwordConfig.xml. This file contains your preferences and will replaced with a newer version. Note: This will not affect any verses you have added. If you wish, you may first copy this file to ""My Documents"" by tapping the ""Copy"" button below, then tapping the Replace button afterwards.";
        }

        //********************************************************************************
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // The copy lands in the Personal special folder and overwrites any earlier copy there.
            String dir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            String fName = dir + "\\SharpSwordConfig.xml";
            File.Copy(Settings.GetString("configFilePath"), fName, true);
            lbStatus.Text = "SharpSwordConfig.xml has been copied.";
        }

        //********************************************************************************
        private void btnReplace_Click(object sender, EventArgs e)
        {
            // The file is deleted before the flag is set and the form closes, so the caller sees
            // replaced only after the deletion succeeds.
            File.Delete(Settings.GetString("configFilePath"));
            replaced = true;
            Close();
        }

        //********************************************************************************
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The exit flag is stored in the shared settings before exiting, so code that reads
            // Settings afterwards can tell the user cancelled.
            Settings.config["exit"] = true;
            Application.Exit();
        }

        #region Windows Forms Designer generated code

        /// <summary>
        ///  Initializes the form's components (using the design view)
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.lbMessage = new System.Windows.Forms.Label();
            this.btnCopy = new System.Windows.Forms.Button();
            this.lbStatus = new System.Windows.Forms.Label();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();

            this.SuspendLayout();
            this.lbMessage.Location = new System.Drawing.Point(4, 4);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(233, 151);
            this.lbMessage.TabIndex = 6;
            this.btnCopy.Location = new System.Drawing.Point(74, 165);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(93, 22);
            this.btnCopy.TabIndex = 1;
            this.btnCopy.Text = "Copy";
            this.btnCopy.Click+=new EventHandler(btnCopy_Click);
            this.lbStatus.Location = new System.Drawing.Point(4, 245);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(233, 20);
            this.lbStatus.TabIndex = 5;
            this.btnReplace.Location = new System.Drawing.Point(74, 165+26);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(93, 22);
            this.btnReplace.TabIndex = 3;
            this.btnReplace.Text = "Replace";
            this.btnReplace.Click+=new EventHandler(btnReplace_Click);
            this.btnCancel.Location = new System.Drawing.Point(74, 165+26+26);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 22);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click+=new EventHandler(btnCancel_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.lbMessage);
            this.Menu = this.mainMenu1;
            this.Name = "ReplaceConfigWin";
            this.Text = "ReplaceConfigWin";
            this.ResumeLayout(false);            
        }
        #endregion

    }
}
