/*
 * Drives an operator window that watches site visitors, built as a partial Form with WinForms
 * controls, menus and native declarations. Taskbar popups are clicked to restore the window, and
 * visitor popups also select a row in the visitors list. Two blocking loops poll every three
 * seconds: one logs out once the network connection drops, and one ages visitor rows to offline,
 * then purges them from the list and from the `user` collection, keeping `constants.noofusers` in
 * step. The context and Extras menus are filled from the folders under `basedir\Canned Manager`,
 * and menu icons are assigned by string key through `menuImage1`. Shared state lives in static
 * `constants` fields, such as the user count and the screensaver away/back flags.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;
using System.Resources;
using System.Net.NetworkInformation;

public partial class Form1:Form
{
	
	/// <summary>
	/// Handles a click on a visitor popup. It shows and restores the window, reads the notifier's
	/// Tag as a row index into `visitors`, selects that row, switches to `page1` and closes the
	/// popup. Sender must be a TaskbarNotifier whose Tag holds a boxed int, or the casts throw.
	/// </summary>
	public void ContentClick(object sender, EventArgs e)
	{
		// A hidden form is shown first and then un-minimized, so BringToFront acts on a visible
		// window in normal state.
		if (!this.Visible)
		{
			this.Visible = true;
		}
		if (this.WindowState == FormWindowState.Minimized)
		{
			this.WindowState = FormWindowState.Normal;
		}
		this.BringToFront();
		int indexer;
		CustomUIControls.TaskbarNotifier notifier=(CustomUIControls.TaskbarNotifier)sender;
		indexer=(int)notifier.Tag;
		visitors.Items[indexer].Selected=true;
		tab.SelectedTab=page1;
		notifier.Close();
	}
	
	/// <summary>
	/// Restores and fronts the window the same way as ContentClick, but only closes the popup and
	/// selects nothing.
	/// </summary>
	public void Opmessage_ContentClick(object sender, EventArgs e)
	{
		if (!this.Visible)
		{
			this.Visible = true;
		}
		if (this.WindowState == FormWindowState.Minimized)
		{
			this.WindowState = FormWindowState.Normal;
		}
		this.BringToFront();
		CustomUIControls.TaskbarNotifier notifier=(CustomUIControls.TaskbarNotifier)sender;
		notifier.Close();
	}
	/// <summary>
	/// Set at the end of makediffmenu to the item count of `richeditmenu` once the canned folders
	/// and Search are added.
	/// </summary>
	public int countstart=0;
	public int countstart0=0;
	private Word.Application msWord;
	private object ignoreUpper;
	private System.EventHandler menuHandler;
	public int forblock;
	public string forip;
	public string forsessionid;
	public string messageforblocking;
	public string selecteduser;
	public CustomUIControls.ImageListPopup imageListPopup;
	public chatserver chserver;
	public Login_Box login;
	private string n_sessid;
	private string n_siteid;
	private string n_pswd;
	/// <summary>
	/// When called off the UI thread, it re-invokes itself through Invoke, which blocks until the
	/// UI thread has run it. It then selects the status entry at index 2 of `comboBox1`.
	/// </summary>
	public void changestatustoaway()
	{
	    if (this.InvokeRequired)
	    {
	        Form1.changestatusdelegate changestatus=new Form1.changestatusdelegate(this.changestatustoaway);//background change status away delegate
	        this.Invoke(changestatus);//call background change status away
	        return;
	    }
	    comboBox1.SelectedIndex=2;
	    
	}
	/// <summary>
	/// The skin DLL exports are declared here only. String parameters marshal with DllImport's
	/// default ANSI character set.
	/// </summary>
	[DllImport("appface.dll")]
	public static extern int SkinStart(
	    string SkinFile, // File name of the skin
	    int nDefWinType, // Window type when skin is off
	    string CheckSum, // For security
	    int nType, 
		    // Skin type(3 Modulo skin—a constant),
	    int hInstance, // A dummy value(0)
	    int nLen      // A dummy value(0)
	   );
	    
	[DllImport("appface.dll")]
	//    AppFace ‰–¬Remove the skin from a program ( Disable the skin)
	public static extern int SkinRemove();

	[DllImport("appface.dll")]
	// AppFace ‰–¬Apply a skin in the form
	public static extern int SkinWindowSet
	   (
	    System.IntPtr hWnd,
	    // Handler of window that will undergo the skin
	    int nSkintype
	    // Window type (constant 3(TYPE_MODULO_SKIN))
	   );

	[DllImport("appface.dll")]
	// To apply a skin in the form with options
	public static extern int SkinWindowSetEx
	   (
	    System.IntPtr hWnd, // Handler of window that will undergo the skin
	    int nSkintype, // Window type (constant 3(TYPE_MODULO_SKIN))
	    int nResourceId, // Skin ID
	    int nUrfLoadType, // 1 to open in memory, 0 to open normally
	    string SkinFile, // File name of the MSF file
	    int hInstance, // A dummy value(0)
	    int nLen
	    // A dummy value(0)
	   );
	#region AppFace ‰–¬
	
	#region Movie-Control
	#region Mouse, keyboard active
	/// <summary>
	/// Fills lpPoint with the caret position in client coordinates of the window that owns the
	/// caret. `ref` passes the Point struct by pointer so the native side can write it.
	/// </summary>
	[DllImport("user32", EntryPoint="GetCaretPos")]
	public static extern int GetCaretPos(
	    ref  System.Drawing.Point lpPoint // cursor position
	   );
	    
	/// <summary>
	/// Moves the caret of the calling thread's window to X, Y in client coordinates.
	/// </summary>
	[DllImport("user32", EntryPoint="SetCaretPos")]
	public static extern
	   bool SetCaretPos(
	    int X,  // horizontal position
	    int Y   // vertical position
	   );
	
	#endregion
	#endregion
	#endregion
	#region Internet state
	/// <summary>
	/// Blocks the caller, checking `InternetGetConnectedState` every three seconds while it reports
	/// a connection. On the first false result, unless `constants.worklocal` is set, it sets
	/// `doconnect`, calls `logout_common` and creates the disconnect sound, then returns, so it
	/// reacts to a single drop only.
	/// </summary>
	public virtual void internetconnectionchecker()
	{
		try
		{
			while (LibWrap.InternetGetConnectedState(0, 0))
			{
				try
				{
					// An interrupted Sleep is swallowed so polling keeps going.
					System.Threading.Thread.Sleep(3000);
				}
				catch (System.Exception)
				{
				}
			}
			if (!constants.worklocal)
			{
				constants.doconnect = true;
				logout_common();
				sound _sound = new sound(constants.disconnect);
			}
		}
		catch (System.Exception)
		{
		}
	}
	#endregion

	#region Content of source windows
	internal RichTextBox  rightclicksource;
	#endregion

	#region Menupanel
	private Panel panel1;
	internal StatusBar statusBar1;
	private Panel panel2;
	internal Panel panel5;
	/// <summary>
	/// Each row's Tag holds a session id string, SubItems[2] a time text that DateTime.Parse
	/// accepts, and SubItems[4] the status text read by `constants.is_chatting`.
	/// </summary>
	public ListView visitors;
	internal ColumnHeader columnHeader7;
	internal ColumnHeader columnHeader8;
	internal ColumnHeader columnHeader9;
	internal ColumnHeader columnHeader10;
	internal ColumnHeader columnHeader11;
	internal ColumnHeader refer;
	internal ColumnHeader columnHeader12;
	private System.Windows.Forms.Splitter splitter1;
	internal Panel panel6;
	internal Panel panel7;
	internal TabControl tab;
	internal TabPage sessiontab;
	internal ListView session;
	internal TabPage page2;
	internal TabPage page1;
	internal TabPage history;
	internal ColumnHeader columnHeader15;
	internal ColumnHeader columnHeader16;
	internal ListView info;
	internal ColumnHeader columnHeader13;
	internal ColumnHeader columnHeader14;
	internal ListView history_list;
	internal ColumnHeader Page;
	internal ColumnHeader time;
	private System.Windows.Forms.ColorDialog colorDialog1;
	private MenuItem menuItem32;
	private System.Windows.Forms.TabPage browsertab;
	private System.Windows.Forms.ImageList _menuIcons;
	private Chris.Beckett.MenuImageLib.MenuImage menuImage1;
	private System.Windows.Forms.MenuItem menuItem33;
	private System.Windows.Forms.MenuItem menuItem34;
	private System.Windows.Forms.MenuItem cut;
	private System.Windows.Forms.MenuItem copy;
	private System.Windows.Forms.MenuItem paste;
	private System.Windows.Forms.MenuItem menuItem38;
	private System.Windows.Forms.MenuItem selectall;
	private Panel panel14;
	private AxSHDocVw.AxWebBrowser browser;
	private Button browser_go;
	private System.Windows.Forms.TextBox browser_address;
	private System.Windows.Forms.Splitter splitter2;
	internal System.Windows.Forms.Panel panel8;
	private System.Windows.Forms.TabPage tabPage1;
	private System.Windows.Forms.Button hidepanel;
	private Splitter splitter4;
	private Splitter splitter5;
	private Panel panel9;
	private Panel panel10;
	internal Button Send;
	public ListView oplist;
	private Splitter splitter6;
	public AxSHDocVw.AxWebBrowser opconverse;
	internal System.Windows.Forms.Panel panel3;
	internal Button send_button;
	private Panel panel15;
	public AxSHDocVw.AxWebBrowser converse;
	private System.Windows.Forms.TabControl tabControl1;
	public Label partytyping;
	private Panel panel12;
	public ToolBar toolBar2;
	private MenuItem menuItem35;

	private ToolBarButton toolBarButton7;
	private ToolBarButton toolBarButton14;
	internal ToolBar toolBar1;
	internal ToolBarButton toolBarButton1;
	internal ToolBarButton toolBarButton12;
	public ToolBarButton toolBarButton8;
	internal ToolBarButton toolBarButton9;
	internal ToolBarButton pushhtmltool;
	internal ToolBarButton toolBarButton3;
	internal ToolBarButton toolBarButton13;
	internal ToolBarButton toolBarButton11;
	internal ToolBarButton toolBarButton5;
	public ToolBarButton toolBarButton2;
	internal ToolBarButton toolBarButton4;
	internal ToolBarButton toolBarButton6;
	internal ToolBarButton toolBarButton10;
	internal ComboBox comboBox1;
	private ComboBox mute;
	private ToolBarButton toolBarButton15;
	private System.Windows.Forms.Timer timer1;
	private System.Windows.Forms.Timer timer2;
	private ToolBarButton send_url;
	private MenuItem menuItem29;
	private MenuItem menuItem36;
	private MenuItem menuItem37;
	private MenuItem mnu_addnotes;
	private ContextMenu additional;
	public Button getnextchat;
	private Panel panel11;
	private MenuItem menuItem39;
	private MenuItem menuItem40;
	private MenuItem menuItem41;
	private MenuItem menuItem42;
	private MenuItem menuItem43;
	private MenuItem menuItem44;
	private MenuItem menuItem45;
	private Button button1;

	#region New Operator
	public RichTextBox message;
	#endregion
	private Button button2;
	private RichTextBox opmessage;
	internal MenuItem view_menu;
	internal MenuItem profile_menu;
	internal MenuItem customize_menu;
	internal MenuItem downloademotions_menu;
	internal MenuItem status_code;
	internal MenuItem email_code;
	internal MenuItem tracking_code;
	internal MenuItem chat_window;
	internal MenuItem faq;
	internal MenuItem tutorial;
	internal MenuItem toolbar;
	internal MenuItem opchat;
	internal MenuItem screensaver;
	internal MenuItem show_popup_menu;
	#endregion

	#region Components User defined

	//Notepad
	internal System.Windows.Forms.ContextMenu richeditmenu;

	#region Server and Garbagecollector & OP
	public System.Threading.Thread server;
	public System.Threading.Thread garbage_thread;
	public System.Threading.Thread operator_thread;
	#endregion


	#endregion

	#region Component Designer generated code
	private System.ComponentModel.IContainer components;
	internal MainMenu menu;
	internal MenuItem file_menu;
	internal MenuItem help_menu;
	internal MenuItem login_menu;
	internal MenuItem logout_menu;
	internal MenuItem exit_menu;
	internal MenuItem about_menu;

	internal StatusBarPanel statusBarPanel1;
	internal MenuItem minimizetotray;
	internal MenuItem restore;
	internal MenuItem tools_menu;
	internal MenuItem menu_pushhtml;

	#endregion
	internal MenuItem menu_operatorname;
	internal MenuItem menu_welcome;
	internal MenuItem menu_reject;
	internal MenuItem menu_startup;
	internal MenuItem proxy_menu;
	internal MenuItem time_menu;
	internal MenuItem sound_menu;
	#region Icomponent
	public NotifyIcon tray;
	internal ContextMenu cmenu;
	internal MenuItem tray_exit;
	#endregion

	#region Extras
	internal MenuItem extras;
	internal MenuItem htmltext;
	internal MenuItem cannedmanager;
	internal MenuItem supershortcut;
	internal MenuItem superhtml;
	internal MenuItem htmlimage;
	internal MenuItem frequent;
	internal System.Windows.Forms.Timer backgroundtimer;
	#endregion
	internal ColumnHeader columnHeader1;
	internal ColumnHeader columnHeader2;
	internal ColumnHeader columnHeader3;
	internal ColumnHeader columnHeader4;
	internal ColumnHeader columnHeader5;
	internal ColumnHeader columnHeader6;

	#region Check connectionthread
	public System.Threading.Thread check_connectionthread;
	#endregion
	public System.Windows.Forms.ImageList imageList1;
	#region Status_Menu
	internal MainMenu status;
	internal MenuItem status_back;
	internal MenuItem statusmenu;
	internal MenuItem status_online;
	internal MenuItem status_away;
	#endregion 
	internal MenuItem menuItem1;
	internal MenuItem menuItem2;
	internal MenuItem menuItem3;
	internal MenuItem menuItem4;
	internal MenuItem get_code;
	#region Multilingual support
	internal MenuItem languages;
	#endregion
	internal System.Windows.Forms.ImageList ListViewImageList;
	internal MenuItem menuItem5;
	internal MenuItem menuItem6;
	internal MenuItem menuItem7;
	internal MenuItem menuItem8;
	internal System.Windows.Forms.Panel panel4;
	internal MenuItem menuItem9;
	internal MenuItem menuItem10;
	internal MenuItem menuItem11;
	internal MenuItem menuItem12;
	internal MenuItem menuItem16;
	internal MenuItem menuItem15;
	internal MenuItem menuItem14;
	internal MenuItem menuItem13;
	#region User defined ContextMenu
	internal System.Windows.Forms.SaveFileDialog saveDialog;
	internal ContextMenu Open;
	internal MenuItem menuItem17;
	internal MenuItem menuItem18;
	internal MenuItem menuItem19;
	internal MenuItem menuItem20;
	#endregion
	internal MenuItem menuItem21;
	internal ContextMenu urlmenunavigation;
	internal MenuItem menuItem22;
	internal ContextMenu urlmenuhistory;
	internal MenuItem menuItem23;
	internal MenuItem menuItem24;
	internal ContextMenu infomenu;
	internal MenuItem menuItem25;
	#region Push content
	internal ContextMenu pushpagemenu;
	internal MenuItem menuItem26;
	internal MenuItem menuItem27;
	internal MenuItem menuItem28;
	#endregion

	#region ToolTip1
	internal MenuItem menuItem30;
	internal MenuItem menuItem31;
	internal ToolTip toolTip1;
	#endregion




	/// <summary>
	/// Deserializes `basedir\&lt;ListView.Name&gt;.config` with BinaryFormatter into
	/// `ListViewSettings` and applies it with RestoreFormat. A ListView named `visitors` reads
	/// `basedir\visitors.config`. A missing file, a wrong type or a read error is swallowed and
	/// leaves the columns as they are.
	/// </summary>
	private void RestoreColumnData(ListView source)
	{
		SaveListView.ListViewSettings o = null;
		try
		{
			System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			using (System.IO.Stream stream = new System.IO.FileStream(constants.basedir+"\\" + source.Name + ".config", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
				o = (SaveListView.ListViewSettings) formatter.Deserialize(stream);
			o.RestoreFormat(source);
		}
		catch
		{
		}
	}
	/// <summary>
	/// Scans `user` linearly for the first visitor whose sessid compares equal (culture-sensitive
	/// String.CompareTo) and returns its index. It returns -1 when none matches or on any
	/// exception. The bound is `constants.noofusers`, not the list's own count, so that counter
	/// must match the list.
	/// </summary>
	public virtual int findpos(string sessid)
	{
		try
		{
			for (int i = 0; i < constants.noofusers; i++)
			{
				if (((visitor)user[i]).sessid.CompareTo(sessid) == 0)
					return i;
			}
			return - 1;
		}
		catch (System.Exception)
		{
			return - 1;
		}
	}
	/// <summary>
	/// Runs an endless pass every three seconds over the visitor rows. Chatting rows get status
	/// image 8. Other rows are marked offline (image 36, `strings.offline`) once more than
	/// `modechangetime` minutes have passed since their SubItems[2] time, and are removed with
	/// their user entry after `purgetime` minutes. Example: with 5 and 30, a row stamped 10:00
	/// turns offline at 10:06 and is removed at 10:31.
	/// </summary>
	public virtual void garbagecollector()
	{
		try
		{
			while (true)
			{
				// Refreshes `constants.systemtime`, but the comparisons below use `d`, not that
				// field.
				LibWrap.GetSystemTime(constants.systemtime);
				// UtcNow.ToLocalTime gives local time, so the column text is compared as local
				// time.
				System.DateTime d = System.DateTime.UtcNow.ToLocalTime();
				int i;
				for (i = 0; i < visitors.Items.Count; i++)
				{
					try
					{
						// If the time text fails to parse, the exception lands in the per-row
						// catch and the row is left unchanged this pass.
						System.DateTime d1 = System.DateTime.Parse(visitors.Items[i].SubItems[2].Text);
						if (constants.is_chatting(visitors.Items[i].SubItems[4].Text))
						{
							setsubitemimages.changeStatus(visitors, i, 4, 8);
						}
						else
						{
							// CompareTo returns -1 only when `d1` plus the limit is earlier than
							// now, meaning strictly more than `modechangetime` minutes have
							// passed.
							if (d1.AddMinutes(constants.modechangetime).CompareTo(d) == (- 1))
							{
								setsubitemimages.changeStatus(visitors, i, 4, 36);
								visitors.Items[i].SubItems[4].Text = strings.offline;
							}
							if (d1.AddMinutes(constants.purgetime).CompareTo(d) == (- 1))
							{
								// The matching user entry is found by session id, not by the row
								// index `i`.
								string sId = (string) visitors.Items[i].Tag;
								int pos = findpos(sId);
								if (pos != - 1)
								{
									try
									{
										user.RemoveAt(pos);
										// The count drops only if RemoveAt succeeded, since both
										// are in the same try.
										constants.noofusers--;
									}
									catch (System.Exception)
									{
									}
								}
								// The row is removed even when `findpos` found no user entry.
								visitors.Items.RemoveAt(i);
								// The next row has moved up into i.
								i--;
							}
						}
					}
					catch (System.Exception)
					{
					}
				}
				// When no rows remain, the conversation text and the info, history and session
				// lists are cleared too.
				if (visitors.Items.Count == 0)
				{
					converse.Text = "";
					info.Items.Clear();
					history_list.Items.Clear();
					session.Items.Clear();
				}
				// The title and tray tooltip are rebuilt every pass from the current counters.
				Text = strings.summary1 + constants.noofusers+strings.summary2 + constants.totalusers;
				tray.Text = "# Of Visitors:" + constants.noofusers;
				// `followscreen` gates the screensaver-driven switch between Away and Online.
				if (constants.followscreen)
				{
					checkscreensaver();
				}
				try
				{
					System.Threading.Thread.Sleep(3000);
				}
				catch (System.Exception)
				{
				}
			}
		}
		catch (System.Exception)
		{
		}
	}
	/// <summary>
	/// Sets the tray tooltip and then the icon. NotifyIcon.Text throws ArgumentException for text
	/// over 63 characters; the catch absorbs it, and the icon then stays unchanged.
	/// </summary>
	public virtual void changetray(string text, System.Drawing.Icon ico)
	{
		try
		{
			tray.Text = text;
			tray.Icon = ico;
		}
		catch (System.Exception)
		{
		}
	}
	/// <summary>
	/// Pairs row `i` with `user[i]`. The selected user gets Silver, chatting rows Beige and the
	/// rest the list's own background. An exception, such as fewer user entries than rows, ends the
	/// loop and leaves the later rows as they were.
	/// </summary>
	public void arrange_colors()
	{
		try
		{
			for (int i = 0;i < visitors.Items.Count; i++)
			{
				if (constants.selecteduser == (visitor) user[i])
				{
					visitors.Items[i].BackColor = System.Drawing.Color.Silver;
				}
				else if (constants.is_chatting(visitors.Items[i].SubItems[4].Text))
				{
					visitors.Items[i].BackColor = System.Drawing.Color.Beige;
				}
				else
				{
					visitors.Items[i].BackColor = visitors.BackColor;
				}
			}
		}
		catch (System.Exception)
		{
		}
	}
	/// <summary>
	/// A two-state toggle driven by `checkforaway` and `checkback`, which reads the screensaver
	/// state through SystemParametersInfo. While waiting for away, a running screensaver selects
	/// "Away" and switches to waiting for back; when it stops, "Online" is selected and the flags
	/// swap back. Both blocks can run in one call, but right after a switch the second query still
	/// sees the screensaver running and changes nothing.
	/// </summary>
	public virtual void checkscreensaver()
	{
		try
		{
			if (constants.checkforaway)
			{
				constants.SystemParametersInfo(constants.screensaverrunning,0,ref constants.bScreenSaverrunning,0);
				if (constants.bScreenSaverrunning)
				{
					comboBox1.SelectedItem = "Away";
					constants.checkforaway = false;
					constants.checkback = true;
				}
			}
			if (constants.checkback)
			{
				constants.SystemParametersInfo(constants.screensaverrunning,0,ref constants.bScreenSaverrunning,0);
				if (!constants.bScreenSaverrunning)
				{
					comboBox1.SelectedItem = "Online";
					constants.checkforaway = true;
					constants.checkback = false;
				}
			}
		}
		catch (System.Exception)
		{
		}
	}

	/// <summary>
	/// Cuts from `opmessage` when it has focus, otherwise from `message`.
	/// </summary>
	public virtual void cut_click(object sender, EventArgs e)
	{
		try
		{
			if (opmessage.Focused)
			{
				opmessage.Cut();
			}
			else
			{
				message.Cut();
			}
		}
		catch (System.Exception)
		{
		}
	}
	
	/// <summary>
	/// Builds menus from the subfolders of `basedir\Canned Manager`. The first pass gives every top
	/// folder two separate trees, one for `richeditmenu` and one for `additional`, and sets fixed
	/// image keys for the four known folder names. The second pass sends each folder's subfolders
	/// and files into the Extras submenus that match that folder's name. Any exception ends the
	/// folder passes, but Search is still added afterwards.
	/// </summary>
	public void makediffmenu()
	{
		TagMenuItem searchmenu;
		TagMenuItem searchmenu2;
		// menu makers
		try
		{
			
			System.IO.DirectoryInfo extrasinfo = new System.IO.DirectoryInfo( constants.basedir+"\\Canned Manager");
			foreach (System.IO.DirectoryInfo di0 in extrasinfo.GetDirectories())
			{
				TagMenuItem htmltemp = new TagMenuItem(di0.Name);
				BuildDirectoryTree(di0.FullName, htmltemp);
				if (di0.Name.CompareTo("HTML") == 0)
				{
					menuImage1.SetMenuImage(htmltemp, "49");
				}
				else if (di0.Name.CompareTo("Images") == 0)
				{
					menuImage1.SetMenuImage(htmltemp, "50");
				}
				else if (di0.Name.CompareTo("WebPages") == 0)
				{
					menuImage1.SetMenuImage(htmltemp, "29");
				}
				else if (di0.Name.CompareTo("Frequently Used Responses") == 0)
				{
					menuImage1.SetMenuImage(htmltemp, "51");
				}
				richeditmenu.MenuItems.Add(htmltemp);
				// A second tree is built because a MenuItem can have only one parent menu, so
				// `additional` cannot share `htmltemp`.
				TagMenuItem Openhtmltemp = new TagMenuItem(di0.Name);
				BuildDirectoryTree(di0.FullName, Openhtmltemp);
				if (di0.Name.CompareTo("HTML") == 0)
				{
					menuImage1.SetMenuImage(Openhtmltemp, "49");
				}
				else if (di0.Name.CompareTo("Images") == 0)
				{
					menuImage1.SetMenuImage(Openhtmltemp, "50");
				}
				else if (di0.Name.CompareTo("WebPages") == 0)
				{
					menuImage1.SetMenuImage(Openhtmltemp, "29");
				}
				else if (di0.Name.CompareTo("Frequently Used Responses") == 0)
				{
					menuImage1.SetMenuImage(Openhtmltemp, "51");
				}
				additional.MenuItems.Add(Openhtmltemp);
				
			}
			// Lists the folders again and routes the second-level entries by their top folder's
			// name.
			foreach (System.IO.DirectoryInfo di0 in extrasinfo.GetDirectories())
			{
				TagMenuItem maintemp = new TagMenuItem(di0.Name);
				foreach (System.IO.DirectoryInfo di1 in di0.GetDirectories())
				{
					TagMenuItem subtemp = new TagMenuItem(di1.Name);
					BuildDirectoryTree(di1.FullName, subtemp);
					menuImage1.SetMenuImage(maintemp, "45");
					if (maintemp.Text.CompareTo("HTML") == 0)
					{
						htmltext.MenuItems.Add(subtemp);
						
					}
					if (maintemp.Text.CompareTo("Images") == 0)
					{
						htmlimage.MenuItems.Add(subtemp);
					}
					if (maintemp.Text.CompareTo("WebPages") == 0)
					{
						// WebPages subfolders are built twice, so that `menu_pushhtml` and
						// `pushpagemenu` each own a separate item.
						TagMenuItem subsubtemp = new TagMenuItem(di1.Name);
						BuildDirectoryTree(di1.FullName, subsubtemp);
						menu_pushhtml.MenuItems.Add(subtemp);
						pushpagemenu.MenuItems.Add(subsubtemp);
						menuImage1.SetMenuImage(subsubtemp, "45");
					}
					if (maintemp.Text.CompareTo("Frequently Used Responses") == 0)
					{
						frequent.MenuItems.Add(subtemp);
					}
					menuImage1.SetMenuImage(subtemp, "45");
				}
				foreach (System.IO.FileInfo fi in di0.GetFiles())
				{
					// Drops the last four characters, so "Greeting.txt" becomes "Greeting". A name
					// shorter than four characters throws and ends this pass.
					System.String itemname = fi.Name.Substring(0, (fi.Name.Length - 4));
					TagMenuItem subtemp = new TagMenuItem(itemname);
					// The Tag holds the file's full path under Canned Manager. Clicks go to
					// `tn1_Click` with the item as sender.
					subtemp.Tag = constants.basedir+"\\Canned Manager\\" + maintemp.Text + "\\" +  fi.Name;
					subtemp.Click += new System.EventHandler(this.tn1_Click);
					if (maintemp.Text.CompareTo("HTML") == 0)
					{
						htmltext.MenuItems.Add(subtemp);
					}
					if (maintemp.Text.CompareTo("Images") == 0)
					{
						htmlimage.MenuItems.Add(subtemp);
					}
					if (maintemp.Text.CompareTo("WebPages") == 0)
					{
						// A separate copy with the same Tag and handler goes into `pushpagemenu`,
						// since `subtemp` already belongs to `menu_pushhtml`.
						TagMenuItem tempitem = new TagMenuItem(itemname);
						tempitem.Tag = subtemp.Tag;
						tempitem.Click += new System.EventHandler(this.tn1_Click);
						menu_pushhtml.MenuItems.Add(subtemp);
						pushpagemenu.MenuItems.Add(tempitem);
						menuImage1.SetMenuImage(tempitem, "52");
					}
					if (maintemp.Text.CompareTo("Frequently Used Responses") == 0)
					{
						frequent.MenuItems.Add(subtemp);
					}
					menuImage1.SetMenuImage(subtemp, "52");
				}
			}
		}
		catch (System.Exception)
		{
		}
		{
			// Kept in its own try, so the Ctrl+S Search items are added even when the Canned
			// Manager folder is missing.
			try
			{
				searchmenu = new TagMenuItem("Search");
				menuImage1.SetMenuImage(searchmenu, "57");
				searchmenu.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
				searchmenu.Click += new System.EventHandler(this.tn1_Click);
				richeditmenu.MenuItems.Add(searchmenu);
				searchmenu2 = new TagMenuItem("Search");
				menuImage1.SetMenuImage(searchmenu2, "57");
				searchmenu2.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
				searchmenu2.Click += new System.EventHandler(this.tn1_Click);
				additional.MenuItems.Add(searchmenu2);
				// Counts everything added so far. Two preset items plus four canned folders plus
				// Search give 7.
				this.countstart = richeditmenu.MenuItems.Count;
			}
			catch (System.Exception)
			{
			}
		}
	}
	#region Decorate UI
	/// <summary>
	/// Turns off owner drawing on the top-level, tray and status items and assigns icon keys
	/// through `menuImage1`. It all sits in one try, so a failure skips every later assignment.
	/// </summary>
	public void decoratemenus()
	{
		try{
			
			view_menu.OwnerDraw = false;
			file_menu.OwnerDraw = false;
			extras.OwnerDraw = false;
			tools_menu.OwnerDraw = false;
			help_menu.OwnerDraw = false;
			minimizetotray.OwnerDraw = false;
			tray_exit.OwnerDraw = false;
			restore.OwnerDraw = false;
			menuItem13.OwnerDraw = false;
			menuItem14.OwnerDraw = false;
			menuItem15.OwnerDraw = false;
			menuItem16.OwnerDraw = false;
			status_away.OwnerDraw = false;
			status_back.OwnerDraw = false;
			status_online.OwnerDraw = false;
			statusmenu.OwnerDraw = false;
			menuImage1.SetMenuImage(login_menu, "15");
			menuImage1.SetMenuImage(logout_menu, "16");
			menuImage1.SetMenuImage(profile_menu, "17");
			menuImage1.SetMenuImage(exit_menu, "18");
			menuImage1.SetMenuImage(menu_startup, "19");
			menuImage1.SetMenuImage(customize_menu, "20");
			menuImage1.SetMenuImage(downloademotions_menu, "21");
			menuImage1.SetMenuImage(proxy_menu, "22");
			menuImage1.SetMenuImage(status_code, "23");
			menuImage1.SetMenuImage(email_code, "24");
			menuImage1.SetMenuImage(tracking_code, "23");
			menuImage1.SetMenuImage(get_code, "23");
			menuImage1.SetMenuImage(languages, "48");
			menuImage1.SetMenuImage(sound_menu, "25");
			menuImage1.SetMenuImage(time_menu, "26");
			menuImage1.SetMenuImage(htmlimage, "27");
			menuImage1.SetMenuImage(htmltext, "28");
			menuImage1.SetMenuImage(frequent, "28");
			menuImage1.SetMenuImage(supershortcut, "28");
			menuImage1.SetMenuImage(superhtml, "28");
			menuImage1.SetMenuImage(cannedmanager, "28");
			menuImage1.SetMenuImage(faq, "30");
			menuImage1.SetMenuImage(tutorial, "31");
			menuImage1.SetMenuImage(menu_welcome, "33");
			menuImage1.SetMenuImage(chat_window, "32");
			menuImage1.SetMenuImage(menuItem25, "37");
			menuImage1.SetMenuImage(copy, "37");
			menuImage1.SetMenuImage(cut, "38");
			menuImage1.SetMenuImage(paste, "39");
			menuImage1.SetMenuImage(menuItem33, "40");
			menuImage1.SetMenuImage(selectall, "41");
			// Four items get a null image key but keep OwnerDraw enabled.
			menuImage1.SetMenuImage(opchat, null);
			opchat.OwnerDraw = true;
			screensaver.OwnerDraw = true;
			show_popup_menu.OwnerDraw = true;
			menuImage1.SetMenuImage(screensaver, null);
			menuImage1.SetMenuImage(show_popup_menu, null);
			menuImage1.SetMenuImage(toolbar, null);
			toolbar.OwnerDraw = true;
			menuImage1.SetMenuImage(menuItem21, "42");
			menuImage1.SetMenuImage(menuItem22, "37");
			menuImage1.SetMenuImage(menuItem23, "42");
			menuImage1.SetMenuImage(menuItem24, "37");
		}
		catch (System.Exception)
		{
		}
	}
	#endregion
}
