/*
 * Adds a sub-category under the node selected in the manager's tree. btnok_Click runs check, which
 * refuses a blank name or one already used by a folder or item. It then runs addcategory, which
 * creates the folder below ssource and adds a matching node, before closing and showing the
 * manager again.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace manager.UI
{
	/// <summary>
	/// Add Category: makes a sub-category folder in the selected category and adds its tree node.
	/// </summary>
	public class subform : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private Button btnok;
		public CannedMngr parent;
		private Label lblfolder;
		public TextBox txtfolder;
		private string ssource;

		public subform(CannedMngr parent, string ssource)
		{
			this.parent = parent;
			this.ssource = ssource;
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnok = new System.Windows.Forms.Button();
			this.lblfolder = new System.Windows.Forms.Label();
			this.txtfolder = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// btnok
			// 
			this.btnok.ForeColor = System.Drawing.Color.MidnightBlue;
			this.btnok.Location = new System.Drawing.Point(112, 72);
			this.btnok.Name = "btnok";
			this.btnok.TabIndex = 1;
			this.btnok.Text = "OK";
			this.btnok.Click += new System.EventHandler(this.btnok_Click);
			// 
			// lblfolder
			// 
			this.lblfolder.BackColor = System.Drawing.SystemColors.HighlightText;
			this.lblfolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblfolder.Location = new System.Drawing.Point(16, 24);
			this.lblfolder.Name = "lblfolder";
			this.lblfolder.Size = new System.Drawing.Size(96, 20);
			this.lblfolder.Text = "Category Name";
			this.lblfolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtfolder
			// 
			this.txtfolder.BackColor = System.Drawing.Color.GhostWhite;
			this.txtfolder.Location = new System.Drawing.Point(128, 24);
			this.txtfolder.Name = "txtfolder";
			this.txtfolder.Size = new System.Drawing.Size(152, 20);
			this.txtfolder.TabIndex = 0;
			// 
			// subform
			// 
			this.AcceptButton = this.btnok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(296, 112);
			this.Controls.Add(this.txtfolder);
			this.Controls.Add(this.lblfolder);
			this.Controls.Add(this.btnok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "subform";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Category";
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The reason the category cannot be added, or null when it can: a blank name, or a
		/// category or item of that name already in the selected category.
		/// </summary>
		public virtual string check()
		{
			if (txtfolder.Text.Trim() == "")
			{
				return "Category Name cannot be blank";
			}
			// Checking name.txt too keeps a category from sharing its name with an item in the
			// same category, the rule file.check keeps from the other side.
			string path = ssource + "\\" + parent.CMngr.SelectedNode.FullPath + "\\" + txtfolder.Text;
			if (Directory.Exists(path) || File.Exists(path + ".txt"))
			{
				return "Category already exists";
			}
			return null;
		}

		/// <summary>
		/// Makes the folder and adds its node (the category image) under the selected category.
		/// </summary>
		public virtual void addcategory()
		{
			// CreateDirectory also creates any missing parent folders along the tree path.
			Directory.CreateDirectory(ssource + "\\" + parent.CMngr.SelectedNode.FullPath + "\\" + txtfolder.Text);
			TreeNode tn = new TreeNode(txtfolder.Text);
			tn.ImageIndex = 5;
			parent.CMngr.SelectedNode.Nodes.Add(tn);
			parent.CMngr.SelectedNode.Expand();
		}

		private void btnok_Click(object sender, System.EventArgs e)
		{
			// On a reason the dialog stays open. Otherwise it closes, even when addcategory threw,
			// after showing that message.
			string msg = check();
			if (msg != null)
			{
				MessageBox.Show(this, msg, "Category");
				return;
			}
			try
			{
				addcategory();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			this.Close();
			parent.Show();
		}
	}
}
