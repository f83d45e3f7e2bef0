/*
 * A Windows Forms dialog that edits the Category elements of an XML verse document passed in by
 * reference, keeping a list box and the document's Categories node in step. The constructor fills
 * the list from the document, then collects every category attribute value into usedCats once, or
 * sets usedCats to null when no element carries that attribute. The handlers read usedCats to
 * decide which categories still hold verses. Adding, removing and default-toggling all write
 * straight into the shared XmlDocument, and category names are embedded in XPath queries through
 * XPathLiteral.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace SharpSwordPC
{
	public class Categories : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.TextBox tbCategory;
		public System.Windows.Forms.ListBox lbCategories;
		private System.Windows.Forms.Button btnEmpty;
		private System.Collections.ArrayList usedCats;
		private System.Xml.XmlDocument versesDoc;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox cbDefault;

		public Categories(ref XmlDocument aDoc)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			SetColors();
			usedCats = new ArrayList();
			versesDoc = aDoc;
			InitCategoryList();
			GetUsedCategories();
		}

		private void InitCategoryList()
		{
			Utils.InitLbCategory(versesDoc, ref lbCategories);
			tbCategory.Focus();
		}

		/// <summary>
		/// Builds an XPath string literal for any text, since XPath 1.0 has no escape character.
		/// Text without an apostrophe gets single quotes, and text without a double quote gets
		/// double quotes. Text with both is split at each apostrophe into concat pieces, e.g. a'b"c
		/// becomes concat('a',"'",'b"c').
		/// </summary>
		private static string XPathLiteral(object value)
		{
			string s = Convert.ToString(value);
			if (s.IndexOf('\'') < 0)
			{
				return "'" + s + "'";
			}
			if (s.IndexOf('"') < 0)
			{
				return "\"" + s + "\"";
			}
			return "concat('" + s.Replace("'", "',\"'\",'") + "')";
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// Empty input is ignored.
			if (tbCategory.Text.Equals(""))
			{
				return;
			}
			// A name already listed, or used by a verse, clears the box and adds nothing, so names
			// stay unique.
			if (lbCategories.Items.Contains(tbCategory.Text)
				|| (usedCats != null && usedCats.Contains(tbCategory.Text)))
			{
				tbCategory.Text = "";
				return;
			}
			lbCategories.Items.Add(tbCategory.Text);
			// The new element goes under the first Categories node with default and future set to
			// "False". Other handlers read the default attribute without a null check, so every
			// Category needs it.
			XmlNode parent = versesDoc.SelectSingleNode(@"//Categories");
			XmlNode xmlNewCategory = versesDoc.CreateElement("Category");
			XmlAttributeCollection attrCategory = xmlNewCategory.Attributes;
			XmlAttribute attrCatName = versesDoc.CreateAttribute("name");
			attrCatName.Value = tbCategory.Text;		
			attrCategory.Append(attrCatName);
			XmlAttribute attrDef = versesDoc.CreateAttribute("default");
			attrDef.Value = "False";
			attrCategory.Append(attrDef);
			XmlAttribute attrFuture = versesDoc.CreateAttribute("future");
			attrFuture.Value = "False";
			attrCategory.Append(attrFuture);
			parent.AppendChild(xmlNewCategory);
			// Selecting index 0 raises SelectedIndexChanged, which refreshes cbDefault.
			lbCategories.SelectedIndex = 0;
			tbCategory.Text = "";
			tbCategory.Focus();
		}


		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			if (lbCategories.Items.Count == 0)
			{
				return;
			}
			XmlNode nd = versesDoc.SelectSingleNode(@"//Categories/Category[@name="
				+ XPathLiteral(lbCategories.SelectedItem) + "]");
			// A default category is never removed. DeleteCategory repeats this check, so bulk
			// removal skips it too.
			if (nd.Attributes["default"].Value.Equals("True"))
			{
				return;
			}
			string txt = lbCategories.SelectedItem.ToString();

			// A null usedCats means no element has a category attribute, so there are no verses to
			// purge.
			if (usedCats == null)			// no verses!
			{
				DeleteCategory(lbCategories.SelectedIndex);
			}
			else
			{
				if (usedCats.Contains(lbCategories.SelectedItem))
				{
					if (MessageBox.Show("This category is not empty - if deleted, all verses conatined in it will also be removed. Continue?",
						"Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
						MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						// After confirmation, every Verse with a matching category is detached
						// before the category itself goes. Answering No leaves both in place.
						string st = "//Verse[@category=" + XPathLiteral(txt) + "]";
						XmlNodeList nl = versesDoc.SelectNodes(st);
						if (nl != null)
						{
							foreach (XmlNode el in nl)
							{
								el.ParentNode.RemoveChild(el);
							}
						}
						DeleteCategory(lbCategories.SelectedIndex);
					}
				}
				else
				{
					DeleteCategory(lbCategories.SelectedIndex);
				}
			}
		}
		/// <summary>
		/// Removes the Category element and list entry at idx, then keeps a valid selection. For
		/// example, deleting index 2 of 3 items leaves 2 items, so idx drops to 1; deleting the
		/// only item sets the selection to -1.
		/// </summary>
		private void DeleteCategory(int idx)
		{
			if (idx >= 0)
			{
				XmlNode nod = versesDoc.SelectSingleNode(@"//Categories/Category[@name="
					+ XPathLiteral(lbCategories.Items[idx]) + "]");
				if (nod == null)
				{
					return;
				}
				if (nod.Attributes["default"].Value.Equals("True"))
				{
					return;
				}
				nod.ParentNode.RemoveChild(nod);
				lbCategories.Items.RemoveAt(idx);
				if (lbCategories.Items.Count <= idx)
				{
					idx--;
				}
				lbCategories.SelectedIndex = idx;
			}

		}

		private void btnEmpty_Click(object sender, System.EventArgs e)
		{
			int count = lbCategories.Items.Count - 1;
			// The loop walks backwards so that RemoveAt does not shift indices still to be
			// visited.
			for (int ix=count; (ix>=0); ix--)
			{
				if (usedCats == null || !usedCats.Contains(lbCategories.Items[ix]))
				{
					DeleteCategory(ix);
				}
			}
		}

		private void GetUsedCategories()
		{
			// Collects the value of every category attribute anywhere in the document, duplicates
			// included.
			XmlNodeList nl = versesDoc.SelectNodes(@"//@category");
			if (nl.Count > 0)
			{
				for (int ix = 0; ix < nl.Count; ix++)
				{
					usedCats.Add(nl.Item(ix).Value);
				}
			}
			else
			{
				usedCats = null;
			}
		}

		private void lbCategories_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lbCategories.SelectedIndex < 0)
			{
				return;
			}
			XmlNode nd = versesDoc.SelectSingleNode(@"//Categories/Category[@name="
				+ XPathLiteral(lbCategories.SelectedItem) + "]");
			// Convert.ToBoolean accepts "True" and "False" regardless of case.
			cbDefault.Checked = Convert.ToBoolean(nd.Attributes["default"].Value);
        }

		private void cbDefault_Click(object sender, System.EventArgs e)
		{
			if (lbCategories.SelectedIndex < 0)
			{
				return;
			}
			// The default flag is cleared on every category first, so at most one stays "True".
			// The selected one then takes the checkbox state, so unchecking leaves no default at
			// all.
			XmlNodeList nl = versesDoc.SelectNodes(@"//Categories/Category[@default='True']");
			foreach (XmlNode nd in nl)
			{
				nd.Attributes["default"].Value = "False";
			}
			XmlNode node = versesDoc.SelectSingleNode(@"//Categories/Category[@name="
				+ XPathLiteral(lbCategories.SelectedItem) + "]");
			node.Attributes["default"].Value = cbDefault.Checked.ToString();
		}

		private void SetColors()
		{
			// Colors are looked up by key through Utils.GetColor. facingColor serves as the
			// background for both the form and the checkbox.
			Color buttonColor = Utils.GetColor("buttonColor");
			Color buttonText = Utils.GetColor("buttonText");
			Color controlColor = Utils.GetColor("controlColor");
			Color facingColor = Utils.GetColor("facingColor");
			cbDefault.BackColor = facingColor;
			lbCategories.BackColor = controlColor;
			lbCategories.ForeColor = buttonText;
			tbCategory.BackColor = controlColor;
			tbCategory.ForeColor = buttonText;
			btnAdd.BackColor = buttonColor;
			btnRemove.BackColor = buttonColor;
			btnEmpty.BackColor = buttonColor;
			btnAdd.ForeColor = buttonText;
			btnRemove.ForeColor = buttonText;
			btnEmpty.ForeColor = buttonText;
			BackColor = facingColor;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.lbCategories = new System.Windows.Forms.ListBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.tbCategory = new System.Windows.Forms.TextBox();
			this.btnEmpty = new System.Windows.Forms.Button();
			this.cbDefault = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lbCategories
			// 
			this.lbCategories.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lbCategories.Location = new System.Drawing.Point(4, 4);
			this.lbCategories.Name = "lbCategories";
			this.lbCategories.Size = new System.Drawing.Size(233, 97);
			this.lbCategories.TabIndex = 0;
			this.lbCategories.SelectedIndexChanged += new System.EventHandler(this.lbCategories_SelectedIndexChanged);
			// 
			// btnAdd
			// 
			this.btnAdd.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
			this.btnAdd.Location = new System.Drawing.Point(4, 139);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(115, 37);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
			this.btnRemove.Location = new System.Drawing.Point(122, 139);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(115, 37);
			this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "Remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// tbCategory
			// 
			this.tbCategory.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.tbCategory.Location = new System.Drawing.Point(4, 107);
			this.tbCategory.Name = "tbCategory";
			this.tbCategory.Size = new System.Drawing.Size(233, 26);
			this.tbCategory.TabIndex = 3;
			// 
			// btnEmpty
			// 
			this.btnEmpty.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.btnEmpty.Location = new System.Drawing.Point(33, 233);
			this.btnEmpty.Name = "btnEmpty";
			this.btnEmpty.Size = new System.Drawing.Size(174, 24);
			this.btnEmpty.TabIndex = 4;
			this.btnEmpty.Text = "Remove Unused Categories";
			this.btnEmpty.Click += new System.EventHandler(this.btnEmpty_Click);
			// 
			// cbDefault
			// 
			this.cbDefault.Location = new System.Drawing.Point(4, 197);
			this.cbDefault.Name = "cbDefault";
			this.cbDefault.Size = new System.Drawing.Size(137, 20);
			this.cbDefault.TabIndex = 5;
			this.cbDefault.Text = "Default Category";
			this.cbDefault.Click += new System.EventHandler(this.cbDefault_Click);
			// 
			// Categories
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.cbDefault);
			this.Controls.Add(this.btnEmpty);
			this.Controls.Add(this.tbCategory);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.lbCategories);
			this.Menu = this.mainMenu1;
			this.Name = "Categories";
			this.Text = "Categories";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
