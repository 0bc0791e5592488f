/*
 * Edits one canned item in a dialog: the item is a text file under the esource folder, at the
 * selected tree node's path, plus a database record holding up to six search keys. On load, the
 * file is read into the content box, the record is fetched by its relative path, its MsgID is kept
 * and the key boxes are bound to the fetched data. On OK, the category is found by walking up the
 * tree from the selected node, and the input is checked for that category. The file is then
 * rewritten and renamed along with the tree node, and the DAL update gets the new relative path,
 * keys, name, content and MsgID. Every step reads the parent CannedMngr tree and esource.
 */
using System;
using System.Data;
using DAL;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using mshtml;
using System.IO;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Web;
using System.Text.RegularExpressions;



namespace manager.UI.Edit
{
	/// <summary>
	/// Summary description for editfile.
	/// </summary>
	public class editfile : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtcontent;
        private System.Windows.Forms.TextBox txtfilename;
        private System.Windows.Forms.Label lblfilenm;
        private System.Windows.Forms.Button btnok;
        public CannedMngr parent;
        private System.Windows.Forms.Label lblcontent;
        private System.Windows.Forms.Label lblexample;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox txtk1;
		private System.Windows.Forms.TextBox txtk2;
		private System.Windows.Forms.TextBox txtk4;
		private System.Windows.Forms.TextBox txtk5;
		private System.Windows.Forms.TextBox txtk6;
		private System.Windows.Forms.TextBox txtk3;
		private System.Windows.Forms.Label lblkey6;
		private System.Windows.Forms.Label lblkey5;
		private System.Windows.Forms.Label lblkey4;
		private System.Windows.Forms.Label lblkey3;
		private System.Windows.Forms.Label lblkey2;
		private System.Windows.Forms.Label lblkey1;
        private System.Windows.Forms.Label lblkeys;
        /// <summary>
        /// Base folder for both the item files and the database, given by the caller.
        /// </summary>
        string esource;

        /// <summary>
        /// Category set by msgtype; it keeps its last value when no category ancestor is found.
        /// </summary>
        private string type;
        /// <summary>
        /// MsgID of the record read on load; btnok_Click sends it with the update so that record is
        /// the one changed.
        /// </summary>
        private int id;
        /// <summary>
        /// Relative file path returned through validate; path below holds the one returned through
        /// checkempty.
        /// </summary>
        private string dbpath;
        private string path;

        private System.ComponentModel.Container components = null;
        private dbconstants objconst = new dbconstants();
        private DataAccess objdal = new DataAccess();
        private System.Windows.Forms.TreeNode node = new TreeNode();

		/// <summary>
		/// The parent's CMngr tree must have a selected node before the form loads, because Load
		/// and OK both read it.
		/// </summary>
		public editfile(CannedMngr parent,string esource)
		{
			this.parent = parent;
			this.esource = esource;
			InitializeComponent();
			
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(editfile));
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblexample = new System.Windows.Forms.Label();
			this.txtcontent = new System.Windows.Forms.TextBox();
			this.lblcontent = new System.Windows.Forms.Label();
			this.txtfilename = new System.Windows.Forms.TextBox();
			this.lblfilenm = new System.Windows.Forms.Label();
			this.btnok = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtk1 = new System.Windows.Forms.TextBox();
			this.txtk2 = new System.Windows.Forms.TextBox();
			this.txtk4 = new System.Windows.Forms.TextBox();
			this.txtk5 = new System.Windows.Forms.TextBox();
			this.txtk6 = new System.Windows.Forms.TextBox();
			this.txtk3 = new System.Windows.Forms.TextBox();
			this.lblkey6 = new System.Windows.Forms.Label();
			this.lblkey5 = new System.Windows.Forms.Label();
			this.lblkey4 = new System.Windows.Forms.Label();
			this.lblkey3 = new System.Windows.Forms.Label();
			this.lblkey2 = new System.Windows.Forms.Label();
			this.lblkey1 = new System.Windows.Forms.Label();
			this.lblkeys = new System.Windows.Forms.Label();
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
			// 
			// lblexample
			// 
			this.lblexample.ForeColor = System.Drawing.Color.SlateGray;
			this.lblexample.Location = new System.Drawing.Point(8, 96);
			this.lblexample.Name = "lblexample";
			this.lblexample.Size = new System.Drawing.Size(128, 40);
			this.lblexample.TabIndex = 6;
			this.lblexample.Visible = false;
			// 
			// txtcontent
			// 
			this.txtcontent.Location = new System.Drawing.Point(160, 56);
			this.txtcontent.Multiline = true;
			this.txtcontent.Name = "txtcontent";
			this.txtcontent.Size = new System.Drawing.Size(176, 88);
			this.txtcontent.TabIndex = 2;
			this.txtcontent.Text = "";
			// 
			// lblcontent
			// 
			this.lblcontent.BackColor = System.Drawing.Color.Transparent;
			this.lblcontent.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblcontent.Location = new System.Drawing.Point(16, 64);
			this.lblcontent.Name = "lblcontent";
			this.lblcontent.Size = new System.Drawing.Size(104, 24);
			this.lblcontent.TabIndex = 4;
			this.lblcontent.Text = " Content";
			// 
			// txtfilename
			// 
			this.txtfilename.BackColor = System.Drawing.Color.GhostWhite;
			this.txtfilename.Location = new System.Drawing.Point(168, 16);
			this.txtfilename.Name = "txtfilename";
			this.txtfilename.Size = new System.Drawing.Size(136, 20);
			this.txtfilename.TabIndex = 1;
			this.txtfilename.Text = "";
			// 
			// lblfilenm
			// 
			this.lblfilenm.BackColor = System.Drawing.Color.Transparent;
			this.lblfilenm.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblfilenm.Location = new System.Drawing.Point(24, 16);
			this.lblfilenm.Name = "lblfilenm";
			this.lblfilenm.Size = new System.Drawing.Size(64, 16);
			this.lblfilenm.TabIndex = 2;
			this.lblfilenm.Text = "Item Name";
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
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Lavender;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.txtk1);
			this.panel2.Controls.Add(this.txtk2);
			this.panel2.Controls.Add(this.txtk4);
			this.panel2.Controls.Add(this.txtk5);
			this.panel2.Controls.Add(this.txtk6);
			this.panel2.Controls.Add(this.txtk3);
			this.panel2.Controls.Add(this.lblkey6);
			this.panel2.Controls.Add(this.lblkey5);
			this.panel2.Controls.Add(this.lblkey4);
			this.panel2.Controls.Add(this.lblkey3);
			this.panel2.Controls.Add(this.lblkey2);
			this.panel2.Controls.Add(this.lblkey1);
			this.panel2.Location = new System.Drawing.Point(12, 232);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(368, 128);
			this.panel2.TabIndex = 6;
			// 
			// txtk1
			// 
			this.txtk1.BackColor = System.Drawing.Color.GhostWhite;
			this.txtk1.ForeColor = System.Drawing.Color.MidnightBlue;
			this.txtk1.Location = new System.Drawing.Point(88, 16);
			this.txtk1.Name = "txtk1";
			this.txtk1.Size = new System.Drawing.Size(80, 20);
			this.txtk1.TabIndex = 3;
			this.txtk1.Text = "";
			// 
			// txtk2
			// 
			this.txtk2.BackColor = System.Drawing.Color.GhostWhite;
			this.txtk2.ForeColor = System.Drawing.Color.MidnightBlue;
			this.txtk2.Location = new System.Drawing.Point(88, 48);
			this.txtk2.Name = "txtk2";
			this.txtk2.Size = new System.Drawing.Size(80, 20);
			this.txtk2.TabIndex = 4;
			this.txtk2.Text = "";
			// 
			// txtk4
			// 
			this.txtk4.BackColor = System.Drawing.Color.GhostWhite;
			this.txtk4.ForeColor = System.Drawing.Color.MidnightBlue;
			this.txtk4.Location = new System.Drawing.Point(272, 16);
			this.txtk4.Name = "txtk4";
			this.txtk4.Size = new System.Drawing.Size(80, 20);
			this.txtk4.TabIndex = 6;
			this.txtk4.Text = "";
			// 
			// txtk5
			// 
			this.txtk5.BackColor = System.Drawing.Color.GhostWhite;
			this.txtk5.ForeColor = System.Drawing.Color.MidnightBlue;
			this.txtk5.Location = new System.Drawing.Point(272, 48);
			this.txtk5.Name = "txtk5";
			this.txtk5.Size = new System.Drawing.Size(80, 20);
			this.txtk5.TabIndex = 7;
			this.txtk5.Text = "";
			// 
			// txtk6
			// 
			this.txtk6.BackColor = System.Drawing.Color.GhostWhite;
			this.txtk6.ForeColor = System.Drawing.Color.MidnightBlue;
			this.txtk6.Location = new System.Drawing.Point(272, 80);
			this.txtk6.Name = "txtk6";
			this.txtk6.Size = new System.Drawing.Size(80, 20);
			this.txtk6.TabIndex = 8;
			this.txtk6.Text = "";
			// 
			// txtk3
			// 
			this.txtk3.BackColor = System.Drawing.Color.GhostWhite;
			this.txtk3.ForeColor = System.Drawing.Color.MidnightBlue;
			this.txtk3.Location = new System.Drawing.Point(88, 88);
			this.txtk3.Name = "txtk3";
			this.txtk3.Size = new System.Drawing.Size(80, 20);
			this.txtk3.TabIndex = 5;
			this.txtk3.Text = "";
			// 
			// lblkey6
			// 
			this.lblkey6.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblkey6.Location = new System.Drawing.Point(200, 88);
			this.lblkey6.Name = "lblkey6";
			this.lblkey6.Size = new System.Drawing.Size(64, 16);
			this.lblkey6.TabIndex = 5;
			this.lblkey6.Text = "Enter Key6";
			// 
			// lblkey5
			// 
			this.lblkey5.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblkey5.Location = new System.Drawing.Point(200, 56);
			this.lblkey5.Name = "lblkey5";
			this.lblkey5.Size = new System.Drawing.Size(64, 16);
			this.lblkey5.TabIndex = 4;
			this.lblkey5.Text = "Enter Key5";
			// 
			// lblkey4
			// 
			this.lblkey4.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblkey4.Location = new System.Drawing.Point(200, 16);
			this.lblkey4.Name = "lblkey4";
			this.lblkey4.Size = new System.Drawing.Size(64, 16);
			this.lblkey4.TabIndex = 3;
			this.lblkey4.Text = "Enter Key4";
			// 
			// lblkey3
			// 
			this.lblkey3.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblkey3.Location = new System.Drawing.Point(8, 88);
			this.lblkey3.Name = "lblkey3";
			this.lblkey3.Size = new System.Drawing.Size(64, 16);
			this.lblkey3.TabIndex = 2;
			this.lblkey3.Text = "Enter Key3";
			// 
			// lblkey2
			// 
			this.lblkey2.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblkey2.Location = new System.Drawing.Point(8, 56);
			this.lblkey2.Name = "lblkey2";
			this.lblkey2.Size = new System.Drawing.Size(72, 16);
			this.lblkey2.TabIndex = 1;
			this.lblkey2.Text = "Enter Key2";
			// 
			// lblkey1
			// 
			this.lblkey1.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblkey1.Location = new System.Drawing.Point(8, 16);
			this.lblkey1.Name = "lblkey1";
			this.lblkey1.Size = new System.Drawing.Size(64, 16);
			this.lblkey1.TabIndex = 0;
			this.lblkey1.Text = "Enter Key1";
			// 
			// lblkeys
			// 
			this.lblkeys.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblkeys.Location = new System.Drawing.Point(24, 200);
			this.lblkeys.Name = "lblkeys";
			this.lblkeys.Size = new System.Drawing.Size(216, 23);
			this.lblkeys.TabIndex = 7;
			this.lblkeys.Text = "Enter Keys for Searching File";
			this.lblkeys.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// editfile
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(392, 413);
			this.Controls.Add(this.lblkeys);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.btnok);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "editfile";
			this.Text = "Edit File";
			this.Load += new System.EventHandler(this.editfile_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        private void btnok_Click(object sender, System.EventArgs e)
        {
				// c counts empty key boxes out of six, and c>4 means at most one key is filled.
				// With keys only in txtk1 and txtk4, c is 4 and saving goes on. With only txtk1
				// filled, c is 5 and the message shows.
				TextBox[] txt = {txtk1,txtk2,txtk3,txtk4,txtk5,txtk6};
				int c = 0;
				foreach( TextBox tb in txt )
				{
					if( tb.Text =="" )
					{
						c++;
					}
				}
				if( c>4)
				{
					MessageBox.Show("Please Enter Atleast two key values");
				}
				else
				{
					try
					{
						
						// The connection is built but not opened here and is handed to the DAL
						// update.
						OleDbConnection myconn = ConnectDB();
						string ofile = parent.CMngr.SelectedNode.FullPath + ".txt";

						//save the existing file in the database
						objconst.Key1 = txtk1.Text;
						objconst.Key2 = txtk2.Text;
						objconst.Key3 = txtk3.Text;
						objconst.Key4 = txtk4.Text;
						objconst.Key5 = txtk5.Text;
						objconst.Key6 = txtk6.Text;
						objconst.ItemName = txtfilename.Text;
						objconst.Message = txtcontent.Text;
						objconst.ItemType = this.msgtype();
						// validate hides the form and moves the file before update runs, so the
						// file is renamed even if the database update then fails; its error is shown.
						objconst.Path = validate();
						objconst.MsgID = id;
						// A refused edit (null path) leaves the record as it is.
						if(objconst.Path == null)
						{
							return;
						}

						//call DAL
						objdal.update(objconst, myconn);
                
						//hide the curent form
						this.Close();
						parent.Show();
						
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message);
					}
				}
        }//body
		/// <summary>
		/// Walks from the selected node up to the Canned Manager node, and each match overwrites
		/// type, so the category nearest the root wins. For an item under Images, type is Images.
		/// If the top node has another text, the loop is skipped and the earlier value of type is
		/// returned.
		/// </summary>
		public string msgtype()
		{
			if(parent.CMngr.TopNode.Text == "Canned Manager")
			{
				TreeNodeCollection tc = this.parent.CMngr.TopNode.Nodes;
				TreeNode tp = new TreeNode();
				tp = parent.CMngr.SelectedNode;
				TreeNode tn = new TreeNode();
				while(tp.Text != "Canned Manager")
				{
					if(tp.Text == "WebPages")
					{
						type = "WebPages";
					}

					else if(tp.Text == "Images")
					{
						type = "Images";
					}
					else if(tp.Text == "HTML")
					{
						type = "HTML";
					}
					else
						if(tp.Text == "Frequently Used Responses")
					{
						type = "Frequently Used Responses";
					}

					tp =  tp.Parent;
				}
			}
			return type;
		}
		private void editfile_Load(object sender, System.EventArgs e)
		{
			// Any exception in these steps is discarded, so the form opens with whatever was
			// filled before it.
			try
			{
				// Labels are set first, from the category ancestors of the selected node.
				http();
				OleDbConnection myconn = ConnectDB();
				this.txtfilename.Text = parent.CMngr.SelectedNode.Text;
				string path = esource + "\\" + parent.CMngr.SelectedNode.FullPath;
				string path1	= parent.CMngr.SelectedNode.FullPath;
				// The file is read from esource plus the node path, but the record is looked up by
				// the path without esource, the same relative form that movefile returns for
				// saving.
				FileInfo info1 = new FileInfo(path + ".txt");
				StreamReader sr = info1.OpenText();
				this.txtcontent.Text = sr.ReadToEnd().ToString();
				sr.Close();

				objconst.Path = path1 + ".txt";
				DataSet ds = objdal.fetch(objconst,myconn);
				DataTable dt = ds.Tables["keys"];
				// Only the first fetched row gives the MsgID; the bindings show the current row of
				// the same table.
				DataRow dr = dt.Rows[0];

				id = Int32.Parse(dr["MsgID"].ToString());

				//bind to textbox
				txtk1.DataBindings.Add("Text",ds,"Keys.Key1");
				txtk2.DataBindings.Add("Text",ds,"Keys.Key2");
				txtk3.DataBindings.Add("Text",ds,"Keys.Key3");
				txtk4.DataBindings.Add("Text",ds,"Keys.Key4");
				txtk5.DataBindings.Add("Text",ds,"Keys.Key5");
				txtk6.DataBindings.Add("Text",ds,"Keys.Key6");
			}
			catch(Exception)
			{
			}
		}
		public string validate()
		{
			// The pattern needs an http or https scheme, then a host that starts and ends with a
			// letter or digit, then an optional path of the listed characters. A bare host name
			// without the scheme fails.
			System.Text.RegularExpressions.Regex r =new System.Text.RegularExpressions.Regex("^(ht)tp(s?)\\:\\/\\/[0-9a-zA-Z]([-.\\w]*[0-9a-zA-Z])*(:(0-9)*)*(\\/?)([a-zA-Z0-9\\-\\.\\?\\,\\'\\/\\\\\\+&amp;%\\$#_]*)?$");
			
			TreeNodeCollection tc = this.parent.CMngr.TopNode.Nodes;
			TreeNode tp = new TreeNode();
			tp = parent.CMngr.SelectedNode;
			TreeNode tn = new TreeNode();
			MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK ;
			messageBoxButtons = MessageBoxButtons.OKCancel;
			// WebPages and Images need a valid URL and then a name; HTML and Frequently Used
			// Responses need a name and then content.
			while(tp.Text != "Canned Manager")
			{
				if(tp.Text == "WebPages")
				{
					if(!r.IsMatch(this.txtcontent.Text))
					{
						// The URL is checked before the name, so bad input in both shows only this
						// message.
						DialogResult result = MessageBox.Show("Please enter a valid URL");
						if(result == DialogResult.OK)
						{
							this.Activate();
							this.txtcontent.Focus();
						}
					}
					else if (txtfilename.Text =="")
					{
						DialogResult result = MessageBox.Show(this,"Please Enter Item Name","Item",messageBoxButtons);
						if(result == DialogResult.OK)
						{
							this.Activate();
							this.txtfilename.Focus();
						}
					}
					else
					{
						dbpath = movefile();
						// A refused rename (null) leaves the form open.
						if(dbpath != null)
						{
							this.Close();
						}
						
						//move the control to the main form
						this.parent.Show();
					}
				}
				else
				{
					if(tp.Text == "Images")
					{
						if(!r.IsMatch(this.txtcontent.Text))
						{
							DialogResult result = MessageBox.Show("Please enter a valid URL");
							if(result== DialogResult.OK)
							{
								this.Activate();
								this.txtcontent.Focus();
							}
						}
						else if (txtfilename.Text=="")
						{
							DialogResult result = MessageBox.Show(this,"Please Enter Item Name","Item",messageBoxButtons);
							if(result== DialogResult.OK)
							{
								this.Activate();
								this.txtfilename.Focus();
							}
						}
						else
						{
							dbpath = movefile();
							if(dbpath != null)
							{
								this.Close();
							}
							//move the control to the main form
							this.parent.Show();
						}
					}
				
					else if(tp.Text == "HTML"||tp.Text=="Frequently Used Responses")
					{
						// checkempty does its own name and content checks and the move.
						dbpath =this.checkempty();
					}
				}
				
				tp = tp.Parent;
			}
			// On a failed check dbpath is not set here, so it keeps its value from an earlier
			// call, or null, and btnok_Click then leaves the record as it is.
			return dbpath;
			
				
		}
		/// <summary>
		/// The name is checked before the content, and movefile runs only when both are filled. On
		/// a failed check path is not reassigned, so its earlier value is returned.
		/// </summary>
		public string checkempty()
		{
			MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK ;
			messageBoxButtons = MessageBoxButtons.OKCancel;
			if(txtfilename.Text=="")//name field is empty
			{
				DialogResult result = MessageBox.Show(this,"Please Enter Item Name","Item",messageBoxButtons);
				if(result == DialogResult.OK)
				{
					this.Activate();
					this.txtfilename.Focus();
				}
				
			}
			else if(txtcontent.Text=="")//content field is empty
			{
				DialogResult result = MessageBox.Show(this,"Please Add Content");
				if(result == DialogResult.OK)
				{
					this.Activate();
					this.txtcontent.Focus();
				}
				
			}
			else//the values are properly filled
			{
				path = movefile();
				if(path != null)
				{
					this.Close();
				}
				//move the control to the main form
				this.parent.Show();
				
			}
			return path;
		}
		/// <summary>
		/// Only WebPages and Images change the content label and show an example; other categories
		/// keep the designer text with the example hidden.
		/// </summary>
		public void http()
		{
			TreeNodeCollection tc = this.parent.CMngr.TopNode.Nodes;
			TreeNode tp = new TreeNode();
			tp = parent.CMngr.SelectedNode;
			TreeNode tn = new TreeNode();
			while(tp.Text != "Canned Manager")
			{
				if(tp.Text == "WebPages")
				{
					this.lblcontent.Text = "Add URL";
					lblexample.Visible = true;
					lblexample.Text = "eg: http://www.yahoo.com";
				}
				else if(tp.Text=="Images")
				{
					this.lblcontent.Text = "Add Image URL";
					this.lblexample.Visible = true;
					this.lblexample.Text = "eg: http://www.google.com/picture.jpg";
				}
				tp = tp.Parent;
			}
			
		}
		/// <summary>
		/// Points the Jet OLE DB provider at hotKeyDB.mdb in the hotkeyDB folder under esource.
		/// </summary>
		private OleDbConnection ConnectDB()
		{

			string dbProvider = "Provider = Microsoft.Jet.OLEDB.4.0; Data Source="+esource+"\\hotkeyDB\\hotKeyDB.mdb";
			OleDbConnection myconn1 = new OleDbConnection(dbProvider);

			return myconn1;
		}
		/// <summary>
		/// Renames the selected tree node to the typed name, so its FullPath afterwards ends in the
		/// new name; movefile builds the old path before calling this.
		/// </summary>
		public TreeNode editfname()
		{
			string nfile = txtfilename.Text;
			parent.CMngr.SelectedNode.Text = txtfilename.Text;
			node = parent.CMngr.SelectedNode;
			return node;
		}
		public string movefile()
		{
				byte[] content = new UTF8Encoding().GetBytes(txtcontent.Text);
				// Both paths are built while the node still has its old text.
				string ofile = esource + "\\" + parent.CMngr.SelectedNode.FullPath + ".txt" ;//old file path
				string nfile = esource + "\\" + parent.CMngr.SelectedNode.Parent.FullPath + "\\" + txtfilename.Text + ".txt";//new file path
			    // If the item name is unchanged, the old and new paths are equal: the content is
			    // written to the same file, which keeps its path.
			    bool renamed = ofile.CompareTo(nfile)!=0;
			    // A rename onto an existing file is refused with null before anything is written.
			    if(renamed && File.Exists(nfile))
				{
					System.Windows.Forms.MessageBox.Show("Item already exists");
					return null;
				}
				FileInfo myinfo = new FileInfo(ofile);
				//open the file content
				FileStream fs = myinfo.Open(FileMode.Create);
				fs.Write(content,0,content.Length);
				fs.Close();

				//update the oldnewnode text as new node
				TreeNode tn = new TreeNode();
				tn = editfname();
				// After editfname the full path ends in the new name, so ofile1 equals nfile. With
				// esource C:\data and node Canned Manager\HTML\Greeting renamed Hello, the file
				// moves to C:\data\Canned Manager\HTML\Hello.txt and Canned Manager\HTML\Hello.txt
				// is returned.
				string ofile1 = esource + "\\" + tn.FullPath + ".txt";
				string nfile2 = tn.FullPath + ".txt";
				if(renamed)
				{
					myinfo.MoveTo(ofile1);
				}
				return nfile2;//returns new file path
			
			
		}
	}
}
