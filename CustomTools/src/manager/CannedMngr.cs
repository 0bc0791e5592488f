/*
 * Shows the folders and .txt files under source\Canned Manager as a tree, where category nodes are
 * folders and item nodes are text files. Every handler turns the selected node into a disk path as
 * source + "\\" + FullPath, so node texts must match the names on disk. On load, addtotree fills
 * the four fixed categories from disk. Selecting an item previews its text, the buttons open
 * dialogs that receive this form and source, and delete removes folders, files and an item's
 * shortcut database row. Closing the form asks the parent to rebuild its canned-reply menus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using DAL;
using manager.search;
using manager.UI;
using System.IO;
using System.Resources;

namespace manager
{
	public class CannedMngr: Form
	{
		/// <summary>
		/// Internal, so code elsewhere in the assembly can read or change the tree and its
		/// selection.
		/// </summary>
		internal TreeView CMngr;
		private Button addfile;
		private Button addfolder;
		private Button delete;
		private Button edit;
		private Panel pnlbutton;
		private Form1 parent;
		private TextBox txtcontent;
		private Panel pnlcontent;
		private Button btnsrch;
		/// <summary>
		/// Root folder for every path used here: the category folders under "Canned Manager", the
		/// icon folder and the shortcut database.
		/// </summary>
		private string source;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Kept only to be passed on to the search dialog; nothing else in this form reads it.
		/// </summary>
		public RichTextBox msgtxt;
		/// <summary>
		/// Used only when an item is deleted, to remove its shortcut row.
		/// </summary>
		private DataAccess objdal =  new DataAccess();

		/// <summary>
		/// Carries the key, Path, for the shortcut row that objdal deletes.
		/// </summary>
		private dbconstants objconst = new dbconstants();

		/// <summary>
		/// Filled in Load; the image indices given to nodes depend on the order of the Add calls
		/// there.
		/// </summary>
		private ImageList  img= new ImageList();
		
		/// <summary>
		/// Fields are stored before InitializeComponent; source is first read in the Load handler.
		/// </summary>
		public CannedMngr(RichTextBox msgtxt, string source, Form1 parent)
		{ 
			this.parent = parent;
			this.source = source;
            this.msgtxt = msgtxt;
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
			base.Dispose(  disposing );
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the root and its four fixed categories; addtotree and the edit and delete guards
		/// depend on these node texts.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CannedMngr));
			this.CMngr = new System.Windows.Forms.TreeView();
			this.addfile = new System.Windows.Forms.Button();
			this.pnlbutton = new System.Windows.Forms.Panel();
			this.btnsrch = new System.Windows.Forms.Button();
			this.edit = new System.Windows.Forms.Button();
			this.delete = new System.Windows.Forms.Button();
			this.addfolder = new System.Windows.Forms.Button();
			this.pnlcontent = new System.Windows.Forms.Panel();
			this.txtcontent = new System.Windows.Forms.TextBox();
			this.pnlbutton.SuspendLayout();
			this.pnlcontent.SuspendLayout();
			this.SuspendLayout();
			this.CMngr.BackColor = System.Drawing.Color.GhostWhite;
			this.CMngr.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CMngr.ForeColor = System.Drawing.Color.MidnightBlue;
			this.CMngr.ImageIndex = -1;
			this.CMngr.Location = new System.Drawing.Point(8, 16);
			this.CMngr.Name = "CMngr";
			this.CMngr.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																			  new System.Windows.Forms.TreeNode("Canned Manager", new System.Windows.Forms.TreeNode[] {
																																										 new System.Windows.Forms.TreeNode("HTML"),
																																										 new System.Windows.Forms.TreeNode("Images"),
																																										 new System.Windows.Forms.TreeNode("WebPages"),
																																										 new System.Windows.Forms.TreeNode("Frequently Used Responses")})});
			this.CMngr.SelectedImageIndex = -1;
			this.CMngr.Size = new System.Drawing.Size(296, 192);
			this.CMngr.TabIndex = 0;
			this.CMngr.DoubleClick += new System.EventHandler(this.CMngr_DoubleClick);
			this.CMngr.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.CMngr_AfterSelect);
			this.addfile.BackColor = System.Drawing.Color.Lavender;
			this.addfile.Cursor = System.Windows.Forms.Cursors.Hand;
			this.addfile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.addfile.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.addfile.ForeColor = System.Drawing.Color.MidnightBlue;
			this.addfile.Location = new System.Drawing.Point(8, 8);
			this.addfile.Name = "addfile";
			this.addfile.TabIndex = 1;
			this.addfile.Text = "Add Item";
			this.addfile.Click += new System.EventHandler(this.addfile_Click);
			this.pnlbutton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.pnlbutton.AutoScroll = true;
			this.pnlbutton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlbutton.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btnsrch,
																					this.edit,
																					this.delete,
																					this.addfolder,
																					this.addfile});
			this.pnlbutton.Location = new System.Drawing.Point(32, 232);
			this.pnlbutton.Name = "pnlbutton";
			this.pnlbutton.Size = new System.Drawing.Size(256, 72);
			this.pnlbutton.TabIndex = 2;
			this.btnsrch.BackColor = System.Drawing.Color.Lavender;
			this.btnsrch.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnsrch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnsrch.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnsrch.ForeColor = System.Drawing.Color.MidnightBlue;
			this.btnsrch.Location = new System.Drawing.Point(120, 40);
			this.btnsrch.Name = "btnsrch";
			this.btnsrch.TabIndex = 5;
			this.btnsrch.Text = "Search";
			this.btnsrch.Click += new System.EventHandler(this.btnsrch_Click);
			this.edit.AllowDrop = true;
			this.edit.BackColor = System.Drawing.Color.Lavender;
			this.edit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.edit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.edit.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.edit.ForeColor = System.Drawing.Color.MidnightBlue;
			this.edit.Location = new System.Drawing.Point(176, 8);
			this.edit.Name = "edit";
			this.edit.TabIndex = 3;
			this.edit.Text = "Edit";
			this.edit.Click += new System.EventHandler(this.edit_Click);
			this.delete.BackColor = System.Drawing.Color.Lavender;
			this.delete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.delete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.delete.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.delete.ForeColor = System.Drawing.Color.MidnightBlue;
			this.delete.Location = new System.Drawing.Point(24, 40);
			this.delete.Name = "delete";
			this.delete.TabIndex = 4;
			this.delete.Text = "Delete";
			this.delete.Click += new System.EventHandler(this.delete_Click);
			this.addfolder.BackColor = System.Drawing.Color.Lavender;
			this.addfolder.Cursor = System.Windows.Forms.Cursors.Hand;
			this.addfolder.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.addfolder.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.addfolder.ForeColor = System.Drawing.Color.MidnightBlue;
			this.addfolder.Location = new System.Drawing.Point(86, 8);
			this.addfolder.Name = "addfolder";
			this.addfolder.Size = new System.Drawing.Size(88, 23);
			this.addfolder.TabIndex = 2;
			this.addfolder.Text = "Add Category";
			this.addfolder.Click += new System.EventHandler(this.addfolder_Click);
			this.pnlcontent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlcontent.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.txtcontent});
			this.pnlcontent.Location = new System.Drawing.Point(48, 336);
			this.pnlcontent.Name = "pnlcontent";
			this.pnlcontent.Size = new System.Drawing.Size(224, 104);
			this.pnlcontent.TabIndex = 3;
			this.pnlcontent.Visible = false;
			this.txtcontent.BackColor = System.Drawing.Color.Lavender;
			this.txtcontent.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtcontent.ForeColor = System.Drawing.Color.MidnightBlue;
			this.txtcontent.Location = new System.Drawing.Point(8, 8);
			this.txtcontent.Multiline = true;
			this.txtcontent.Name = "txtcontent";
			this.txtcontent.ReadOnly = true;
			this.txtcontent.Size = new System.Drawing.Size(200, 80);
			this.txtcontent.TabIndex = 0;
			this.txtcontent.Text = "";
			this.txtcontent.TextChanged += new System.EventHandler(this.txtcontent_TextChanged);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(310, 459);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnlcontent,
																		  this.pnlbutton,
																		  this.CMngr});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(50, 50);
			this.MaximizeBox = false;
			this.Name = "CannedMngr";
			this.Text = "Canned Manager";
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CannedMngr_KeyPress);
			this.Load += new System.EventHandler(this.CannedMngr_Load);
			this.Closed += new System.EventHandler(this.CannedMngr_Closed);
			this.pnlbutton.ResumeLayout(false);
			this.pnlcontent.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		
		[STAThread]
		private void CMngr_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{

			// FullPath joins node texts with the tree's default backslash separator, so a node
			// maps onto a path under source. Item nodes show the file name without ".txt", so it
			// is added back here.
			string path=source+"\\"+CMngr.SelectedNode.FullPath+".txt";
			// The same node path without the extension, used to test whether the node is a
			// category folder.
			string filepath=source+"\\"+CMngr.SelectedNode.FullPath;

			DirectoryInfo di=new DirectoryInfo(filepath);
			FileInfo fi=new FileInfo(path);

			// The folder check comes first, so if a category and an item share a name, the node is
			// treated as the category.
			if(di.Exists)
			{
				pnlcontent.Hide();
				CMngr.SelectedNode.Expand();
			}
			else
			{
				try
				{
					if (fi.Exists)
					{

						// The preview panel is shown only when the item file exists; a node backed
						// by neither a folder nor a file leaves the panel as it was.
						pnlcontent.Show();

						// Open the stream and read it back.
						StreamReader strm = fi.OpenText ();
						txtcontent.Text = strm.ReadToEnd ();
						strm.Close ();


					}
				}
				catch (IOException)
				{
					// Only IOException is caught here; other exceptions from reading the file
					// propagate.
					MessageBox.Show("Problem loading Text into textbox");
				}
			}
		}

		private void addfile_Click(object sender, System.EventArgs e)
		{
			// Any exception in this handler, for instance from a null SelectedNode, is swallowed
			// without a message.
			try
			{
				// Items and categories may only be added inside a category folder, never at the
				// root.
				if (CMngr.SelectedNode.Text=="Canned Manager")
				{ 
					MessageBox.Show("Cannot add Item here"); 
					return; 
				} 
				
				// Only a folder-backed node qualifies, so selecting an item node ends in the else
				// branch.
				DirectoryInfo di = new DirectoryInfo(source+"\\"+CMngr.SelectedNode.FullPath);

				if(di.Exists) 
				{
					new UI.file(this,source).ShowDialog();
				}
				else
				{
					MessageBox.Show("Select Category to Add Item...."); 		
				}
			}
			catch(Exception)
			{

			}


			return;

		}

		/// <summary>
		/// A missing icon file makes new Icon throw, and the rest of Load, including filling the
		/// tree, does not run.
		/// </summary>
		private void CannedMngr_Load(object sender, System.EventArgs e)
		{

			string ic=source+"\\icons\\CMngr_icons\\";

			// Selecting the top node up front gives the button handlers a SelectedNode before the
			// user clicks anything.
			CMngr.SelectedNode=CMngr.TopNode;
			img.Images.Add(new Icon(ic+"manager.ico"));
			img.Images.Add(new Icon(ic+"html.ico"));
			img.Images.Add(new Icon(ic+"image.ico"));
			img.Images.Add(new Icon(ic+"webpages.ico"));
			img.Images.Add(new Icon(ic+"response.ico"));
			img.Images.Add(new Icon(ic+"category.ico"));
			img.Images.Add(new Icon(ic+"item.ico"));

			CMngr.ImageList = img;


			// These indices follow the order of the Add calls above. 0–4 are the root and the four
			// fixed categories, 5 is any other category and 6 is an item.
			if(CMngr.TopNode.Text=="Canned Manager")
			{

				CMngr.TopNode.ImageIndex = 0;
				CMngr.TopNode.Nodes[0].ImageIndex = 1;


				CMngr.TopNode.Nodes[1].ImageIndex = 2;
				CMngr.TopNode.Nodes[2].ImageIndex = 3;
				CMngr.TopNode.Nodes[3].ImageIndex = 4;


			}

			// Runs after the image list is set, so the indices 5 and 6 that new nodes receive
			// point to loaded icons.
			addtotree();


			CMngr.TopNode.Expand();



		}

		/// <summary>
		/// Uses the same guards as addfile_Click, but opens the sub-category dialog instead.
		/// </summary>
		private void addfolder_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (CMngr.SelectedNode.Text=="Canned Manager")
				{ 
					MessageBox.Show("Cannot Add Category here"); 
					return; 
				} 

				DirectoryInfo di = new DirectoryInfo(source+"\\"+CMngr.SelectedNode.FullPath);

				if(di.Exists) 
				{
					new UI.subform(this,source).ShowDialog();
				}
				else
				{
					MessageBox.Show("Select Category to Add Sub Category "); 		
				}
			}
			catch(Exception)
			{

			}

			return;
		}

		/// <summary>
		/// A category opens the folder editor and an item opens the file editor; a node with
		/// neither does nothing.
		/// </summary>
		private void edit_Click(object sender, System.EventArgs e)
		{
			
			pnlcontent.Hide();
			
			string path2=source+"\\"+CMngr.SelectedNode.FullPath;
			DirectoryInfo di = new DirectoryInfo(path2); 
	
			try
			{
				// The same rule as in delete applies: the root and the fixed categories are not
				// editable.
				if (CMngr.TopNode.Text=="Canned Manager")
				{ 
					TreeNodeCollection tnc = CMngr.TopNode.Nodes;

					foreach(TreeNode tn in tnc)
					{
						// The test compares only node text, so a node deeper in the tree that has
						// the same name as a fixed category is refused too.
						if(CMngr.SelectedNode.Text==tn.Text || CMngr.SelectedNode.Text=="Canned Manager")
						{
							MessageBox.Show("This Category Cannot be Edited");
							return;
						}
					}
				} 
				if(di.Exists) 
				{				
					new UI.Edit.edit(this,source).ShowDialog();
				}
				else
				{	
					FileInfo f = new FileInfo(path2+".txt");
					if (f.Exists)
					{
					     new UI.Edit.editfile(this,source).ShowDialog();
					}
				}
			}
			catch(Exception)
			{
				

			}

		}

		

		private void delete_Click(object sender, System.EventArgs e)
		{
			string path, message, str;

			MessageBoxButtons button = new MessageBoxButtons();
			button = MessageBoxButtons.YesNo;
			message = "All contents of this folder will be deleted." +
				"Are you sure you want to delete this";
			// The absolute path is used for the disk operations, while str, the path relative to
			// source, becomes the database key.
			path=source+"\\"+CMngr.SelectedNode.FullPath;
		
			str = CMngr.SelectedNode.FullPath;
			
			int length;
			DirectoryInfo di = new DirectoryInfo(path); 

			try
			{
				// The root and the four fixed categories under it cannot be deleted. They must
				// stay because addtotree rebuilds from them.
				if (CMngr.TopNode.Text=="Canned Manager")
				{ 
					TreeNodeCollection tnc = CMngr.TopNode.Nodes;

					foreach(TreeNode tn in tnc)
					{
						// Like the edit guard, this matches by text alone, so any nested node
						// named like a fixed category is also protected.
						if(CMngr.SelectedNode.Text==tn.Text || CMngr.SelectedNode.Text=="Canned Manager")
						{
							MessageBox.Show("This Category Cannot be deleted");
							return;
						}
					}
				} 
			}
			catch(Exception)
			{}

			try
			{
				if(di.Exists) 
				{
					FileSystemInfo[] infoarr = di.GetFileSystemInfos(); 
					// Only direct entries are counted, and this count decides whether confirmation
					// is needed.
					length = infoarr.Length;

					// An empty folder is removed without asking. A non-empty one needs a Yes
					// answer and is then deleted with everything inside it.
					if(length == 0)		
					{
						di.Delete();
						CMngr.SelectedNode.Remove();
						MessageBox.Show("Category deleted");
					}

					else if(length > 0)
					{
						// The dialog result is cast to int and compared with DialogResult.Yes; any
						// other answer returns without deleting.
						int result = (int)MessageBox.Show(this,message,
							"warning",button);

						if(result == (int)DialogResult.Yes)
						{
							di.Delete(true);
							CMngr.SelectedNode.Remove();
							MessageBox.Show(".....Category deleted");
						}
						else
						{
							return;
						}

					}
				}	
				else
				{	
					FileInfo f = new FileInfo(path+".txt");
					if (f.Exists)
					{
						// The file and its node are removed before the shortcut entry. If the
						// database step fails, its message is shown, but the item stays deleted.
						f.Delete();
						CMngr.SelectedNode.Remove();

						try
						{
							// A new connection object is built for each item deletion and handed
							// to objdal.
							OleDbConnection msconnection = ConnectDB();
							// The shortcut entry is keyed by the path relative to source,
							// including ".txt".
							objconst.Path = str+".txt";
							objdal.delete(objconst, msconnection);
						}
						catch(System.Exception exc)
						{
							MessageBox.Show(exc.Message.ToString());
						}

						MessageBox.Show("...Item Deleted");
					}
					else
					{
						MessageBox.Show("! No such file exists ");
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);

			}

		}
		/// <summary>
		/// Builds a Jet OLE DB connection string for the .mdb file below source and wraps it in a
		/// connection object.
		/// </summary>
		private OleDbConnection ConnectDB()
		{
			string strConnect = null;		
			// The shortcut database lives under source. The connection is only built here and is
			// not opened.
			strConnect = "Provider = Microsoft.Jet.OLEDB.4.0; Data Source="+source+"\\hotkeyDB\\hotKeyDB.mdb";

			OleDbConnection msconnection = (new OleDbConnection(strConnect));
			return msconnection;
		}
		
		/// <summary>
		/// Every file gets a node, whatever its extension, and four characters are always cut;
		/// "notes.md" would show as "not".
		/// </summary>
		private TreeNode AddFileNode( FileInfo fi, TreeNode tnParent)
		{
			try
			{
				TreeNode tnChild = new TreeNode();

				string text,text1;
				text=fi.Name.ToString();
				int length = text.Length;
				// This drops the last four characters (the ".txt" extension). For example,
				// "Greeting.txt" has 12 characters, so the node text is "Greeting". A name shorter
				// than four characters throws, returns null, and gets no node.
				int length2 = length - 4;
				text1 = text.Substring(0,length2);
				
				tnChild.Text= text1;
				tnChild.ImageIndex = 6;
				tnParent.Nodes.Add(tnChild);
			
				return tnChild;
			}
			catch(Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Category nodes keep the full folder name and use image 5; failures return null, so the
		/// caller skips recursion.
		/// </summary>
		private TreeNode AddDirNode( DirectoryInfo di, TreeNode tnParent )
		{
			try
			{
				TreeNode tnChild = new TreeNode();
				tnChild.Text = di.Name; // node name
				tnChild.ImageIndex = 5;
				tnParent.Nodes.Add( tnChild );
				return tnChild;
			}
			catch(Exception)
			{
				return null;
			}

		}

		/// <summary>
		/// This walks the folder recursively. Files become item nodes and subfolders become
		/// category nodes under tnParent. Any exception stops the walk for this folder, and nodes
		/// added so far are kept.
		/// </summary>
		private void BuildDirectoryTree(DirectoryInfo di,TreeNode tnParent)
		{
			TreeNodeCollection tncc = CMngr.TopNode.Nodes;
			DirectoryInfo[] infoarr = di.GetDirectories();

			try
			{
			// GetFileSystemInfos returns files and folders together, and the runtime type check
			// sorts them.
			foreach(FileSystemInfo fi in  di.GetFileSystemInfos()) 
			{
				if(fi.GetType() == typeof(FileInfo))
				{
					FileInfo file = (FileInfo) fi;
					AddFileNode(file, tnParent);
				}
				else if(fi.GetType() == typeof(DirectoryInfo))
				{
					DirectoryInfo dir = ( DirectoryInfo ) fi;
					TreeNode tnSub = AddDirNode(dir, tnParent);
					if(tnSub != null)
					{
						// Recursion depth follows folder nesting, and each subfolder's contents go
						// under its own new node.
						BuildDirectoryTree(dir, tnSub);
					}
				}
			}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Public, so other code can fill the tree; nodes are appended and not replaced, so a
		/// second call on a filled tree adds the entries again.
		/// </summary>
		public void addtotree()
		{
			if(CMngr.TopNode.Text=="Canned Manager")
			{ 
				TreeNodeCollection tnc = CMngr.TopNode.Nodes;

				foreach(TreeNode tn in tnc)
				{					      
					// The root node text "Canned Manager" is also a real folder name under source,
					// which keeps this path equal to source + "\\" + FullPath.
					string path = source+"\\"+"Canned Manager"+"\\"+tn.Text;
					
					DirectoryInfo di = new DirectoryInfo(path);

					if(di.Exists)
					{
						// Each fixed category node is filled from its matching folder, and nested
						// folders are handled by recursion.
						BuildDirectoryTree(di,tn);
					}
					else
					{
						// A missing fixed category folder is created empty, so later path checks
						// on these nodes find a folder.
						di.Create();
					}
				}
			} 		
		}


		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Double-click opens the file editor only for items; for categories, AfterSelect already
		/// expands the node.
		/// </summary>
		private void CMngr_DoubleClick(object sender, System.EventArgs e)
		{
			try 
			{
				string path2=source+"\\"+CMngr.SelectedNode.FullPath;
				FileInfo f= new FileInfo(path2+".txt");
				if (f.Exists)
				{
					new UI.Edit.editfile(this,source).ShowDialog();
				}
			}
			catch(Exception)
			{

			}

		}

		private void CannedMngr_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{}

		private void txtcontent_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// The search dialog gets this form, the message box and source; any failure opening it is
		/// ignored.
		/// </summary>
		private void btnsrch_Click(object sender, System.EventArgs e)
		{
			try
			{
				new search.search(this,msgtxt,source).ShowDialog();
			}
			catch(Exception)
			{}
		}

		/// <summary>
		/// Any exception from the parent's refresh is swallowed, so closing always completes.
		/// </summary>
		private void CannedMngr_Closed(object sender, System.EventArgs e)
		{
			try
			{
				// Lets the parent form rebuild its canned-reply menus after the tree may have
				// changed.
				parent.refresh_canned_menus();
			}
			catch(Exception)
			{

			}


		}
	}
}
