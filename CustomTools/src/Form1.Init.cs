/*
 * Holds the main window's startup and its common commands. The constructor runs
 * InitializeComponent and then initprog, which loads settings into constants, attaches the main
 * and tray menus and their handlers, and restores the saved checkbox and window state; OnLoad then
 * starts Word. The chat view is written through two methods that marshal to the UI thread and
 * scroll to the bottom: fillWeb replaces its content and appendweb adds to it. Visitor commands
 * take the first selected row of visitors, use its Index into user, and set the shared
 * constants.selecteduser. ToggleContextmenu enables or disables all visitor commands together.
 */
using Microsoft.Win32;
using mshtml;

using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Collections;
using System.Windows.Forms;
using System.Threading;


using System.Runtime.InteropServices;

using Register;
using AxSHDocVw;




public partial class Form1 : System.Windows.Forms.Form
{
    /// <summary>
    /// Copies from the operator box when that box has the focus, and from the visitor message box
    /// otherwise. Any exception is swallowed, so a menu click never raises an error.
    /// </summary>
    public virtual void copy_click(System.Object sender, EventArgs e)
    {

        try
        {

            if (opmessage.Focused)
            {
                opmessage.Copy();
            }
            else
            {
                message.Copy();
            }
        }

        catch (System.Exception)
        {

        }
    }

    /// <summary>
    /// Uses the same focus rule as copy_click: the operator box if it has the focus, else message.
    /// </summary>
    public virtual void selectall_click(System.Object sender, EventArgs e)
    {
        try
        {
            if (opmessage.Focused)
            {
                opmessage.SelectAll();
            }
            else
            {
                message.SelectAll();
            }
        }

        catch (System.Exception)
        {

        }
    }

    /// <summary>
    /// Uses the same focus rule as copy_click, so a paste from the shared menu lands in the box the
    /// operator is typing in.
    /// </summary>
    public virtual void paste_click(System.Object sender, EventArgs e)
    {
        try
        {

            if (opmessage.Focused)
            {
                opmessage.Paste();
            }
            else
            {
                message.Paste();
            }
        }

        catch (System.Exception)
        {

        }
    }

    public int rightclick = 0;




    Font normalFont = new Font("Microsoft sans serif", 8);
    Font errorFont = new Font("Microsoft sans serif", 8);
    /// <summary>
    /// Type.Missing is passed by reference for each optional parameter of the Documents.Add call in
    /// OnLoad.
    /// </summary>
    object missing = Type.Missing;
    public CustomTools.SSLProxyTcpClient s1 = null;
    /// <summary>
    /// Holds the visitors in the same order as the rows of the visitors list; finish and proact use
    /// a row's Index to pick user[index].
    /// </summary>
    public ArrayList user = new ArrayList();
    public int scroll = 0;
    private TagMenuItem tagmenuitem = new TagMenuItem("Canned Manager");

    public int status_id = 0;
    RichTextBox wordselection = new RichTextBox();
    private Point p1 = default(Point);
    private Point p2 = Point.Empty;


    /// <summary>
    /// The order matters: InitializeComponent creates every control that initprog fills. The three
    /// images added below land right after the designer's 34 blank ones, at indexes 34, 35 and 36
    /// of ListViewImageList. An exception at any step skips all the steps after it without a
    /// message.
    /// </summary>
    public Form1()
    {

        try
        {
            InitializeComponent();
            initprog();
            this.Icon = new System.Drawing.Icon(constants.icon_application);


            Icon instachat_icon = new Icon(constants.icon_application);
            this.ListViewImageList.Images.Add(instachat_icon);

            this.menuImage1.SetMenuImage(
            about_menu, "60");
            // Adds index 35, a copy of imageList1 image 9; menuItem27 (Invite to chat) gets menu
            // image "61".
            this.ListViewImageList.Images.Add(imageList1.Images[9]);
            this.menuImage1.SetMenuImage(
            menuItem27, "61");
            // Adds index 36, copied from imageList1 image 1; this is the offline status image that
            // setsubitemimages.changeStatus uses.
            this.ListViewImageList.Images.Add(imageList1.Images[1]);
            this.menuImage1.SetMenuImage(
            menuItem35, "62");

            // Index 3 is Log out, so the status combo starts signed out; the designer has already
            // left it disabled.
            this.comboBox1.SelectedIndex = 3;
            loadcontrols(this);

            menuHandler = new EventHandler(Menu_Click);

        }

        catch (System.Exception)
        {

        }
    }

    /// <summary>
    /// Starts a Word instance with one empty document after the base Load handling, which raises
    /// the Load event and so runs Form1_Load first. If the Word constructor throws, msWord stays
    /// null, which Dispose checks. One specific COM error code only shows strings.worderror and
    /// keeps the window open. Any other failure reports the full exception and closes the form.
    /// </summary>
    protected override void OnLoad(System.EventArgs e)
    {
        try
        {
            base.OnLoad(e);
            msWord = new Word.ApplicationClass();
            msWord.Documents.Add(ref missing, ref missing, ref missing, ref missing);
        }
        catch (System.Runtime.InteropServices.COMException e1)
        {

            // This one error code is treated as a warning only, and the program carries on without
            // Word.
            if (e1.ErrorCode == -2147221164)
            {
                MessageBox.Show(strings.worderror, "Warning");
            }
            else
            {
                MessageBox.Show(strings.initerror + e1.Message + "\n\n" + strings.detail + "\n" + e1.ToString(), strings.initerror, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                this.Close();
            }
        }
        catch (System.Exception e2)
        {
            MessageBox.Show(strings.initerror + e2.Message + "\n\n" + strings.detail + "\n" + e2.ToString(), strings.initerror, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            this.Close();
        }
    }


    /// <summary>
    /// Toggles panel4, which holds toolBar1 and the status and mute combos, and keeps the View &gt;
    /// Toolbar check mark matching its visibility. initprog also calls it with null arguments to
    /// hide the toolbar when the saved view_toolbar value is not "true".
    /// </summary>
    public virtual void hidetoolbar(System.Object source, EventArgs e)
    {
        try
        {
            if (toolbar.Checked)
            {
                panel4.Visible = false;
                toolbar.Checked = false;
            }

            else
            {
                panel4.Visible = true;
                toolbar.Checked = true;

            }

        }

        catch (System.Exception)
        {

        }
    }




    /// <summary>
    /// Flips the Never show popups setting in three places that must agree: the menu check mark,
    /// constants.show_popup_never, and the show_popup_never registry value under constants.basekey.
    /// The registry value is stored as the string "true" or "false", which initprog reads back at
    /// start.
    /// </summary>
    public virtual void show_popup_menu_click(System.Object source, EventArgs e)
    {
        try
        {


            if (show_popup_menu.Checked)
            {
                this.show_popup_menu.Checked = false;
                constants.show_popup_never = false;
                // CreateSubKey opens the key and creates it when it is absent, so the first save
                // works on a new profile.
                Microsoft.Win32.RegistryKey mybasekey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(constants.basekey);
                mybasekey.SetValue("show_popup_never", "false");
            }

            else
            {
                constants.show_popup_never = true;
                Microsoft.Win32.RegistryKey basekey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(constants.basekey);
                basekey.SetValue("show_popup_never", "true");




                this.show_popup_menu.Checked = true;
            }
        }

        catch (System.Exception)
        {

        }
    }

    /// <summary>
    /// Follows the same pattern as show_popup_menu_click for the followscreen setting: the check
    /// mark, constants.followscreen and the registry string are changed together.
    /// </summary>
    public virtual void screensaver_click(System.Object source, EventArgs e)
    {
        try
        {
            if (screensaver.Checked)
            {
                this.screensaver.Checked = false;
                constants.followscreen = false;
                Microsoft.Win32.RegistryKey key =
                    Microsoft.Win32.Registry.CurrentUser.CreateSubKey(constants.basekey);
                key.SetValue("followscreen", "false");
            }
            else
            {
                constants.followscreen = true;
                this.screensaver.Checked = true;
                Microsoft.Win32.RegistryKey key =
                    Microsoft.Win32.Registry.CurrentUser.CreateSubKey(constants.basekey);
                key.SetValue("followscreen", "true");
            }
        }

        catch (System.Exception)
        {

        }
    }



    public virtual void profile_click(System.Object source, EventArgs e)
    {

    }



    public virtual void chatwindow_click(System.Object source, EventArgs e)
    {

    }



    /// <summary>
    /// Runs once, from the constructor, after InitializeComponent. It fills the settings in
    /// constants, creates chserver and login, builds the main and tray menus from the designer's
    /// items, and reads saved check states. The large first try block swallows any failure, which
    /// skips the rest of that block. The toolbar and operator panel restores, loadwindowstate and
    /// the browser reset after it still run.
    /// </summary>
    public virtual void initprog()
    {

        try
        {

            // The new object is discarded; the code below uses only the static members of
            // constants.
            new constants();
            getavailable_locales();
            constants.mainform = this;

            populateemotions();
            LibWrap.GetSystemTime(constants.systemtime);

            // The GetValue calls run in order. A missing value makes GetValue return null and
            // ToString throw, which stops the later reads and skips the proxy setup, leaving those
            // fields as they were.
            try
            {
                // fetch registry values
                constants.proxySet = constants.mykey.GetValue("proxySet").ToString();
                constants.proxyHost = constants.mykey.GetValue("proxyHost").ToString();
                constants.proxyPort = constants.mykey.GetValue("proxyPort").ToString();


                constants.socksProxyHost = constants.mykey.GetValue("socksProxyHost").ToString();
                constants.socksProxyPort = constants.mykey.GetValue("socksProxyPort").ToString();
                constants.socksproxySet = constants.mykey.GetValue("socksproxySet").ToString();
                constants.socksuser = constants.mykey.GetValue("socksuser").ToString();
                constants.sockspwd = constants.mykey.GetValue("sockspwd").ToString();
                constants.socktype = constants.mykey.GetValue("sockstype").ToString();




                // Only the exact string "true" turns on the HTTP proxy. If proxyPort does not
                // parse as an int, the exception is swallowed and no proxy is set.
                // GlobalProxySelection.Select makes this proxy the default for later web requests
                // in the process.
                if (constants.proxySet.CompareTo("true") == 0)
                {
                    WebProxy webproxy = new WebProxy(constants.proxyHost, Convert.ToInt32(constants.proxyPort));
                    GlobalProxySelection.Select = webproxy;
                }

            }
            catch (System.Exception)
            {
            }

            // Maps the saved mute string to the combo index: 0 is sound on, 1 is partly muted, 2
            // is muted. Any other value, including null, leaves no selection. Setting
            // SelectedIndex raises mute_SelectedIndexChanged, which the designer has already
            // wired.
            try
            {
                switch (constants.mute)
                {
                    case "true":
                        this.mute.SelectedIndex = 2;
                        break;
                    case "partial":
                        this.mute.SelectedIndex = 1;
                        break;
                    case "false":
                        this.mute.SelectedIndex = 0;
                        break;
                }
            }
            catch (System.Exception)
            {
            }





            chserver = new chatserver(this);

            // create all the nessesary menu items for the view menu
            toolbar.Checked = true;
            // Both View items start checked, matching a shown toolbar and a shown operator panel.
            // opchat shares button2_click with the hidepanel button, so the same toggle runs from
            // either place.
            this.toolbar.Click += new System.EventHandler(this.hidetoolbar);
            this.opchat.Checked = true;
            this.opchat.Click += new System.EventHandler(this.button2_click);
            screensaver.Click += new System.EventHandler(this.screensaver_click);
            show_popup_menu.Click += new System.EventHandler(this.show_popup_menu_click);

            // create the view_menu
            view_menu.MenuItems.Add(toolbar);
            view_menu.MenuItems.Add(opchat);

            // create the main menu

            menu.MenuItems.Add(this.file_menu);
            menu.MenuItems.Add(this.view_menu);
            menu.MenuItems.Add(this.tools_menu);
            menu.MenuItems.Add(this.extras);
            menu.MenuItems.Add(this.help_menu);

            // populate the canned menu
            makemenu();

            // populate the get_code menu
            email_code.Click += new System.EventHandler(this.get_code_method);
            status_code.Click += new System.EventHandler(this.get_code_method);
            tracking_code.Click += new System.EventHandler(this.get_code_method);


            this.downloademotions_menu.Click += new System.EventHandler(this.downloademotions_click);

            // populate the customize menu
            this.customize_menu.MenuItems.Add(this.menu_welcome);

            this.chat_window.Click += new System.EventHandler(this.chatwindow_click);

            // populate the tools menu
            this.tools_menu.MenuItems.Add(this.menu_startup);

            this.tools_menu.MenuItems.Add(this.customize_menu);

            this.tools_menu.MenuItems.Add(this.downloademotions_menu);
            // time_menu and sound_menu go under Customize, after Operator name, Reject message and
            // Welcome message, rather than directly under Tools.
            this.customize_menu.MenuItems.Add(this.time_menu);

            this.customize_menu.MenuItems.Add(this.sound_menu);

            this.tools_menu.MenuItems.Add(this.proxy_menu);


            // populate the file menu

            this.file_menu.MenuItems.Add(this.login_menu);
            this.file_menu.MenuItems.Add(this.logout_menu);
            this.profile_menu.Click += new System.EventHandler(this.profile_click);
            this.file_menu.MenuItems.Add(this.exit_menu);

            // populate the help menu
            this.faq.Click += new System.EventHandler(this.faq_click);
            this.tutorial.Click += new System.EventHandler(this.tutorial_click);
            this.help_menu.MenuItems.Add(about_menu);

            // get_code itself also calls get_code_method, like its three children; the method
            // tells them apart by their captions.
            get_code.Click += new System.EventHandler(get_code_method);
            // by default disable the get code menu
            this.get_code.Enabled = false;
            // Moving getnextchat to the front of panel15's z-order makes it dock last, so it sits
            // below button1 instead of above it.
            this.getnextchat.BringToFront();
            tools_menu.MenuItems.Add(get_code);

            tools_menu.MenuItems.Add(this.languages);

            get_code.MenuItems.Add(status_code);
            get_code.MenuItems.Add(email_code);
            get_code.MenuItems.Add(tracking_code);


            tools_menu.MenuItems.Add(this.screensaver);


            // Reads back the check state saved by screensaver_click, and the next block does the
            // same for popups. Only "true" turns a setting on; a missing key (OpenSubKey returns
            // null) or a missing value throws and leaves the setting off.
            try
            {
                // check if we had say follow screensaver
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(constants.basekey);
                string temp = key.GetValue("followscreen").ToString();
                if (temp.CompareTo("true") == 0)
                {
                    constants.followscreen = true;
                    this.screensaver.Checked = true;
                }



            }
            catch (System.Exception)
            {

            }

            try
            {
                // check if the popup should never be shown

                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(constants.basekey);
                string temp = key.GetValue("show_popup_never").ToString();
                if (temp.CompareTo("true") == 0)
                {
                    constants.show_popup_never = true;
                    this.show_popup_menu.Checked = true;
                }


            }
            catch (System.Exception)
            {

            }

            // Never show popups ends the Tools menu, after Language and the screen-saver item.
            this.tools_menu.MenuItems.Add(show_popup_menu);
            // statusBar1 has ShowPanels set, so it shows this panel's text rather than
            // statusBar1.Text.
            this.statusBar1.Panels.Add(statusBarPanel1);
            this.statusBar1.Width = this.Width;

            // The tray icon starts as the offline icon and becomes visible at once; its context
            // menu, cmenu, is filled next.
            this.tray.Icon = new System.Drawing.Icon(constants.icon_offline);
            this.tray.Visible = true;

            this.cmenu.MenuItems.Add(this.statusmenu);
            this.cmenu.MenuItems.Add(this.restore);
            this.cmenu.MenuItems.Add(this.minimizetotray);
            this.cmenu.MenuItems.Add(this.tray_exit);
            // The tray Exit caption comes from strings; the other tray items keep the designer's
            // captions.
            this.tray_exit.Text = strings.exit;


            // set the icon
            this.Icon = new System.Drawing.Icon(constants.icon_online);







            login = new Login_Box(this);



            // With the "background" argument, the window is hidden and backgroundtimer, at a 1 ms
            // interval, fires backgroundtimer_up as soon as the message loop runs. The argument is
            // cleared afterwards. If argument is null, CompareTo throws and the rest of this block
            // is skipped.
            if (this.argument.CompareTo("background") == 0)
            {
                this.backgroundtimer.Tick += new System.EventHandler(this.backgroundtimer_up);
                this.backgroundtimer.Interval = 1;
                this.backgroundtimer.Start();

                this.Visible = false;
                this.argument = "";



            }

            // Sets the starting size to 600 by 500, before loadwindowstate runs at the end of
            // initprog.
            this.Height = 500;
            this.Width = 600;

            // With constants.runin98 set, the login step is skipped: connectstatus is marked
            // Authenticated and login_complete runs directly.
            if (constants.runin98)
            {
                constants.connectstatus = "Authenticated";
                this.login_complete();
            }



        }


        catch (System.Exception)
        {


        }



        // These restores sit outside the first try, so they run even when the setup above failed.
        // The values live under basekey + controlskeyname + "\checkboxes". Any value other than
        // "true" toggles the item off; a missing key or value throws, and the item stays shown.
        try
        {

            Microsoft.Win32.RegistryKey key =
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey(constants.basekey + constants.controlskeyname + "\\checkboxes");
            string viewtoolbar = (string)key.GetValue("view_toolbar");
            if (viewtoolbar.CompareTo("true") != 0)
            {
                hidetoolbar(null, null);
            }
        }

        catch (System.Exception)
        {

        }

        // Applies the same rule to the operator panel: button2_click, the hidepanel toggle,
        // collapses it.
        try
        {

            Microsoft.Win32.RegistryKey key =
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey(constants.basekey + constants.controlskeyname + "\\checkboxes");
            string view_opchat = (string)key.GetValue("view_opchat");
            if (view_opchat.CompareTo("true") != 0)
            {
                button2_click(null, null);
            }
        }

        catch (System.Exception)
        {

        }



        loadwindowstate();


        // redirectWeb navigates both converse and opconverse to about:blank; fillWeb("") then
        // writes an empty document into converse.
        redirectWeb("about:blank");
        fillWeb("");

    }



    /// <summary>
    /// Rebuilds the Extras menu and trims richeditmenu back to its seven edit items. Each RemoveAt
    /// uses index 7 because the list shifts down after a removal. On the first call the two calls
    /// drop Super shortcut and Super HTML. When fewer items exist, the failure is swallowed.
    /// </summary>
    public virtual void makemenu()
    {

        try
        {

            this.extras.MenuItems.Clear();

            try
            {
                this.richeditmenu.MenuItems.RemoveAt(7);
                this.richeditmenu.MenuItems.RemoveAt(7);


            }

            catch (System.Exception)
            {

            }




            this.extras.MenuItems.Add(this.cannedmanager);

            this.extras.MenuItems.Add(this.htmltext);
            this.extras.MenuItems.Add(this.htmlimage);

            this.extras.MenuItems.Add(this.menu_pushhtml);

            this.extras.MenuItems.Add(this.frequent);
            cannedmanager = new System.Windows.Forms.MenuItem("Canned Manager");

            decoratemenus();
        }
        catch (System.Exception)
        {

        }


    }

    /// <summary>
    /// Inserts the clicked item's caption into the visitor message box at the cursor, replacing any
    /// selected text.
    /// </summary>
    public void supershortcut_click(System.Object source, EventArgs e)
    {
        try
        {
            string temp = ((MenuItem)source).Text;
            message.SelectedText = temp;
        }
        catch (System.Exception)
        {

        }
    }





    /// <summary>
    /// Disposes the designer's components, then closes the Word instance started in OnLoad without
    /// saving its document, and only then disposes the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing)
            {

                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Quit takes its three parameters by reference, so the save option and the two nulls
            // are held in local objects.
            object doNotSaveChanges = Word.WdSaveOptions.wdDoNotSaveChanges;
            object o1 = null;
            object o2 = null;
            // Word is missing when it could not be started in OnLoad.
            if (msWord != null)
                msWord.Quit(ref doNotSaveChanges, ref o1, ref o2);
            base.Dispose(disposing);
        }

        catch (System.Exception)
        {

        }


    }


    /// <summary>
    /// Escapes the four characters that would change the HTML structure, so list and visitor text
    /// is written as text. The &amp; replacement runs first so the entities added afterwards are
    /// not escaped again. Example: a&lt;b &amp; "c" becomes a&amp;lt;b &amp;amp;
    /// &amp;quot;c&amp;quot;. Null becomes the empty string.
    /// </summary>
    private static string EncodeHtml(string text)
    {
        if (text == null)
            return "";
        return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
    }

    /// <summary>
    /// Writes the current visitor's details to an HTML file the user picks. It writes the session,
    /// info (navigation) and history_list rows as two-column tables, then the selected visitor's
    /// conversation. Cancel returns before any file is created. List cell text is escaped with
    /// EncodeHtml, while the conversation is written as stored, so its markup renders.
    /// </summary>
    public virtual void dosave()
    {
        StreamWriter htmlfile = null;
        try
        {
            DialogResult dialogResult = saveDialog.ShowDialog();
            if (dialogResult == DialogResult.Cancel)
                return;



            String fileName = saveDialog.FileName;
            htmlfile = new StreamWriter(fileName);
            htmlfile.Write("<title>" + constants.appname + " User Details</title>");
            htmlfile.Write("<html>");
            htmlfile.Write(
                "<p align=\"center\"><b>" +
                constants.appname + " User Details</b></p>" +
                "<p align=\"center\"><b>Powered By " +
                "<a href=\"http://www." +
                constants.server +
                "/\">" +
                constants.appname +
                "</a></b></p>");

            string temp;

            temp = "<table border=\"1\" cellspacing=\"1\" width=\"100%\" id=\"AutoNumber1\"><tr>" +
            "<td width=\"100%\" colspan=\"2\"><p align=\"left\"><b>User Information</b></td></tr><tr>" +
            "<th width=\"50%\" align=\"left\">Item</th>" +
            "   " +
            "<th width=\"50%\" align=\"left\">Value</th></tr>";

            foreach (ListViewItem item in session.Items)
            {
                temp = temp + "<tr>";
                temp = temp + "<td width=\"50%\" align=\"left\">" + EncodeHtml(item.Text) + "</td>";
                // Every row must have SubItems[1]. A row with only a first column throws, and the
                // outer catch closes the partly written file and shows the exception message.
                temp = temp + "<td width=\"50%\" align=\"left\">" + EncodeHtml(item.SubItems[1].Text) + "</td>";
                temp = temp + "</tr>";
            }
            htmlfile.Write(temp + "</table><p><p>");


            temp = "<table border=\"1\" cellspacing=\"1\" width=\"100%\" id=\"AutoNumber1\"><tr>" +
                "<td width=\"100%\" colspan=\"2\"><p align=\"left\"><b>Session Details</b></td></tr><tr>" +
                "<th width=\"50%\" align=\"left\">Item</th>" +
                "   " +
                "<th width=\"50%\" align=\"left\">Value</th></tr>";

            foreach (ListViewItem item in info.Items)
            {
                temp = temp + "<tr>";
                temp = temp + "<td width=\"50%\" align=\"left\">" + EncodeHtml(item.Text) + "</td>";
                temp = temp + "<td width=\"50%\" align=\"left\">" + EncodeHtml(item.SubItems[1].Text) + "</td>";
                temp = temp + "</tr>";
            }
            htmlfile.Write(temp + "</table><p><p>");

            temp = "<table border=\"1\" cellspacing=\"1\" width=\"100%\" id=\"AutoNumber1\"><tr>" +
                "<td width=\"100%\" colspan=\"2\"><p align=\"left\"><b>Previous History</b></td></tr><tr>" +
                "<th width=\"50%\" align=\"left\">Page</th>" +
                "   " +
                "<th width=\"50%\" align=\"left\">Time of Visit</th></tr>";
            foreach (ListViewItem item in history_list.Items)
            {
                temp = temp + "<tr>";
                temp = temp + "<td width=\"50%\" align=\"left\">" + EncodeHtml(item.Text) + "</td>";
                temp = temp + "<td width=\"50%\" align=\"left\">" + EncodeHtml(item.SubItems[1].Text) + "</td>";
                temp = temp + "</tr>";
            }
            htmlfile.Write(temp + "</table><p><p>");

            htmlfile.Write("<h1>Transcript Of Chat</h1>");
            // A null selecteduser throws here. The file is still closed and reported as saved,
            // just without the transcript.
            try
            {
                String chat = constants.selecteduser.conversation;
                htmlfile.Write("<table border=\"1\"><tr><td>");
                htmlfile.Write(chat);

                htmlfile.Write("</td></tr></table>");
            }
            catch (System.Exception)
            {

            }
            htmlfile.Close();
            MessageBox.Show(strings.save_success + fileName, constants.appname);
        }

        catch (System.Exception ex)
        {
            // A failed save closes what was written and says why.
            if (htmlfile != null)
                htmlfile.Close();
            MessageBox.Show(ex.Message, constants.appname);
        }


    }

    /// <summary>
    /// Dispatches on the Tag string that toolbutton sets. Separators carry "-" and match nothing.
    /// The tags differ, so at most one branch runs per click. proact and instachat each start on a
    /// new named thread. Any exception shows strings.noop.
    /// </summary>
    private void toolBar1_buttonClick(object source, ToolBarButtonClickEventArgs e)
    {
        try
        {


            string tag = e.Button.Tag.ToString();
            if (tag.CompareTo("about") == 0)
            {
                this.about_menu_click(null, null);
            }

            if (tag.CompareTo("finish") == 0)
            {
                this.finish();
            }

            if (tag.CompareTo("canned") == 0)
            {
                canned mypopup = new canned(this);
                mypopup.Show();

            }


            if (tag.CompareTo("proact") == 0)
            {
                ThreadStart myThreadStart = new ThreadStart(this.proact);
                Thread myNewThread = new Thread(myThreadStart);
                myNewThread.Name = "Pro Act Thread";
                myNewThread.Start();

            }

            if (tag.CompareTo("instachat") == 0)
            {
                ThreadStart myThreadStart = new ThreadStart(this.instachat);
                Thread myNewThread = new Thread(myThreadStart);
                myNewThread.Name = "InstaChat Thread";
                myNewThread.Start();

            }

            if (tag.CompareTo("history") == 0)
            {
                this.tab.SelectedTab = history;
            }

            if (tag.CompareTo("save") == 0)
            {
                this.dosave();
            }

            if (tag.CompareTo("tell") == 0)
            {
                // Passes the tell-a-friend address, built from constants.server, to
                // BrowserControl.displayURL.
                BrowserControl.displayURL("http://www." + constants.server + "/back/tell_a_friend.html");
            }

            if (tag.CompareTo("hide") == 0)
            {
                winhide(source, e);
            }
        }

        catch (System.Exception)
        {

            MessageBox.Show(strings.noop, constants.appname);

        }
    }

    /// <summary>
    /// Scrolls a document's window to the bottom so the newest line shows; a scrollTo far beyond
    /// any page height ends at the last line. When called off the UI thread, it first re-invokes
    /// itself synchronously with the same document.
    /// </summary>
    public void scrollHTML(mshtml.IHTMLDocument2 hDoc2)
    {
        try
        {
            if (this.InvokeRequired)
            {
                scrollHTMLDelegate d = new scrollHTMLDelegate(scrollHTML);
                object[] args = new object[] { hDoc2 };
                this.Invoke(d, args);
            }
            else
            {
                try
                {
                    mshtml.IHTMLWindow2 win = hDoc2.parentWindow;
                    win.scrollBy(0, 250);
                    win.scrollTo(0, 5000000);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        catch (System.Exception)
        {

        }
    }




    /// <summary>
    /// Appends HTML to the operator conversation browser and scrolls it down. write takes an object
    /// array, hence myargs. Unlike appendweb it does no InvokeRequired check, so callers must be on
    /// the UI thread. Any failure shows strings.cantscroll.
    /// </summary>
    public void fillOperator(string sHTML)
    {
        try
        {
            object[] myargs = new object[1] { sHTML };

            mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)opconverse.Document;
            doc.write(myargs);
            scrollHTML(doc);
        }

        catch (System.Exception)
        {

            MessageBox.Show(strings.cantscroll);

        }
    }







    /// <summary>
    /// Blanks both converse and opconverse by sending them to about:blank through redirectWeb.
    /// </summary>
    public void clear_mshtmls()
    {
        try
        {
            redirectWeb("about:blank");
        }

        catch (System.Exception)
        {
        }
    }





    /// <summary>
    /// Returns focus to the visitor message box after the chat view is written, so the operator can
    /// keep typing. It marshals to the UI thread the same way appendweb does.
    /// </summary>
    public void message_focus()
    {
        try
        {
            if (this.InvokeRequired)
            {
                message_focus_Delegate d = new message_focus_Delegate(message_focus);

                this.Invoke(d);
            }
            else
            {
                try
                {
                    this.message.Focus();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        catch (System.Exception)
        {
        }
    }






    /// <summary>
    /// Adds HTML to the end of the open converse document without clearing it, then scrolls to the
    /// bottom and refocuses message. Invoke blocks the calling thread until the UI thread has
    /// written the text, so chat lines from several threads keep their order.
    /// </summary>
    public void appendweb(string sHTML)
    {
        try
        {
            if (this.InvokeRequired)
            {
                appendWebDelegate d = new appendWebDelegate(appendweb);
                object[] args2 = new object[] { sHTML };
                this.Invoke(d, args2);
            }
            else
            {
                try
                {
                    object[] myargs = new object[1] { sHTML };

                    mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)converse.Document;
                    doc.write(myargs);
                    scrollHTML(doc);
                    this.message_focus();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(strings.cantscroll + ex.ToString());
                }
            }
        }

        catch (System.Exception)
        {

        }
    }




    /// <summary>
    /// Replaces the converse content. Writing "" and then closing ends the current document, so the
    /// next write starts a fresh one holding only sHTML. Errors are ignored without a message,
    /// unlike in appendweb.
    /// </summary>
    public void fillWeb(string sHTML)
    {
        try
        {
            if (this.InvokeRequired)
            {
                fillWebDelegate d = new fillWebDelegate(fillWeb);
                object[] args2 = new object[] { sHTML };
                this.Invoke(d, args2);
            }
            else
            {
                try
                {
                    object[] myargs = new object[1] { sHTML };

                    mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)converse.Document;
                    doc.write(new object[1] { "" });
                    doc.close();
                    doc.write(myargs);
                    scrollHTML(doc);
                    this.message_focus();
                }
                catch (Exception ex)
                {
                }
            }
        }

        catch (System.Exception)
        {
        }
    }



    /// <summary>
    /// Enables or disables every visitor-dependent command together: the same 14 items the designer
    /// disables at start, plus richeditmenu items 7 to 10, the four canned folders after the edit
    /// items. It is called with true after sign-in. refresh_canned_menus runs before those indexes
    /// are read.
    /// </summary>
    public void ToggleContextmenu(bool status)
    {
        try
        {
            this.refresh_canned_menus();

            MenuItem[] mymenus = new MenuItem[] {
                 menuItem27, menuItem35,this.menuItem26,this.menuItem28,
                this.menuItem17,this.menuItem32,this.menuItem18,this.menuItem20, this.menuItem29, menuItem36,
                menu_pushhtml,
                this.htmlimage,
                this.htmltext,
                this.frequent};
            int i;
            // The bound 14 is the length of mymenus, so adding an item means changing both.
            for (i = 0; i < 14; i++)
            {
                mymenus[i].Enabled = status;
            }
            // When the menu has fewer than 11 items, the indexer throws. Items before the missing
            // one have already been set, and the catch leaves the others as they were.
            try
            {
                this.richeditmenu.MenuItems[7].Enabled = status;
                this.richeditmenu.MenuItems[8].Enabled = status;
                this.richeditmenu.MenuItems[9].Enabled = status;
                this.richeditmenu.MenuItems[10].Enabled = status;

            }

            catch (System.Exception)
            {

            }

        }

        catch (System.Exception)
        {

        }
    }







    /// <summary>
    /// Shown when a command needs a chat with the selected visitor and there is none. It replaces
    /// the chat view with strings.nullchat1, the visitor's IP and nullchat2, switches to the Chat
    /// tab and focuses message. The IP goes through EncodeHtml because it is placed in HTML.
    /// </summary>
    public void nullchat()
    {
        try
        {
            fillWeb("<p><font size=\"2\" face=\"Arial\" color=\"black\">" + strings.nullchat1 + EncodeHtml(constants.selecteduser.ip) + strings.nullchat2 + " </font></p>");
            this.tab.SelectedTab = page1;
            this.message_focus();
        }

        catch (System.Exception)
        {

        }
    }







    /// <summary>
    /// Navigates both converse and opconverse to the same address, after making converse visible
    /// and bringing it to the front of its panel. The by-ref nulls fill Navigate's optional flags,
    /// target frame, post data and headers.
    /// </summary>
    private void redirectWeb(string sUrl)
    {
        try
        {
            this.converse.Visible = true;
            this.converse.BringToFront();
            Object o = null;
            converse.Navigate(sUrl, ref o, ref o, ref o, ref o);
            opconverse.Navigate(sUrl, ref o, ref o, ref o, ref o);
        }

        catch (System.Exception)
        {

        }
    }


    /// <summary>
    /// Shows the send-URL dialog and, on OK, sends constants.lasturl as a link from
    /// constants.opname to the selected visitor. It then redraws that chat and shows the Chat tab.
    /// Without an active chat it shows nullchat instead and sends nothing.
    /// </summary>
    public virtual void send_url_html()
    {

        try
        {
            send_url_html form = new send_url_html();
            DialogResult status = form.ShowDialog();
            if (status == DialogResult.OK)
            {
                try
                {
                    if (!constants.selecteduserchatting)
                    {
                        this.nullchat();
                        return;
                    }


                    constants.selecteduser.sendmessage(" " + constants.opname + " : <a href=\"" + constants.lasturl + "\" target=\"_blank\">" + constants.lasturl + "</a>");
                    constants.selecteduser.showchat(this);
                    this.tab.SelectedTab = page1;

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
    /// Ends the chat with the first selected visitor row after a Yes/No question. The row's Index
    /// picks the matching entry in user, which becomes constants.selecteduser before the question
    /// is asked. With no selection it only shows strings.finishchathowto. If that visitor is not
    /// chatting, nullchat is shown and nothing is ended.
    /// </summary>
    public virtual void finish()
    {
        try
        {

            ListViewItem[] items = new ListViewItem[visitors.SelectedItems.Count];
            visitors.SelectedItems.CopyTo(items, 0);

            if (items.Length != 0)
            {
                int index = items[0].Index;
                if (index <= user.Count)
                {
                    try
                    {
                        info.Text = ((visitor)user[index]).navigation;
                        constants.selecteduser = (visitor)user[index];
                        DialogResult answer = MessageBox.Show(strings.terminateconfirm + constants.selecteduser.ip, constants.appname, MessageBoxButtons.YesNo, MessageBoxIcon.None);
                        if (answer == System.Windows.Forms.DialogResult.Yes)
                        {
                            try
                            {
                                if (!constants.selecteduserchatting)
                                {
                                    this.nullchat();
                                    return;
                                }

                                // After endChat, the row's Status column (SubItems[4]) shows
                                // strings.chatterminated and takes the list's background colour.
                                // The transcript is then redrawn and the message box emptied.
                                constants.selecteduser.endChat();
                                visitors.Items[index].SubItems[4].Text = strings.chatterminated;
                                visitors.Items[index].BackColor = visitors.BackColor;
                                constants.selecteduser.showchat(this);
                                this.tab.SelectedTab = page1;
                                this.message.Text = "";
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
            }
            else
            {
                MessageBox.Show(strings.finishchathowto, constants.appname);
            }
        }

        catch (System.Exception)
        {

        }
    }

    /// <summary>
    /// Blocks the first selected visitor: by the IP in the first column when forblock is 0, or
    /// otherwise by the session id kept in the row's Tag. blockuser is given that value and mode 0
    /// or 1. Without a selection nothing happens.
    /// </summary>
    public virtual void blockvisitor()
    {
        try
        {
            ListViewItem[] items = new ListViewItem[visitors.SelectedItems.Count];
            visitors.SelectedItems.CopyTo(items, 0);

            if (items.Length != 0)
            {
                int index = items[0].Index;
                forip = visitors.Items[index].SubItems[0].Text;
                forsessionid = (string)visitors.Items[index].Tag;
                if (forblock == 0)
                {
                    new blockuser(forip, 0);
                }

                else
                {
                    new blockuser(forsessionid, 1);
                }
            }
        }

        catch (System.Exception)
        {

        }
    }


    /// <summary>
    /// Invites the first selected visitor to chat unless constants.is_chatting reports that the
    /// row's Status column already shows a chat. That visitor becomes selecteduser, and the row is
    /// marked strings.invited before the invite object is created.
    /// </summary>
    public virtual void proact()
    {
        // Started on a thread of its own: the visitor list is read and marked on the UI thread.
        if (this.InvokeRequired)
        {
            this.Invoke(new ThreadStart(this.proact));
            return;
        }
        try
        {
            ListViewItem[] items = new ListViewItem[visitors.SelectedItems.Count];
            visitors.SelectedItems.CopyTo(items, 0);

            if (items.Length != 0)
            {
                int index = items[0].Index;
                if (index <= user.Count)
                {
                    if (constants.is_chatting(visitors.Items[index].SubItems[4].Text))
                    {
                        MessageBox.Show(strings.alreadychatting, constants.appname);
                        return;
                    }

                    info.Text = ((visitor)user[index]).navigation;
                    constants.selecteduser = (visitor)user[index];

                    visitors.Items[index].SubItems[4].Text = strings.invited;

                    // The new invite object is not stored.
                    new invite("chat", "", "", constants.selecteduser);
                }
            }
        }

        catch (System.Exception)
        {

        }
    }
}
