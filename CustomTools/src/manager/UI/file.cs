/*
 * Adds one item to the category selected in the manager's tree. btnok_Click runs check first,
 * which validates the name, content, URL and keys against the disk. It then runs additem, which
 * writes the content as a .txt file, adds the node and saves the keys and path in the hotkey
 * database. The tree and its selected node come through parent, and fsource is the folder all tree
 * paths are joined under.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using DAL;

namespace manager.UI
{
	/// <summary>
	/// Add Item: writes a new item (name.txt) into the selected category, adds its tree node and
	/// saves its search keys in the hotkey database.
	/// </summary>
	public class file : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblfilenm;
		private System.Windows.Forms.TextBox txtfilename;
		private System.Windows.Forms.Label lblcontent;
		private System.Windows.Forms.TextBox txtcontent;
		private System.Windows.Forms.Label lblexample;
		private System.Windows.Forms.Label lblkeys;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox txtk1;
		private System.Windows.Forms.TextBox txtk2;
		private System.Windows.Forms.TextBox txtk3;
		private System.Windows.Forms.TextBox txtk4;
		private System.Windows.Forms.TextBox txtk5;
		private System.Windows.Forms.TextBox txtk6;
		private System.Windows.Forms.Button btnok;
		public CannedMngr parent;
		private string fsource;
		private string type;

		private System.ComponentModel.Container components = null;
		private dbconstants objconst = new dbconstants();
		private DataAccess objdal = new DataAccess();

		/// <summary>
		/// The selected node must lie at least one level below the tree root. A root path has no
		/// backslash, so Split returns one part and reading index 1 throws.
		/// </summary>
		public file(CannedMngr parent, string fsource)
		{
			this.parent = parent;
			this.fsource = fsource;
			InitializeComponent();
			// The fixed category is the second part of the selected node's path, for example
			// "Canned Manager\WebPages\Search engines".
			type = parent.CMngr.SelectedNode.FullPath.Split('\\')[1];
		}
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
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblfilenm = new System.Windows.Forms.Label();
			this.txtfilename = new System.Windows.Forms.TextBox();
			this.lblcontent = new System.Windows.Forms.Label();
			this.txtcontent = new System.Windows.Forms.TextBox();
			this.lblexample = new System.Windows.Forms.Label();
			this.lblkeys = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtk1 = new System.Windows.Forms.TextBox();
			this.txtk2 = new System.Windows.Forms.TextBox();
			this.txtk3 = new System.Windows.Forms.TextBox();
			this.txtk4 = new System.Windows.Forms.TextBox();
			this.txtk5 = new System.Windows.Forms.TextBox();
			this.txtk6 = new System.Windows.Forms.TextBox();
			this.btnok = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Lavender;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.lblexample);
			this.panel1.Controls.Add(this.txtcontent);
			this.panel1.Controls.Add(this.lblcontent);
			this.panel1.Controls.Add(this.txtfilename);
			this.panel1.Controls.Add(this.lblfilenm);
			this.panel1.Location = new System.Drawing.Point(16, 24);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(360, 160);
			this.panel1.TabIndex = 4;
			this.lblfilenm.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblfilenm.Location = new System.Drawing.Point(24, 16);
			this.lblfilenm.Name = "lblfilenm";
			this.lblfilenm.Size = new System.Drawing.Size(64, 16);
			this.lblfilenm.Text = "Item Name";
			this.txtfilename.BackColor = System.Drawing.Color.GhostWhite;
			this.txtfilename.Location = new System.Drawing.Point(168, 16);
			this.txtfilename.Name = "txtfilename";
			this.txtfilename.Size = new System.Drawing.Size(136, 20);
			this.txtfilename.TabIndex = 1;
			this.lblcontent.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblcontent.Location = new System.Drawing.Point(16, 64);
			this.lblcontent.Name = "lblcontent";
			this.lblcontent.Size = new System.Drawing.Size(104, 24);
			this.lblcontent.Text = " Content";
			this.txtcontent.Location = new System.Drawing.Point(160, 56);
			this.txtcontent.Multiline = true;
			this.txtcontent.Name = "txtcontent";
			this.txtcontent.Size = new System.Drawing.Size(176, 88);
			this.txtcontent.TabIndex = 2;
			this.lblexample.ForeColor = System.Drawing.Color.SlateGray;
			this.lblexample.Location = new System.Drawing.Point(8, 96);
			this.lblexample.Name = "lblexample";
			this.lblexample.Size = new System.Drawing.Size(128, 40);
			this.lblexample.Visible = false;
			// 
			// lblkeys
			// 
			this.lblkeys.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblkeys.Location = new System.Drawing.Point(24, 200);
			this.lblkeys.Name = "lblkeys";
			this.lblkeys.Size = new System.Drawing.Size(216, 23);
			this.lblkeys.Text = "Enter Keys for Searching File";
			this.lblkeys.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// panel2: six key boxes, the labels "Enter Key1".."Enter Key6" beside them
			// 
			this.panel2.BackColor = System.Drawing.Color.Lavender;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Location = new System.Drawing.Point(12, 232);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(368, 128);
			this.panel2.TabIndex = 6;
			TextBox[] txt = {txtk1,txtk2,txtk3,txtk4,txtk5,txtk6};
			for(int i = 0; i < txt.Length; i++)
			{
				Label lbl = new Label();
				lbl.ForeColor = System.Drawing.Color.MidnightBlue;
				lbl.Location = new System.Drawing.Point(i < 3 ? 8 : 200, 16 + (i % 3) * 36);
				lbl.Size = new System.Drawing.Size(72, 16);
				lbl.Text = "Enter Key" + (i + 1);
				txt[i].BackColor = System.Drawing.Color.GhostWhite;
				txt[i].ForeColor = System.Drawing.Color.MidnightBlue;
				txt[i].Location = new System.Drawing.Point(i < 3 ? 88 : 272, 16 + (i % 3) * 36);
				txt[i].Name = "txtk" + (i + 1);
				txt[i].Size = new System.Drawing.Size(80, 20);
				txt[i].TabIndex = 3 + i;
				this.panel2.Controls.Add(lbl);
				this.panel2.Controls.Add(txt[i]);
			}
			// 
			// btnok
			// 
			this.btnok.BackColor = System.Drawing.Color.Lavender;
			this.btnok.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnok.ForeColor = System.Drawing.Color.MidnightBlue;
			this.btnok.Location = new System.Drawing.Point(155, 376);
			this.btnok.Name = "btnok";
			this.btnok.TabIndex = 9;
			this.btnok.Text = "OK";
			this.btnok.Click += new System.EventHandler(this.btnok_Click);
			// 
			// file
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(392, 413);
			this.Controls.Add(this.lblkeys);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.btnok);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "file";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Item";
			this.Load += new System.EventHandler(this.file_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void file_Load(object sender, System.EventArgs e)
		{
			// type is compared exactly, so only the WebPages and Images categories show the URL
			// label and example; all others keep Content.
			if(type == "WebPages")
			{
				this.lblcontent.Text = "Add URL";
				lblexample.Visible = true;
				lblexample.Text = "eg: http://www.yahoo.com";
			}
			else if(type == "Images")
			{
				this.lblcontent.Text = "Add Image URL";
				this.lblexample.Visible = true;
				this.lblexample.Text = "eg: http://www.google.com/picture.jpg";
			}
		}

		/// <summary>
		/// The reason the item cannot be added, or null when it can: fewer than two keys, no name,
		/// no content, an invalid URL for WebPages and Images (the editfile rule) or an existing name.
		/// </summary>
		public virtual string check()
		{
			TextBox[] txt = {txtk1,txtk2,txtk3,txtk4,txtk5,txtk6};
			// c counts key boxes left exactly empty, so a box holding only spaces counts as
			// filled.
			int c = 0;
			foreach( TextBox tb in txt )
			{
				if( tb.Text =="" )
				{
					c++;
				}
			}
			// More than four of six empty means fewer than two keys. Key1 and Key2 filled gives c
			// = 4 and passes; Key1 alone gives 5 and fails.
			if( c>4)
			{
				return "Please Enter Atleast two key values";
			}
			if(txtfilename.Text.Trim() == "")
			{
				return "Please Enter Item Name";
			}
			if(txtcontent.Text == "")
			{
				return "Please Add Content";
			}
			if((type == "WebPages" || type == "Images") && !new System.Text.RegularExpressions.Regex("^(ht)tp(s?)\\:\\/\\/[0-9a-zA-Z]([-.\\w]*[0-9a-zA-Z])*(:(0-9)*)*(\\/?)([a-zA-Z0-9\\-\\.\\?\\,\\'\\/\\\\\\+&amp;%\\$#_]*)?$").IsMatch(txtcontent.Text))
			{
				return "Please enter a valid URL";
			}
			string path = fsource + "\\" + parent.CMngr.SelectedNode.FullPath + "\\" + txtfilename.Text;
			// A category of the same name would hide the item: the tree takes such a node for the folder.
			if(File.Exists(path + ".txt") || Directory.Exists(path))
			{
				return "Item already exists";
			}
			return null;
		}

		/// <summary>
		/// Writes the item's file, adds its node under the selected category and saves its keys,
		/// with the path relative to the source folder, as editfile stores it.
		/// </summary>
		public virtual void additem()
		{
			// dbpath stays relative to fsource. Prefixed with fsource it names the file on disk,
			// and as it stands it is stored as Path.
			string dbpath = parent.CMngr.SelectedNode.FullPath + "\\" + txtfilename.Text + ".txt";
			byte[] content = new UTF8Encoding().GetBytes(txtcontent.Text);
			// CreateNew throws if the file exists; check has already ruled that out.
			FileStream fs = new FileStream(fsource + "\\" + dbpath, FileMode.CreateNew);
			fs.Write(content,0,content.Length);
			fs.Close();

			// The file is written before the node and the database row, so a failure in save
			// leaves the file and node in place.
			TreeNode tn = new TreeNode(txtfilename.Text);
			tn.ImageIndex = 6;
			parent.CMngr.SelectedNode.Nodes.Add(tn);
			parent.CMngr.SelectedNode.Expand();

			objconst.Key1 = txtk1.Text;
			objconst.Key2 = txtk2.Text;
			objconst.Key3 = txtk3.Text;
			objconst.Key4 = txtk4.Text;
			objconst.Key5 = txtk5.Text;
			objconst.Key6 = txtk6.Text;
			objconst.ItemName = txtfilename.Text;
			objconst.Path = dbpath;
			objconst.Message = txtcontent.Text;
			objconst.ItemType = type;
			objdal.save(objconst, new OleDbConnection("Provider = Microsoft.Jet.OLEDB.4.0; Data Source="+fsource+"\\hotkeyDB\\hotKeyDB.mdb"));
		}

		private void btnok_Click(object sender, System.EventArgs e)
		{
			// A non-null reason keeps the dialog open. After additem the dialog closes and the
			// manager is shown again, even if additem threw.
			string msg = check();
			if(msg != null)
			{
				MessageBox.Show(this, msg, "Item");
				return;
			}
			try
			{
				additem();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			this.Close();
			parent.Show();
		}
	}
}
