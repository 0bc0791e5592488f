using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The designer part of the main window: creates the controls, menus and image lists that the
/// other Form1 parts use, and wires their handlers. initprog (Form1.Init.cs) fills the main menu,
/// the tray menu and the status bar itself, so those are left empty here.
/// </summary>
public partial class Form1 : System.Windows.Forms.Form
{
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.SuspendLayout();
		// 
		// image lists: blank images, as many as the indexes the code uses
		// 
		this._menuIcons = new System.Windows.Forms.ImageList(this.components);
		this.imageList1 = new System.Windows.Forms.ImageList(this.components);
		this.ListViewImageList = new System.Windows.Forms.ImageList(this.components);
		// menuImage1 is asked for "15" to "62".
		blankimages(this._menuIcons, 63);
		// hidepanel shows 12 (collapsed) and 13 (open); the constructor copies 1 and 9.
		blankimages(this.imageList1, 14);
		// The constructor appends three images, so the offline status image 36 that
		// setsubitemimages.changeStatus uses is the last of them.
		blankimages(this.ListViewImageList, 34);
		this.menuImage1 = new Chris.Beckett.MenuImageLib.MenuImage(this.components);
		this.menuImage1.ImageList = this._menuIcons;
		// 
		// main menu: initprog adds file_menu, view_menu, tools_menu, extras and help_menu to menu
		// and most of their items; only the items it does not add are placed here.
		// 
		this.login_menu = newmenu("&Login...", new System.EventHandler(this.login_menu_Click));
		this.logout_menu = newmenu("Log&out", new System.EventHandler(this.logout_menu_click));
		this.exit_menu = newmenu("E&xit", new System.EventHandler(this.exit_click));
		this.profile_menu = newmenu("&Profile", null);
		this.file_menu = newmenu("&File", null);
		this.toolbar = newmenu("&Toolbar", null);
		this.opchat = newmenu("&Operator chat", null);
		this.chat_window = newmenu("&Chat window", null);
		this.view_menu = newmenu("&View", null);
		this.menu_startup = newmenu("&Startup...", new System.EventHandler(this.startup_click));
		this.menu_operatorname = newmenu("Operator &name...", new System.EventHandler(this.operatorname_click));
		this.menu_reject = newmenu("&Reject message...", new System.EventHandler(this.reject_click));
		this.menu_welcome = newmenu("&Welcome message...", new System.EventHandler(this.welcome_click));
		this.time_menu = newmenu("&Timeouts...", new System.EventHandler(this.time_click));
		this.sound_menu = newmenu("S&ounds...", new System.EventHandler(this.sound_click));
		this.customize_menu = newmenu("&Customize", null, this.menu_operatorname, this.menu_reject);
		this.downloademotions_menu = newmenu("&Download emoticons", null);
		this.proxy_menu = newmenu("&Proxy...", new System.EventHandler(this.proxy_click));
		// get_code_method tells the three apart by these captions.
		this.status_code = newmenu("Live Help-Status Icon", null);
		this.email_code = newmenu("Email Signature", null);
		this.tracking_code = newmenu("Tracking Code", null);
		this.get_code = newmenu("Get &code", null);
		this.languages = newmenu("&Language", null);
		this.screensaver = newmenu("&Away while the screen saver runs", null);
		this.show_popup_menu = newmenu("&Never show popups", null);
		this.tools_menu = newmenu("&Tools", null);
		this.cannedmanager = newmenu("Canned &Manager...", new System.EventHandler(this.cannedmanager_Click));
		this.htmltext = newmenu("&HTML", null);
		this.htmlimage = newmenu("&Images", null);
		this.menu_pushhtml = newmenu("&Push page", null);
		this.frequent = newmenu("&Frequently used", null);
		this.extras = newmenu("E&xtras", null);
		this.about_menu = newmenu("&About...", new System.EventHandler(this.about_menu_click));
		this.faq = newmenu("&FAQ", null);
		this.tutorial = newmenu("T&utorial", null);
		this.help_menu = newmenu("&Help", null);
		this.menu = new System.Windows.Forms.MainMenu();
		// 
		// tray menu (cmenu): initprog adds statusmenu, restore, minimizetotray and tray_exit
		// 
		this.status_online = newmenu("&Online", new System.EventHandler(this.status_online_click));
		this.status_back = newmenu("&Back in 15", new System.EventHandler(this.status_back_click));
		this.status_away = newmenu("&Away", new System.EventHandler(this.status_away_click));
		this.statusmenu = newmenu("Status", null, this.status_online, this.status_back, this.status_away);
		this.status = new System.Windows.Forms.MainMenu(new System.Windows.Forms.MenuItem[] {this.statusmenu});
		this.restore = newmenu("&Restore", new System.EventHandler(this.restore_method));
		this.restore.Enabled = false;
		this.minimizetotray = newmenu("&Minimize to tray", new System.EventHandler(this.winhide));
		this.tray_exit = newmenu("E&xit", new System.EventHandler(this.exit_click));
		this.cmenu = new System.Windows.Forms.ContextMenu();
		this.tray = new System.Windows.Forms.NotifyIcon(this.components);
		this.tray.ContextMenu = this.cmenu;
		this.tray.Text = constants.appname;
		// 
		// richeditmenu: the message boxes' menu, shown by rightmenu. makemenu removes items 7 and
		// 8, so countstart0 is 7 and the four canned folders that makediffmenu appends are 7-10.
		// 
		this.menuItem33 = newmenu("&Undo", new System.EventHandler(this.menuItem33_Click));
		this.menuItem34 = newmenu("-", null);
		this.cut = newmenu("Cu&t", new System.EventHandler(this.cut_click));
		this.copy = newmenu("&Copy", new System.EventHandler(this.copy_click));
		this.paste = newmenu("&Paste", new System.EventHandler(this.paste_click));
		this.menuItem38 = newmenu("-", null);
		this.selectall = newmenu("Select &All", new System.EventHandler(this.selectall_click));
		this.supershortcut = newmenu("Super shortcut", new System.EventHandler(this.supershortcut_click));
		this.superhtml = newmenu("Super HTML", null);
		this.richeditmenu = new System.Windows.Forms.ContextMenu(new System.Windows.Forms.MenuItem[] {
			this.menuItem33, this.menuItem34, this.cut, this.copy, this.paste, this.menuItem38, this.selectall,
			this.supershortcut, this.superhtml});
		// 
		// additional: the same edit items (rightmenu cuts it back to countstart0 too) with the
		// canned folders after them; the drop-down of send_url.
		// 
		this.menuItem39 = newmenu("&Undo", new System.EventHandler(this.menuItem39_Click_1));
		this.menuItem40 = newmenu("-", null);
		this.menuItem41 = newmenu("Cu&t", new System.EventHandler(this.menuItem41_Click_1));
		this.menuItem42 = newmenu("&Copy", new System.EventHandler(this.menuItem42_Click_1));
		this.menuItem43 = newmenu("&Paste", new System.EventHandler(this.menuItem43_Click_1));
		this.menuItem44 = newmenu("-", null);
		this.menuItem45 = newmenu("Select &All", new System.EventHandler(this.menuItem45_Click_1));
		this.additional = new System.Windows.Forms.ContextMenu(new System.Windows.Forms.MenuItem[] {
			this.menuItem39, this.menuItem40, this.menuItem41, this.menuItem42, this.menuItem43, this.menuItem44, this.menuItem45});
		this.pushpagemenu = new System.Windows.Forms.ContextMenu();
		// 
		// Open: the visitor list's menu. updateoperatorlist fills menuItem30 (available
		// operators) and menuItem31 (the others) with transfer items.
		// 
		this.menuItem27 = newmenu("&Invite to chat", new System.EventHandler(this.menuItem27_click));
		this.menuItem35 = newmenu("Insta&Chat", new System.EventHandler(this.menuItem35_Click));
		this.menuItem26 = newmenu("&Proactive message...", new System.EventHandler(this.menuItem26_click));
		this.menuItem30 = newmenu("Available operators", null);
		this.menuItem31 = newmenu("Other operators", null);
		this.menuItem28 = newmenu("&Transfer chat to", null, this.menuItem30, this.menuItem31);
		this.menuItem19 = newmenu("-", null);
		this.menuItem17 = newmenu("&Show page", new System.EventHandler(this.menuItem17_click));
		this.menuItem32 = newmenu("&Open page in web browser", new System.EventHandler(this.menuItem32_Click));
		this.menuItem18 = newmenu("Copy page &address", new System.EventHandler(this.menuItem18_click));
		this.menuItem20 = newmenu("Copy I&P address", new System.EventHandler(this.menuItem20_click));
		this.menuItem37 = newmenu("-", null);
		this.mnu_addnotes = newmenu("Add &note...", new System.EventHandler(this.mnu_addnotes_Click));
		this.menuItem29 = newmenu("&Block IP address", new System.EventHandler(this.menuItem29_Click));
		this.menuItem36 = newmenu("Block &session", new System.EventHandler(this.menuItem36_Click));
		this.Open = new System.Windows.Forms.ContextMenu(new System.Windows.Forms.MenuItem[] {
			this.menuItem27, this.menuItem35, this.menuItem26, this.menuItem28, this.menuItem19, this.menuItem17, this.menuItem32,
			this.menuItem18, this.menuItem20, this.menuItem37, this.mnu_addnotes, this.menuItem29, this.menuItem36});
		// Signed out at start: ToggleContextmenu enables these after sign-in.
		foreach (System.Windows.Forms.MenuItem item in new System.Windows.Forms.MenuItem[] {this.menuItem27, this.menuItem35,
			this.menuItem26, this.menuItem28, this.menuItem17, this.menuItem32, this.menuItem18, this.menuItem20, this.menuItem29,
			this.menuItem36, this.menu_pushhtml, this.htmlimage, this.htmltext, this.frequent})
		{
			item.Enabled = false;
		}
		this.logout_menu.Enabled = false;
		// navigation (info), history and session lists' menus
		this.menuItem21 = newmenu("&Open in web browser", new System.EventHandler(this.menuItem21_click));
		this.menuItem22 = newmenu("&Copy", new System.EventHandler(this.menuItem22_click));
		this.urlmenunavigation = new System.Windows.Forms.ContextMenu(new System.Windows.Forms.MenuItem[] {this.menuItem21, this.menuItem22});
		this.menuItem23 = newmenu("&Open in web browser", new System.EventHandler(this.menuItem23_click));
		this.menuItem24 = newmenu("&Copy", new System.EventHandler(this.menuItem24_click));
		this.urlmenuhistory = new System.Windows.Forms.ContextMenu(new System.Windows.Forms.MenuItem[] {this.menuItem23, this.menuItem24});
		this.menuItem25 = newmenu("&Copy value", new System.EventHandler(this.menuItem25_click));
		this.infomenu = new System.Windows.Forms.ContextMenu(new System.Windows.Forms.MenuItem[] {this.menuItem25});
		// Items no code places.
		this.menuItem1 = newmenu("-", null);
		this.menuItem2 = newmenu("-", null);
		this.menuItem3 = newmenu("-", null);
		this.menuItem4 = newmenu("-", null);
		this.menuItem5 = newmenu("-", null);
		this.menuItem6 = newmenu("-", null);
		this.menuItem7 = newmenu("-", null);
		this.menuItem8 = newmenu("-", null);
		this.menuItem9 = newmenu("-", null);
		this.menuItem10 = newmenu("-", null);
		this.menuItem11 = newmenu("-", null);
		this.menuItem12 = newmenu("-", null);
		this.menuItem13 = newmenu("-", null);
		this.menuItem14 = newmenu("-", null);
		this.menuItem15 = newmenu("-", null);
		this.menuItem16 = newmenu("-", null);
		// 
		// the rest of the components
		// 
		this.timer1 = new System.Windows.Forms.Timer(this.components);
		this.timer2 = new System.Windows.Forms.Timer(this.components);
		this.backgroundtimer = new System.Windows.Forms.Timer(this.components);
		this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
		this.colorDialog1 = new System.Windows.Forms.ColorDialog();
		this.saveDialog = new System.Windows.Forms.SaveFileDialog();
		this.saveDialog.DefaultExt = "htm";
		this.saveDialog.Filter = "HTML files (*.htm)|*.htm|All files (*.*)|*.*";
		this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
		this.statusBarPanel1.Width = 600;
		// 
		// toolbar panel (panel4, hidden by View > Toolbar): toolBar1 and the status and mute combos
		// 
		this.toolBarButton1 = toolbutton("Finish", "finish");
		this.toolBarButton2 = toolbutton("Canned", "canned");
		this.toolBarButton3 = toolbutton("ProAct", "proact");
		this.toolBarButton4 = toolbutton("InstaChat", "instachat");
		this.toolBarButton10 = toolbutton("-", "-");
		this.toolBarButton5 = toolbutton("History", "history");
		this.toolBarButton6 = toolbutton("Save", "save");
		this.toolBarButton11 = toolbutton("-", "-");
		this.toolBarButton7 = toolbutton("Tell a friend", "tell");
		this.toolBarButton8 = toolbutton("About", "about");
		this.toolBarButton12 = toolbutton("-", "-");
		this.toolBarButton9 = toolbutton("Hide", "hide");
		this.toolBar1 = new System.Windows.Forms.ToolBar();
		this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
		this.toolBar1.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
		this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {this.toolBarButton1, this.toolBarButton2,
			this.toolBarButton3, this.toolBarButton4, this.toolBarButton10, this.toolBarButton5, this.toolBarButton6,
			this.toolBarButton11, this.toolBarButton7, this.toolBarButton8, this.toolBarButton12, this.toolBarButton9});
		this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_buttonClick);
		this.comboBox1 = new System.Windows.Forms.ComboBox();
		this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		// Index order 0 online, 1 back in 15, 2 away, 3 log out (combobox_change, update_status).
		this.comboBox1.Items.AddRange(new object[] {"Online", "Back in 15", "Away", "Log out"});
		this.comboBox1.Enabled = false;
		this.mute = new System.Windows.Forms.ComboBox();
		this.mute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		// 0 "false", 1 "partial", 2 "true" (mute_SelectedIndexChanged).
		this.mute.Items.AddRange(new object[] {"Sound on", "Partly muted", "Muted"});
		this.mute.SelectedIndexChanged += new System.EventHandler(this.mute_SelectedIndexChanged);
		this.mute.Click += new System.EventHandler(this.mute_Click);
		this.panel9 = new System.Windows.Forms.Panel();
		put(this.panel9, this.mute, "mute", System.Windows.Forms.DockStyle.Top, 21);
		put(this.panel9, this.comboBox1, "comboBox1", System.Windows.Forms.DockStyle.Top, 21);
		this.panel4 = new System.Windows.Forms.Panel();
		// Two rows: the buttons wrap when the window is narrow.
		put(this.panel4, this.toolBar1, "toolBar1", System.Windows.Forms.DockStyle.Fill, 0);
		put(this.panel4, this.panel9, "panel9", System.Windows.Forms.DockStyle.Right, 104);
		// 
		// visitor list (panel5) over the tabs (panel7)
		// 
		this.columnHeader7 = column("IP", 90);
		this.columnHeader8 = column("Page", 160);
		this.columnHeader9 = column("Time", 120);
		this.columnHeader10 = column("Pages", 45);
		this.columnHeader11 = column("Status", 110);
		this.refer = column("Referrer", 140);
		this.columnHeader12 = column("Browser", 120);
		this.visitors = new System.Windows.Forms.ListView();
		makelist(this.visitors, this.columnHeader7, this.columnHeader8, this.columnHeader9, this.columnHeader10,
			this.columnHeader11, this.refer, this.columnHeader12);
		this.visitors.ContextMenu = this.Open;
		this.visitors.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
		this.visitors.DoubleClick += new System.EventHandler(this.visitors_DoubleClick);
		this.visitors.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.visitors_ColumnClick);
		this.panel5 = new System.Windows.Forms.Panel();
		put(this.panel5, this.visitors, "visitors", System.Windows.Forms.DockStyle.Fill, 0);
		// chat tab: the conversation (panel1) over the message box (panel3)
		this.converse = new AxSHDocVw.AxWebBrowser();
		this.partytyping = new System.Windows.Forms.Label();
		this.panel1 = new System.Windows.Forms.Panel();
		put(this.panel1, this.converse, "converse", System.Windows.Forms.DockStyle.Fill, 0);
		put(this.panel1, this.partytyping, "partytyping", System.Windows.Forms.DockStyle.Bottom, 16);
		this.pushhtmltool = toolbutton("Push page", "push");
		this.pushhtmltool.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
		this.pushhtmltool.DropDownMenu = this.pushpagemenu;
		this.toolBarButton13 = toolbutton("-", "-");
		this.send_url = toolbutton("Insert", "insert");
		this.send_url.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
		this.send_url.DropDownMenu = this.additional;
		this.toolBarButton14 = toolbutton("-", "-");
		this.toolBarButton15 = toolbutton("-", "-");
		this.toolBar2 = new System.Windows.Forms.ToolBar();
		this.toolBar2.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
		this.toolBar2.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
		this.toolBar2.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {this.pushhtmltool, this.toolBarButton13, this.send_url});
		this.toolBar2.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar2_buttonClick);
		this.message = new System.Windows.Forms.RichTextBox();
		this.message.TextChanged += new System.EventHandler(this.message_TextChanged_2);
		this.message.MouseDown += new System.Windows.Forms.MouseEventHandler(this.message_MouseDown_2);
		this.message.KeyUp += new System.Windows.Forms.KeyEventHandler(this.message_KeyUp_1);
		this.message.KeyDown += new System.Windows.Forms.KeyEventHandler(this.message_KeyDown_2);
		this.send_button = button("Send", new System.EventHandler(this.send_button_Click));
		this.send_button.Enabled = false;
		this.getnextchat = button("Get next chat", new System.EventHandler(this.getnextchat_Click));
		this.getnextchat.Enabled = false;
		this.button1 = button(":-)", new System.EventHandler(this.button1_Click_2));
		this.panel15 = new System.Windows.Forms.Panel();
		// None of these fills: getnextchat.BringToFront() would lay it over a filling sibling.
		put(this.panel15, this.button1, "button1", System.Windows.Forms.DockStyle.Top, 24);
		put(this.panel15, this.getnextchat, "getnextchat", System.Windows.Forms.DockStyle.Top, 36);
		put(this.panel15, this.send_button, "send_button", System.Windows.Forms.DockStyle.Bottom, 40);
		this.panel3 = new System.Windows.Forms.Panel();
		put(this.panel3, this.message, "message", System.Windows.Forms.DockStyle.Fill, 0);
		put(this.panel3, this.panel15, "panel15", System.Windows.Forms.DockStyle.Right, 110);
		put(this.panel3, this.toolBar2, "toolBar2", System.Windows.Forms.DockStyle.Top, 26);
		this.splitter2 = new System.Windows.Forms.Splitter();
		this.page1 = new System.Windows.Forms.TabPage("Chat");
		put(this.page1, this.panel1, "panel1", System.Windows.Forms.DockStyle.Fill, 0);
		put(this.page1, this.splitter2, "splitter2", System.Windows.Forms.DockStyle.Bottom, 3);
		put(this.page1, this.panel3, "panel3", System.Windows.Forms.DockStyle.Bottom, 126);
		// session, navigation and history tabs
		this.columnHeader15 = column("Item", 160);
		this.columnHeader16 = column("Value", 300);
		this.session = new System.Windows.Forms.ListView();
		makelist(this.session, this.columnHeader15, this.columnHeader16);
		this.session.ContextMenu = this.infomenu;
		this.sessiontab = new System.Windows.Forms.TabPage("Session");
		put(this.sessiontab, this.session, "session", System.Windows.Forms.DockStyle.Fill, 0);
		this.columnHeader13 = column("Page", 300);
		this.columnHeader14 = column("Time", 140);
		this.info = new System.Windows.Forms.ListView();
		makelist(this.info, this.columnHeader13, this.columnHeader14);
		this.info.ContextMenu = this.urlmenunavigation;
		this.info.Click += new System.EventHandler(this.info_click);
		this.info.DoubleClick += new System.EventHandler(this.info_doubleclick);
		this.page2 = new System.Windows.Forms.TabPage("Navigation");
		put(this.page2, this.info, "info", System.Windows.Forms.DockStyle.Fill, 0);
		this.Page = column("Page", 300);
		this.time = column("Time of Visit", 140);
		this.history_list = new System.Windows.Forms.ListView();
		makelist(this.history_list, this.Page, this.time);
		this.history_list.ContextMenu = this.urlmenuhistory;
		this.history_list.Click += new System.EventHandler(this.history_list_click);
		this.history = new System.Windows.Forms.TabPage("History");
		put(this.history, this.history_list, "history_list", System.Windows.Forms.DockStyle.Fill, 0);
		// browser tab: address bar (panel14) over the browser
		this.browser = new AxSHDocVw.AxWebBrowser();
		this.browser.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(this.browser_NavigateComplete2);
		this.browser_address = new System.Windows.Forms.TextBox();
		this.browser_address.KeyUp += new System.Windows.Forms.KeyEventHandler(this.browser_address_KeyUp);
		this.browser_address.DoubleClick += new System.EventHandler(this.browser_address_DoubleClick);
		this.browser_go = button("Go", new System.EventHandler(this.button1_Click));
		this.panel14 = new System.Windows.Forms.Panel();
		put(this.panel14, this.browser_address, "browser_address", System.Windows.Forms.DockStyle.Fill, 0);
		put(this.panel14, this.browser_go, "browser_go", System.Windows.Forms.DockStyle.Right, 40);
		this.browsertab = new System.Windows.Forms.TabPage("Browser");
		put(this.browsertab, this.browser, "browser", System.Windows.Forms.DockStyle.Fill, 0);
		put(this.browsertab, this.panel14, "panel14", System.Windows.Forms.DockStyle.Top, 24);
		this.tab = new System.Windows.Forms.TabControl();
		this.tab.Controls.AddRange(new System.Windows.Forms.Control[] {this.page1, this.sessiontab, this.page2, this.history, this.browsertab});
		this.page1.Name = "page1";
		this.sessiontab.Name = "sessiontab";
		this.page2.Name = "page2";
		this.history.Name = "history";
		this.browsertab.Name = "browsertab";
		this.panel7 = new System.Windows.Forms.Panel();
		put(this.panel7, this.tab, "tab", System.Windows.Forms.DockStyle.Fill, 0);
		this.splitter1 = new System.Windows.Forms.Splitter();
		this.panel6 = new System.Windows.Forms.Panel();
		put(this.panel6, this.panel7, "panel7", System.Windows.Forms.DockStyle.Fill, 0);
		put(this.panel6, this.splitter1, "splitter1", System.Windows.Forms.DockStyle.Top, 3);
		put(this.panel6, this.panel5, "panel5", System.Windows.Forms.DockStyle.Top, 150);
		// 
		// operator panel (panel8): the hidepanel toggle beside a tab with the operator list, the
		// operators' conversation and the operator message box
		// 
		this.oplist = new System.Windows.Forms.ListView();
		// List view: updateoperatorlist calls oplist.Clear(), which also drops any columns.
		this.oplist.View = System.Windows.Forms.View.List;
		this.oplist.MultiSelect = false;
		this.oplist.HideSelection = false;
		this.oplist.SmallImageList = this.ListViewImageList;
		this.panel10 = new System.Windows.Forms.Panel();
		put(this.panel10, this.oplist, "oplist", System.Windows.Forms.DockStyle.Fill, 0);
		this.opconverse = new AxSHDocVw.AxWebBrowser();
		this.opmessage = new System.Windows.Forms.RichTextBox();
		this.opmessage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.opmessage_KeyDown_3);
		this.opmessage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.opmessage_KeyUp_2);
		this.opmessage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.opmessage_MouseDown_3);
		this.Send = button("Send", new System.EventHandler(this.Send_click));
		this.Send.Enabled = false;
		this.button2 = button(":-)", new System.EventHandler(this.button2_Click_1));
		this.panel12 = new System.Windows.Forms.Panel();
		put(this.panel12, this.Send, "Send", System.Windows.Forms.DockStyle.Fill, 0);
		put(this.panel12, this.button2, "button2", System.Windows.Forms.DockStyle.Top, 24);
		this.panel11 = new System.Windows.Forms.Panel();
		put(this.panel11, this.opmessage, "opmessage", System.Windows.Forms.DockStyle.Fill, 0);
		put(this.panel11, this.panel12, "panel12", System.Windows.Forms.DockStyle.Right, 60);
		this.splitter4 = new System.Windows.Forms.Splitter();
		this.splitter6 = new System.Windows.Forms.Splitter();
		this.tabPage1 = new System.Windows.Forms.TabPage("Operators");
		put(this.tabPage1, this.opconverse, "opconverse", System.Windows.Forms.DockStyle.Fill, 0);
		put(this.tabPage1, this.splitter4, "splitter4", System.Windows.Forms.DockStyle.Bottom, 3);
		put(this.tabPage1, this.panel11, "panel11", System.Windows.Forms.DockStyle.Bottom, 70);
		put(this.tabPage1, this.splitter6, "splitter6", System.Windows.Forms.DockStyle.Top, 3);
		put(this.tabPage1, this.panel10, "panel10", System.Windows.Forms.DockStyle.Top, 120);
		this.tabControl1 = new System.Windows.Forms.TabControl();
		this.tabControl1.Controls.Add(this.tabPage1);
		this.tabPage1.Name = "tabPage1";
		// button2_click reads ImageIndex 13 as open and 12 as collapsed.
		this.hidepanel = button("", new System.EventHandler(this.button2_click));
		this.hidepanel.ImageList = this.imageList1;
		this.hidepanel.ImageIndex = 13;
		this.toolTip1.SetToolTip(this.hidepanel, "Hide or show the operator panel");
		this.panel8 = new System.Windows.Forms.Panel();
		put(this.panel8, this.tabControl1, "tabControl1", System.Windows.Forms.DockStyle.Fill, 0);
		put(this.panel8, this.hidepanel, "hidepanel", System.Windows.Forms.DockStyle.Left, 25);
		this.splitter5 = new System.Windows.Forms.Splitter();
		this.panel2 = new System.Windows.Forms.Panel();
		put(this.panel2, this.panel6, "panel6", System.Windows.Forms.DockStyle.Fill, 0);
		put(this.panel2, this.splitter5, "splitter5", System.Windows.Forms.DockStyle.Right, 3);
		put(this.panel2, this.panel8, "panel8", System.Windows.Forms.DockStyle.Right, 309);
		// 
		// Form1
		// 
		this.rightclicksource = new System.Windows.Forms.RichTextBox();
		this.rightclicksource.Name = "rightclicksource";
		this.columnHeader1 = column("", 60);
		this.columnHeader2 = column("", 60);
		this.columnHeader3 = column("", 60);
		this.columnHeader4 = column("", 60);
		this.columnHeader5 = column("", 60);
		this.columnHeader6 = column("", 60);
		this.statusBar1 = new System.Windows.Forms.StatusBar();
		this.statusBar1.ShowPanels = true;
		put(this, this.panel2, "panel2", System.Windows.Forms.DockStyle.Fill, 0);
		put(this, this.panel4, "panel4", System.Windows.Forms.DockStyle.Top, 48);
		put(this, this.statusBar1, "statusBar1", System.Windows.Forms.DockStyle.Bottom, 22);
		this.ClientSize = new System.Drawing.Size(592, 446);
		this.Menu = this.menu;
		this.Name = "Form1";
		this.Text = constants.appname;
		this.Load += new System.EventHandler(this.Form1_Load);
		this.Resize += new System.EventHandler(this.resize_handler);
		this.ResumeLayout(false);
	}

	private System.Windows.Forms.MenuItem newmenu(string text, System.EventHandler click, params System.Windows.Forms.MenuItem[] items)
	{
		System.Windows.Forms.MenuItem item = new System.Windows.Forms.MenuItem(text, items);
		if (click != null)
		{
			item.Click += click;
		}
		return item;
	}

	/// <summary>
	/// A toolbar button whose Tag toolBar1_buttonClick reads; text "-" makes a separator.
	/// </summary>
	private System.Windows.Forms.ToolBarButton toolbutton(string text, string tag)
	{
		System.Windows.Forms.ToolBarButton b = new System.Windows.Forms.ToolBarButton();
		if (text == "-")
		{
			b.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
		}
		else
		{
			b.Text = text;
			b.ToolTipText = text;
		}
		b.Tag = tag;
		return b;
	}

	/// <summary>
	/// The main part of toolBar2's Insert button opens the send-URL dialog; its arrow shows additional.
	/// </summary>
	private void toolBar2_buttonClick(object source, System.Windows.Forms.ToolBarButtonClickEventArgs e)
	{
		if (e.Button == this.send_url)
		{
			this.send_url_html();
		}
	}

	private System.Windows.Forms.Button button(string text, System.EventHandler click)
	{
		System.Windows.Forms.Button b = new System.Windows.Forms.Button();
		b.Text = text;
		b.Click += click;
		return b;
	}

	private System.Windows.Forms.ColumnHeader column(string text, int width)
	{
		System.Windows.Forms.ColumnHeader c = new System.Windows.Forms.ColumnHeader();
		c.Text = text;
		c.Width = width;
		return c;
	}

	private void makelist(System.Windows.Forms.ListView list, params System.Windows.Forms.ColumnHeader[] columns)
	{
		list.View = System.Windows.Forms.View.Details;
		list.FullRowSelect = true;
		list.MultiSelect = false;
		list.HideSelection = false;
		list.SmallImageList = this.ListViewImageList;
		list.Columns.AddRange(columns);
	}

	/// <summary>
	/// Names a control (the saved layout is kept per Name), docks it and adds it to parent. Add the
	/// filling control first and the outermost edge control last. size is the kept width or height.
	/// </summary>
	private void put(System.Windows.Forms.Control parent, System.Windows.Forms.Control c, string name, System.Windows.Forms.DockStyle dock, int size)
	{
		c.Name = name;
		c.Dock = dock;
		if (dock == System.Windows.Forms.DockStyle.Left || dock == System.Windows.Forms.DockStyle.Right)
		{
			c.Width = size;
		}
		else if (dock == System.Windows.Forms.DockStyle.Top || dock == System.Windows.Forms.DockStyle.Bottom)
		{
			c.Height = size;
		}
		parent.Controls.Add(c);
	}

	private void blankimages(System.Windows.Forms.ImageList list, int count)
	{
		for (int i = 0; i < count; i++)
		{
			list.Images.Add(new System.Drawing.Bitmap(16, 16));
		}
	}
}
