/*
 * Shows a chat window with a lavender typing box, a rich text box and a "Canned Messages" menu
 * bar. The Canned Manager entry is the one item wired to a click handler; it opens a CannedMngr
 * window built from this form's rich text box, a path resolved from "F:" and a new Form1.
 * BuildDirectoryTree and its two helpers mirror a folder as nested menu items, one per file or
 * subfolder.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.IO;

namespace manager.UI.main
{
	/// <summary>
	/// Chat window with a canned messages menu.
	/// </summary>
	public class Mainform : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu main_mnu;
		private System.Windows.Forms.MenuItem mnuinserthtml;
		private System.Windows.Forms.MenuItem mnuinsertimg;
		private System.Windows.Forms.MenuItem mnu_insertxt;
		private System.Windows.Forms.MenuItem mnu_fur;
		private System.Windows.Forms.MenuItem mnu_cmngr;
		
		/// <summary>
		/// Set as the form's Menu; its one top item, "Canned Messages", holds the five entries
		/// below.
		/// </summary>
		private System.Windows.Forms.MainMenu Cndmsgs;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		
		private System.Windows.Forms.MenuItem menuItem9;

		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.TextBox txtchatbox;

		/// <summary>
		/// Attached as the chat box's context menu, but no items are added to it here.
		/// </summary>
		internal  System.Windows.Forms.ContextMenu cntxtmnu ;
		private System.Windows.Forms.RichTextBox mrchtxt;
		private string  path;
		
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Mainform()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true, not on the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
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
		
		
			this.mnuinserthtml = new System.Windows.Forms.MenuItem();
			this.mnuinsertimg = new System.Windows.Forms.MenuItem();
			this.mnu_insertxt = new System.Windows.Forms.MenuItem();
			this.mnu_fur = new System.Windows.Forms.MenuItem();
			this.mnu_cmngr = new System.Windows.Forms.MenuItem();
			this.Cndmsgs = new System.Windows.Forms.MainMenu();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();

			this.txtchatbox = new System.Windows.Forms.TextBox();
			this.cntxtmnu = new System.Windows.Forms.ContextMenu();
			this.mrchtxt = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// mnuinserthtml
			// 
			this.mnuinserthtml.Index = -1;
			this.mnuinserthtml.Text = "Insert html";
			// 
			// mnuinsertimg
			// 
			this.mnuinsertimg.Index = -1;
			this.mnuinsertimg.Text = "Insert image";
			// 
			// mnu_insertxt
			// 
			this.mnu_insertxt.Index = -1;
			this.mnu_insertxt.Text = "Inser text";
			// 
			// mnu_fur
			// 
			this.mnu_fur.Index = -1;
			this.mnu_fur.Text = "Insert Frequently Used Responses";
			// 
			// mnu_cmngr
			// 
			this.mnu_cmngr.Index = -1;
			this.mnu_cmngr.Text = "Canned Manager";
			// 
			// Cndmsgs
			// 
			this.Cndmsgs.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.menuItem2});
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 0;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem3,
																					  this.menuItem4,
																					  this.menuItem5,
																					  this.menuItem9,
																					  this.menuItem10});
			this.menuItem2.Text = "Canned Messages";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 0;
			this.menuItem3.Text = "Add Html";
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.Text = "Add Web Page";
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 2;
			this.menuItem5.Text = "Add Image";
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 3;
			this.menuItem9.Text = "Add frequently Used responses";
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 4;
			this.menuItem10.Text = "Canned Manager";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// txtchatbox
			// 
			this.txtchatbox.BackColor = System.Drawing.Color.Lavender;
			this.txtchatbox.ContextMenu = this.cntxtmnu;
			this.txtchatbox.Location = new System.Drawing.Point(40, 296);
			this.txtchatbox.Multiline = true;
			this.txtchatbox.Name = "txtchatbox";
			this.txtchatbox.Size = new System.Drawing.Size(464, 72);
			this.txtchatbox.TabIndex = 0;
			this.txtchatbox.Text = "";
			//
			// mrchtxt
			// 
			this.mrchtxt.Location = new System.Drawing.Point(80, 32);
			this.mrchtxt.Name = "mrchtxt";
			this.mrchtxt.Size = new System.Drawing.Size(304, 96);
			this.mrchtxt.TabIndex = 1;
			this.mrchtxt.Text = "";
			// 
			// Mainform
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(528, 401);
			this.Controls.Add(this.mrchtxt);
			this.Controls.Add(this.txtchatbox);
			this.Menu = this.Cndmsgs;
			this.Name = "Mainform";
		
			this.Load += new System.EventHandler(this.Mainform_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Mainform());
		}

		private void Mainform_Load(object sender, System.EventArgs e)
		{
		}

		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			Mainform mf= new Mainform();
			// GetFullPath resolves "F:" against that drive's current directory.
			new CannedMngr(this.mrchtxt,System.IO.Path.GetFullPath("F:"),new Form1()).Show();
		}

		private void txtchatbox_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
		
		}
		/// <summary>
		/// Labels the item with the bare file name, such as "hi.txt" for a full path ending in that
		/// name.
		/// </summary>
		private MenuItem AddFilemnu(FileInfo fi ,MenuItem mnuItem)
		{
			MenuItem mi = new MenuItem();
			mi.Text = fi.Name;
			mnuItem.MenuItems.Add(mi);
			return mi;

		}
		/// <summary>
		/// The returned item becomes the parent for this folder's own entries.
		/// </summary>
		private MenuItem AddDirmnu(DirectoryInfo di , MenuItem mnuItem)
		{
			MenuItem mi = new MenuItem();
			mi.Text = di.Name;
			mnuItem.MenuItems.Add(mi);
			return mi;

		}
		private void BuildDirectoryTree(DirectoryInfo di , MenuItem mnuitem)
		{
			// This listing runs outside the try, so an error here reaches the caller, while later
			// errors only stop the loop.
			DirectoryInfo[] subDir = di.GetDirectories();
			// Enumerate through the list of directories.
			try
			{

				foreach (FileSystemInfo fsi in di.GetFileSystemInfos())
				{
					// Recurse through current tier and display names of directories.

					if(fsi.GetType() == typeof(System.IO.FileInfo))
					{
						// add the file info 
						FileInfo fi = (FileInfo) fsi;
						AddFilemnu(fi, mnuitem );
					}
					else
					{
						//add the directory info
						//return a menu item
						DirectoryInfo dis = (DirectoryInfo) fsi;
						MenuItem mnuit = AddDirmnu (dis , mnuitem);
						// Recursing right away fills each folder's submenu before its next sibling
						// is added.
						BuildDirectoryTree(dis , mnuit);
								
					}

				}
			}
			catch(Exception)
			{
			}
		}

		

	}
}
