/*
 * Searches a Jet database for items that match a typed key and lists each match's name, path and
 * type. Clicking a row shows that item's text file in a preview label. Insert Item copies the
 * preview into the chat box the caller passed in and closes the form. The database and the item
 * files are both found under ssource, so the connection string and the file paths change together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.IO;

namespace manager.search
{
	public class search : System.Windows.Forms.Form
	{
		private TextBox txtkey;
		private Label lblkey;
		private Button btngo;
		private ListView lstvw_data;
		private Label lblcontent;
		private Button btnsend;
		/// <summary>
		/// This box belongs to the caller and is never added to this form's controls; Insert Item
		/// writes into it.
		/// </summary>
		private RichTextBox txtchat;
		private System.ComponentModel.Container components = null ;
		public Form parent;
		DAL.DataAccess objdal=new DAL.DataAccess ();
		/// <summary>
		/// Root folder for both the database and the item files.
		/// </summary>
		private string ssource;
		
		public search( Form parent, RichTextBox txtchat, string ssource)
		{
			InitializeComponent();
			this.txtchat  =txtchat;
			this.parent = parent;
			this.ssource= ssource;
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
			this.txtkey = new System.Windows.Forms.TextBox();
			this.lblkey = new System.Windows.Forms.Label();
			this.btngo = new System.Windows.Forms.Button();
			this.lstvw_data = new System.Windows.Forms.ListView();
			this.lblcontent = new System.Windows.Forms.Label();
			this.btnsend = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtkey
			// 
			this.txtkey.BackColor = System.Drawing.SystemColors.Window;
			this.txtkey.Location = new System.Drawing.Point(152, 40);
			this.txtkey.Name = "txtkey";
			this.txtkey.Size = new System.Drawing.Size(440, 20);
			this.txtkey.TabIndex = 0;
			this.txtkey.Text = "";
			this.txtkey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtkey_KeyPress);
			this.txtkey.TextChanged += new System.EventHandler(this.txtkey_TextChanged);
			// 
			// lblkey
			// 
			this.lblkey.BackColor = System.Drawing.SystemColors.Control;
			this.lblkey.ForeColor = System.Drawing.SystemColors.Highlight;
			this.lblkey.Location = new System.Drawing.Point(32, 40);
			this.lblkey.Name = "lblkey";
			this.lblkey.Size = new System.Drawing.Size(96, 23);
			this.lblkey.TabIndex = 1;
			this.lblkey.Text = "Enter Key";
			this.lblkey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btngo
			// 
			this.btngo.BackColor = System.Drawing.SystemColors.Control;
			this.btngo.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btngo.Location = new System.Drawing.Point(608, 40);
			this.btngo.Name = "btngo";
			this.btngo.Size = new System.Drawing.Size(40, 23);
			this.btngo.TabIndex = 1;
			this.btngo.Text = "GO";
			this.btngo.Click += new System.EventHandler(this.btngo_Click);
			// 
			// lstvw_data
			// 
			this.lstvw_data.BackColor = System.Drawing.SystemColors.Window;
			this.lstvw_data.ForeColor = System.Drawing.SystemColors.Highlight;
			this.lstvw_data.FullRowSelect = true;
			this.lstvw_data.GridLines = true;
			this.lstvw_data.Location = new System.Drawing.Point(24, 88);
			this.lstvw_data.Name = "lstvw_data";
			this.lstvw_data.Size = new System.Drawing.Size(680, 160);
			this.lstvw_data.TabIndex = 2;
			this.lstvw_data.View = System.Windows.Forms.View.Details;
			this.lstvw_data.Click += new System.EventHandler(this.lstvw_data_Click);
			this.lstvw_data.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstvw_data_KeyPress);
			this.lstvw_data.SelectedIndexChanged += new System.EventHandler(this.lstvw_data_SelectedIndexChanged);
			// 
			// lblcontent
			// 
			this.lblcontent.BackColor = System.Drawing.SystemColors.Control;
			this.lblcontent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblcontent.ForeColor = System.Drawing.SystemColors.Highlight;
			this.lblcontent.Location = new System.Drawing.Point(32, 304);
			this.lblcontent.Name = "lblcontent";
			this.lblcontent.Size = new System.Drawing.Size(664, 176);
			this.lblcontent.TabIndex = 5;
			// 
			// btnsend
			// 
			this.btnsend.BackColor = System.Drawing.SystemColors.Control;
			this.btnsend.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnsend.Location = new System.Drawing.Point(48, 272);
			this.btnsend.Name = "btnsend";
			this.btnsend.Size = new System.Drawing.Size(80, 23);
			this.btnsend.TabIndex = 3;
			this.btnsend.Text = "Insert Item";
			this.btnsend.Click += new System.EventHandler(this.btnsend_Click);
			// 
			// search
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(728, 493);
			this.Controls.Add(this.btnsend);
			this.Controls.Add(this.lblcontent);
			this.Controls.Add(this.lstvw_data);
			this.Controls.Add(this.btngo);
			this.Controls.Add(this.lblkey);
			this.Controls.Add(this.txtkey);
			this.Name = "search";
			this.Text = "search";
			this.Load += new System.EventHandler(this.search_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void btngo_Click(object sender, System.EventArgs e)
		{
			lstvw_data.Items.Clear(); 
			showlstvw();
			// Insert stays disabled from load until the first search has run.
			btnsend.Enabled = true;
		}
		public void showlstvw()
		{
			// Each search builds a new connection, which is handed to showgrd without being opened
			// here.
			OleDbConnection con = ConnectDB();
			string skey = txtkey.Text;
			DataSet ds = new DataSet();
			ds = objdal.showgrd(skey, con);
			DataTable dt = ds.Tables["data"];
			// If the data set has no table named data, dt is null and the Rows access below throws
			// inside this try, so the failure ends as a message box.
			try
			{
				int count = dt.Rows.Count;
				if(count==0)
				{
					// An empty result leaves the list cleared and only shows a message.
					MessageBox.Show("No Such Item exists");
				}
				else
				{
				
				for (int i = 0; i<dt.Rows.Count ;i++) 
				{
					DataRow dr = dt.Rows[i];
					
					// Deleted rows are skipped because reading fields of a deleted DataRow throws.
					if(dr.RowState!=DataRowState.Deleted) 
					{
						ListViewItem lvItem = new ListViewItem(dr["ItemName"].ToString());
						lvItem.SubItems.Add(dr["Path"].ToString());
						lvItem.SubItems.Add(dr["ItemType"].ToString());
						lstvw_data.Items.Add(lvItem);
					}
				}
				}
			} 
			catch(Exception e )
			{
				MessageBox.Show (e.Message.ToString());
			}
			// The rows are already copied into list items, so the data set can be emptied.
			ds.Clear();
																
			
		}
		
		/// <summary>
		/// Reads the whole file as text into the preview label; a missing file shows a message and
		/// leaves the previous preview in place.
		/// </summary>
		public void filllabel(String fpath)
		{
			FileInfo fil = new FileInfo(fpath);
			if (fil.Exists == true)
			{	
			StreamReader objreader = fil.OpenText();
			lblcontent.Text = objreader.ReadToEnd().ToString();
			objreader.Close();
			}
			else
			{
				MessageBox.Show("Problem in loading item ");
			}
			
		}

		/// <summary>
		/// Columns are added in the order Name, ItemPath, ItemType, which matches the subitem order
		/// filled by showlstvw and the SubItems[1] path lookup in showdata.
		/// </summary>
		private void search_Load(object sender, System.EventArgs e)
		{
			txtkey.Select();
			lstvw_data.Columns.Add("Name",100,HorizontalAlignment.Center);        
			lstvw_data.Columns.Add("ItemPath",400,HorizontalAlignment.Center);     			
			lstvw_data.Columns.Add("ItemType",100,HorizontalAlignment.Center);  
			btnsend.Enabled = false;
		}

		public void showdata()
		{
			// The selection is copied to an array first; with nothing selected the loop never runs
			// and the preview stays unchanged.
			ListViewItem [] items = new ListViewItem[lstvw_data.SelectedItems.Count];
			lstvw_data.SelectedItems.CopyTo(items,0);

			foreach (ListViewItem item in items)
			{
				int i = item.Index;
				
				// Item paths in the Path column are relative to ssource, so the file lives at
				// ssource\Path.
				string sitem = ssource + "\\" +  lstvw_data.Items[i].SubItems[1].Text;
				filllabel(sitem);
				// Only the first selected item is previewed; any others are ignored.
				break;
			}
		}
		private OleDbConnection ConnectDB()
		{
			// The Jet database is expected at ssource\hotkeyDB\hotKeyDB.mdb.
			String s2 = "Provider = Microsoft.Jet.OLEDB.4.0; Data Source=" + ssource + "\\hotkeyDB\\hotKeyDB.mdb";						
			OleDbConnection con = new OleDbConnection(s2);
			return(con);
		}

		/// <summary>
		/// Click and SelectedIndexChanged both call showdata, so one click on a new row can load
		/// the same file twice.
		/// </summary>
		private void lstvw_data_Click(object sender, System.EventArgs e)
		{
			showdata();
		}

		private void txtkey_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character 13 is Enter, which runs the same search as the GO button.
			if (e.KeyChar == 13)
				btngo_Click(sender,e);

		}

		private void txtkey_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Any exception while closing or hiding is caught and dropped without a message.
		/// </summary>
		private void btnsend_Click(object sender, System.EventArgs e)
		{
			try
			{		
				// This replaces the whole chat box text rather than appending to it.
				this.txtchat.Text = this.lblcontent.Text;
				this.Close();
				// The parent is hidden only when its caption is exactly "CannedMngr"; other
				// callers stay visible.
				if(parent.Text=="CannedMngr")
				{
					parent.Hide();
				}
			}
			catch(Exception ){ }
		}

		private void lstvw_data_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter on the list inserts the previewed text, the same as the Insert Item button.
			if (e.KeyChar == 13)
				btnsend_Click(sender,e);
		}

		private void lstvw_data_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			showdata();
		}
	}
}
