/*
 * Menu, list and button handlers for the main form of a live-help operator window. The language
 * menu is built from culture-named folders under constants.basedir, and the chosen culture is
 * saved in the registry. comboBox1 sets the shared status_id, which a background thread passes to
 * setstatus; update_status later turns the same value into the tray icon, the status menu text and
 * a saved laststatus. Other handlers copy or open text from the visitors, info, history_list and
 * session lists, insert emoticons from the smilies gif folder, and run the operator-to-operator
 * chat panel. Most handlers end in an empty catch, so a failure leaves the UI as it was.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Microsoft.Win32;
using System.Threading;
using System.Security.Cryptography;
using AxSHDocVw;
using Register;
using System.Globalization;
using CustomUIControls;

public partial class Form1 : System.Windows.Forms.Form
{
    /// <summary>
    /// Builds the languages menu with en-US first, then one entry per subdirectory of
    /// constants.basedir. The entry whose culture name equals the saved locale is checked, and a
    /// subdirectory named en-US would add a second entry for the same culture.
    /// </summary>
    public void getavailable_locales()
	{
		try
		{
			string currentlocale;
			RegistryKey tmpkey = Registry.CurrentUser.OpenSubKey(constants.basekey);
			try
			{
				// If the key is missing, tmpkey is null; if the value is missing, GetValue returns
				// null. Either way an exception is thrown here and the catch falls back to the
				// thread culture.
				currentlocale = tmpkey.GetValue("locale").ToString();
			}
			catch (Exception) 
			{
				// The fallback uses CurrentCulture, the formatting culture, not CurrentUICulture.
				currentlocale = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
			}
			CultureInfo tmp = new CultureInfo("en-US");
			// Entries read "name: display name", for example "en-US: English (United States)".
			// language_Click splits on the first colon to get the culture name back, so this
			// format must be kept.
			MenuItem m = new MenuItem(tmp.Name + ": " + tmp.DisplayName);
			m.Click += new System.EventHandler(language_Click);
			if (currentlocale.CompareTo(tmp.Name)==0) m.Checked = true;
			languages.MenuItems.Add(m);
			DirectoryInfo tmplangs = new DirectoryInfo(constants.basedir);
			DirectoryInfo[] langs = tmplangs.GetDirectories();
			foreach (DirectoryInfo langdir in langs)
			{
				try
				{
					// CultureInfo throws for a folder name that is not a culture, such as the
					// smilies folder read by populateemotions, and the empty catch skips that
					// folder.
					CultureInfo culture = new CultureInfo(langdir.Name);
					MenuItem mm = new MenuItem(culture.Name + ": " + culture.DisplayName);
					mm.Click += new System.EventHandler(language_Click);
					if (currentlocale.CompareTo(culture.Name)==0) mm.Checked = true;
					languages.MenuItems.Add(mm);
				}
				catch (Exception)
				{
					
				}
			}
		}
		catch (Exception ee)
		{
			MessageBox.Show(ee.ToString());
		}
	}

	/// <summary>
	/// Reads the culture name back from the menu text, saves it as "locale", switches this thread's
	/// UI culture and announces the change. The switch still happens if the registry write fails.
	/// </summary>
	public void language_Click(Object Source, System.EventArgs e) 
	{
		try
		{
			MenuItem x = (MenuItem)Source;
			string tx = x.Text;
			string locale =  tx.Split(':')[0];
			try
			{
				RegistryKey tmpkey = Registry.CurrentUser.CreateSubKey(constants.basekey);
				tmpkey.SetValue("locale",locale);
			}
			catch(Exception){}
			// This is set before the lookup on the next line, so that lookup runs under the newly
			// chosen UI culture.
			System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(locale);
			strings.languagechanged = strings.language.GetString("languagechanged");
			MessageBox.Show(strings.languagechanged,constants.appname,MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
		catch(Exception)
		{
		}
	}
	/// <summary>
	/// Invites the first selected visitor. The list row index is also used as the index into user,
	/// so rows and user entries must stay in the same order.
	/// </summary>
	public virtual void instachat()
	{
		// Started on a thread of its own: the visitor list is read and marked on the UI thread.
		if (InvokeRequired)
		{
			// Invoke blocks until the UI-thread call finishes, and the return stops the body from
			// also running on the worker thread.
			Invoke(new ThreadStart(instachat));
			return;
		}
		try
		{
			// Copying SelectedItems into an array gives a zero-length array when nothing is
			// selected, which the length check then skips. The same pattern is used in the list
			// handlers below.
			ListViewItem[] items = new ListViewItem[visitors.SelectedItems.Count];
			
			visitors.SelectedItems.CopyTo(items, 0);
			if (items.Length != 0)
			{
				int current = items[0].Index;
				if (current <= user.Count)
				{
						info.Text = ((visitor)(user[current])).navigation;
						constants.selecteduser = ((visitor)(user[current]));
						// SubItems[4] is the visitor's invitation column, marked here before the
						// invite is created.
						visitors.Items[current].SubItems[4].Text = strings.invited;
						new invite("popup","","",constants.selecteduser);
				}
			}
		}
		catch (Exception e) {}
	}


	public virtual void get_code_method(Object source, System.EventArgs e)
	{
		try
		{
			MenuItem temp = (MenuItem)source;
			// The variant is chosen by exact menu text: "Live Help-Status Icon" gives 1, "Email
			// Signature" gives 2, and any other text gives 3.
			if (temp.Text == "Live Help-Status Icon") new code(1).Show();
			else if (temp.Text == "Email Signature") new code(2).Show();
			else new code(3).Show();
		}
		catch (Exception ee)
		{
		}
	}

	private void info_click(Object source, System.EventArgs e)
	{
		try
		{
			ListViewItem[] items = new ListViewItem[info.SelectedItems.Count];
			info.SelectedItems.CopyTo(items, 0);
			if (items.Length!=0)
			{
				int current = items[0].Index;
				// Only rows from index 7 onward are opened in the browser, so clicks on the first
				// seven rows do nothing.
				if (current > 6)
				{
					BrowserControl.displayURL(items[0].Text);
				}
			}
		}
		catch (Exception ex) {}
	}

	/// <summary>
	/// status_id is stored before the thread starts, so setstatus_method reads the new value. Index
	/// 3 logs out instead, and any other index, including -1 with no selection, starts a set-status
	/// thread.
	/// </summary>
	private void combobox_change(Object source, System.EventArgs e)
	{
		try 
		{
			status_id = comboBox1.SelectedIndex;
			if (status_id == 3) {logout_menu_click(source,e);}
			else 
			{
				System.Threading.Thread setstatus_thread = new System.Threading.Thread(new ThreadStart(setstatus_method));
				setstatus_thread.Name = "Set Status Thread";
				setstatus_thread.Start();
				
			}
		}
		catch (Exception) 
		{
		}
	}

	private void status_online_click(Object source, System.EventArgs e)
	{
		try 
		{
			// The indexes match update_status: 0 is online, 1 is back, 2 is away.
			comboBox1.SelectedIndex = 0;
		}
		catch (Exception) 
		{
		}
	}

	private void status_away_click(Object source, System.EventArgs e)
	{
		try 
		{
			comboBox1.SelectedIndex = 2;
		}
		catch (Exception) 
		{
		}
	}

	/// <summary>
	/// Runs only when constants.status is exactly the success text. It then maps status_id to the
	/// menu text, the default menu item and the tray icon, and stores status_id as laststatus.
	/// </summary>
	public virtual void update_status()
	{
		try 
		{
			if (constants.status.CompareTo("Status Successfully Updated") == 0 ) 
			{
				if (status_id == 2) 
				{
					statusmenu.Text = strings.status_away;
					status_away.DefaultItem = true;
					tray.Icon = new Icon(constants.icon_away);
				}
				if (status_id == 0) 
				{
					statusmenu.Text = strings.status_online;
					status_online.DefaultItem = true;
					tray.Icon = new Icon(constants.icon_online);
				}
				if (status_id == 1) 
				{
					status_back.DefaultItem = true;
					statusmenu.Text = strings.status_back;
					tray.Icon = new Icon(constants.icon_backin15);
				}
				try
				{
					RegistryKey tmpkey = Registry.CurrentUser.CreateSubKey(constants.basekey);
					try
					{
						// The previous laststatus is read before the write below replaces it. If
						// the stored value cannot be cast to int, the inner catch keeps the old
						// field value and the write still happens.
						constants.laststatus = (int)constants.mykey.GetValue("laststatus", 0);
						
					}
					catch (Exception e1){}
					tmpkey.SetValue("laststatus", status_id);
				}
				catch(Exception e)
				{
				}
			}
		}
		catch (Exception ex) {}
	}

	/// <summary>
	/// Entry point of the set-status thread started by combobox_change; it hands the current
	/// status_id and this form to setstatus.
	/// </summary>
	public virtual void setstatus_method()
	{
		try 
		{
			new setstatus(status_id,this);
		}
		catch (Exception ex) {}
	}

	private void status_back_click(Object source, System.EventArgs e)
	{
		try 
		{
			comboBox1.SelectedIndex = 1;
		}
		catch (Exception) 
		{
		}
	}

	private void panel1_paint(Object source, System.Windows.Forms.PaintEventArgs e)
	{

	}

	private void Form1_click(Object source, System.EventArgs e)
	{
		
	}

	private void history_list_click(Object source, System.EventArgs e)
	{
		try
		{
			ListViewItem[] items = new ListViewItem[history_list.SelectedItems.Count];
			history_list.SelectedItems.CopyTo(items, 0);
			if (items.Length!=0)
			{
				int current = items[0].Index;
				// The clicked history row's text is used directly as the URL.
				BrowserControl.displayURL(items[0].Text);
			}
		}
		catch (Exception ex) {}
	}

	private void menuItem17_click(Object source, System.EventArgs e)
	{
		try
		{
			ListViewItem[] items = new ListViewItem[visitors.SelectedItems.Count];
			visitors.SelectedItems.CopyTo(items, 0);
			if (items.Length!=0)
			{
				int current = items[0].Index;
				// SubItems[1] of a visitor row is the value passed to populatebrowser; the browser
				// tab is then brought to the front.
				string data = visitors.Items[current].SubItems[1].Text;
				populatebrowser(data);
				tab.SelectedTab = browsertab;
			}
		}
		catch (Exception ex) {}
	}
	private void menuItem18_click(Object source, System.EventArgs e)
	{
		try
		{
			ListViewItem[] items = new ListViewItem[visitors.SelectedItems.Count];
			visitors.SelectedItems.CopyTo(items, 0);
			if (items.Length!=0)
			{
				int current = items[0].Index;
				string data = visitors.Items[current].SubItems[1].Text;
				// Passing true keeps the copied text on the clipboard after the application exits.
				Clipboard.SetDataObject(data,true);
			}
		}
		catch (Exception ex) {}
	}

	private void visitors_columnClick(Object source, System.Windows.Forms.ColumnClickEventArgs e)
	{
		try
		{
			// Sorting is given the user list as well as the form, so rows and user entries can be
			// kept in matching order.
			sorter.sort(e,user,this);
		}
		catch (Exception ee) {}
	}

	private void comboBox1_selectedIndexChanged(Object source, System.EventArgs e)
	{

	}

	private void menuItem20_click(Object source, System.EventArgs e)
	{
		try
		{
			ListViewItem[] items = new ListViewItem[visitors.SelectedItems.Count];
			visitors.SelectedItems.CopyTo(items, 0);
			if (items.Length!=0)
			{
				int current = items[0].Index;
				// Item Text is the first column, unlike SubItems[1] used by the two handlers
				// above.
				string data = visitors.Items[current].Text;
				Clipboard.SetDataObject(data,true);
			}
		}
		catch (Exception ex) {}

	}
	private void menuItem25_click(Object source, System.EventArgs e)
	{
		try
		{
			ListViewItem[] items = new ListViewItem[session.SelectedItems.Count];
			session.SelectedItems.CopyTo(items, 0);
			if (items.Length!=0)
			{
				int current = items[0].Index;
				// Copies the second column of the selected session row.
				string data = session.Items[current].SubItems[1].Text;
				Clipboard.SetDataObject(data,true);
			}
		}
		catch (Exception ex) {}
	}

	private void menuItem24_click(Object source, System.EventArgs e)
	{
		try
		{
			ListViewItem[] items = new ListViewItem[history_list.SelectedItems.Count];
			history_list.SelectedItems.CopyTo(items, 0);
			if (items.Length!=0)
			{
				int current = items[0].Index;
				// Copies the history row text, the same value history_list_click opens as a URL.
				string data = history_list.Items[current].Text;
				Clipboard.SetDataObject(data,true);
			}
		}
		catch (Exception ex) {}

	}
	private void menuItem22_click(Object source, System.EventArgs e)
	{
		try
		{
			ListViewItem[] items = new ListViewItem[info.SelectedItems.Count];
			info.SelectedItems.CopyTo(items, 0);
			if (items.Length!=0)
			{
				int current = items[0].Index;
				// Unlike info_click, this copies any info row, including the first seven.
				string data = info.Items[current].Text;
				Clipboard.SetDataObject(data,true);
			}
		}
		catch (Exception ex) {}

	}
	private void menuItem21_click(Object source, System.EventArgs e)
	{
		try
		{
			ListViewItem[] items = new ListViewItem[info.SelectedItems.Count];
			info.SelectedItems.CopyTo(items, 0);
			if (items.Length!=0)
			{
				int current = items[0].Index;
				// Opens any selected info row, without the index-above-6 limit of info_click.
				BrowserControl.displayURL(info.Items[current].Text);
			}
		}
		catch (Exception ex) {}
	}
	private void menuItem23_click(Object source, System.EventArgs e)
	{
		try
		{
			ListViewItem[] items = new ListViewItem[history_list.SelectedItems.Count];
			history_list.SelectedItems.CopyTo(items, 0);
			if (items.Length!=0)
			{
				int current = items[0].Index;
				BrowserControl.displayURL(history_list.Items[current].Text);
			}
		}
		catch (Exception ex) {}
	}

	private void menuItem26_click(Object source, System.EventArgs e)
	{
		try
		{
			ListViewItem[] items = new ListViewItem[visitors.SelectedItems.Count];
			visitors.SelectedItems.CopyTo(items, 0);
			if (items.Length!=0)
			{
				int current = items[0].Index;
				// Looks up the visitor by row index, which relies on the same row/user order as
				// instachat.
				new proactivemessage((visitor)(user[current])).Show();

			}
		}
		catch (Exception ee) {}

	}

	private void menuItem27_click(Object source, System.EventArgs e)
	{
		try
		{
			// proact runs on its own named thread so the UI stays responsive.
			Thread proact_thread = new Thread(new ThreadStart(proact));
			proact_thread.Name = "ProAct Thread";
			proact_thread.Start();
		}
		catch (Exception ee) {}

	}

	public virtual void uploadtranscripts()
	{
		try {new uploadtranscripts();} catch (Exception ex) {}
	}

	/// <summary>
	/// Event handler for all emoticons
	/// </summary>
	private void Menu_Click(object sender, EventArgs e)
	{
		try
		{
			RichTextBox focus;
			// When neither box has focus, the text goes into message.
			if (opmessage.Focused) focus = opmessage; else focus = message;
			focus.SelectionFont = normalFont;
			focus.SelectionColor = Color.Black;
			// The selection is copied from wordselection, not from the target box.
			int tmpcur = wordselection.SelectionStart;
			int tmpcurlen = wordselection.SelectionLength;
			focus.SelectionStart = tmpcur;
			focus.SelectionLength = tmpcurlen;
			focus.SelectedText = ((MenuItem)sender).Text;
		
			// A nonzero rightclick flag moves the caret to p2 and clears the flag; otherwise the
			// caret goes to p1.
			if (rightclick != 0) 
			{
				SetCaretPos(p2.X,p2.Y);
				rightclick = 0;
			} 
			else SetCaretPos(p1.X, p1.Y);
		}
		catch (Exception){}
	}

	private void checkBox1_click(Object source, System.EventArgs e)
	{
	}

	private void mute_Click(Object source, System.EventArgs e)
	{
		try
		{
			RegistryKey tmpkey = Registry.CurrentUser.CreateSubKey(constants.basekey);
		}
		catch (Exception e1){}
	}

	public virtual void downloademotions()
	{
		try
		{
			// Entry point of the download thread started by downloademotions_click.
			getimages a = new getimages(this);
		}
		catch (Exception e){}
	}

	private void pictureBox1_click(object source, System.EventArgs e)
	{
		// Together with the mouse-out handler below, this shows a border on the picture under the
		// pointer and clears it on leave.
		try
		{
			((PictureBox)source).BorderStyle = BorderStyle.FixedSingle;
		}
		catch (Exception ex) {}
	}

	private void pictureBox1_mouseout(object source, System.EventArgs e)
	{
		try
		{
			((PictureBox)source).BorderStyle = BorderStyle.None;
		}
		catch (Exception ex) {}
	}

	private void emotion_clicked(object source, MouseEventArgs e)
	{
		try
		{
			// A left click appends the emoticon tag to message; any other button appends it to
			// opmessage. The tag is imagetag1, then smileypath, then the picture's Text, then
			// imagetag2.
			if (e.Button == MouseButtons.Left)
			{
				message.Text = message.Text + constants.imagetag1+constants.smileypath+((PictureBox)source).Text+constants.imagetag2;
			}
			else 
			{
				opmessage.Text = opmessage.Text + constants.imagetag1+constants.smileypath+((PictureBox)source).Text+constants.imagetag2;
			}
		}
		catch (Exception e1)
		{
		}
	}

	/// <summary>
	/// Rebuilds the emoticon popup from every gif in the smilies folder, laid out as a square grid.
	/// </summary>
	public virtual void populateemotions()
	{
		try
		{
			if (InvokeRequired) 
			{
				populateemotionsDelegate v = new populateemotionsDelegate(populateemotions);
				// When called from a worker thread, Invoke reruns this method on the UI thread,
				// where the else branch does the work.
				Invoke(v);
			}
			else
			{
				try
				{
					imageListPopup = new CustomUIControls.ImageListPopup();
					ImageList geticons = new ImageList();
					FileInfo path = new FileInfo(constants.basedir+"\\smilies");
					FileInfo[] files;
					DirectoryInfo d = new DirectoryInfo ( path.FullName ) ;
					files = d.GetFiles("*.gif");
					for(int i=0; i < files.Length; i++)
					{
						System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(files[i].FullName);
						geticons.Images.Add(bmp);
					}
					
					imageListPopup.BackgroundColor = Color.FromArgb(241,241,241);
					imageListPopup.BackgroundOverColor = Color.FromArgb(102, 154, 204);
					imageListPopup.HLinesColor = Color.FromArgb(182, 189, 210);
					imageListPopup.VLinesColor = Color.FromArgb(182, 189, 210);
					imageListPopup.BorderColor = Color.FromArgb(0, 0, 0);

					imageListPopup.EnableDragDrop = true;
					// The grid side is the floor of the square root, grown by one when it holds
					// too few cells. With 10 files, sqrt gives 3 and 3×3=9 is under 10, so the
					// grid is 4×4; with 9 files it stays 3×3.
					int grid_size = (int)System.Math.Sqrt(files.Length);
					if ((grid_size*grid_size)>=files.Length)
						imageListPopup.Init(geticons,8,8,grid_size,grid_size);
					else imageListPopup.Init(geticons,8,8,grid_size+1,grid_size+1);

				}
				catch (Exception e2)
				{
					
				}
			}
		}
		catch (Exception e1){}
	}

	private void messageemote_clicked(object sender, ImageListPopupEventArgs e)
	{
		try
		{
			FileInfo path = new FileInfo(constants.basedir+"\\smilies");
			FileInfo[] files;
			DirectoryInfo d = new DirectoryInfo ( path.FullName ) ;
			files = d.GetFiles("*.gif");
			// The folder is listed again and indexed by SelectedItem, so the right file is found
			// only if the listing matches the one used to build the popup.
			message.Text = message.Text + constants.imagetag1+constants.smileypath+files[e.SelectedItem].Name+constants.imagetag2;
			imageListPopup.Hide();
			// The handler is detached after one pick, so whatever code opens the popup must attach
			// it again.
			imageListPopup.ItemClick -= new CustomUIControls.ImageListPopupEventHandler(messageemote_clicked);
			message_focus();
			
		}		
		catch (Exception e2)
		{
		}
	}
	
	private void opmessageemote_clicked(object sender, ImageListPopupEventArgs e)
	{
		try
		{
			FileInfo path = new FileInfo(constants.basedir+"\\smilies");
			FileInfo[] files;
			DirectoryInfo d = new DirectoryInfo ( path.FullName ) ;
			files = d.GetFiles("*.gif");
			// This mirrors messageemote_clicked but targets the operator chat box.
			opmessage.Text = opmessage.Text + constants.imagetag1+constants.smileypath+files[e.SelectedItem].Name+constants.imagetag2;
			imageListPopup.Hide();
			imageListPopup.ItemClick -= new CustomUIControls.ImageListPopupEventHandler(opmessageemote_clicked);
			opmessage.Focus();
			
		}		
		catch (Exception e2)
		{
		}
	}

	private void downloademotions_click(Object source, System.EventArgs e)
	{
		try
		{
			// MessageBox.Show is modal, so the download thread starts only after the user closes
			// the notice.
			MessageBox.Show(strings.downloadstarted,constants.appname,MessageBoxButtons.OK,MessageBoxIcon.Information);
			Thread emo = new Thread(new ThreadStart(downloademotions));
			emo.Name = "Download Emotions";
			emo.Start();
		}
		catch (Exception ex){}
	}

	private void menuItem29_click(Object source, System.EventArgs e)
	{
		try
		{
			finish();
		}
		catch (Exception err) {}
	}

	private void menuItem30_click(Object source, System.EventArgs e)
	{

	}
	private void splitter2_click(Object source, System.EventArgs e)
	{
	}
	private void panel3_paint(Object source, System.Windows.Forms.PaintEventArgs e)
	{

	}
	private void page2_paint(Object source, System.Windows.Forms.PaintEventArgs e)
	{

	}
	private void comboBox2_selectedIndexChanged(Object source, System.EventArgs e)
	{

	}
	private void listBox1_selectedIndexChanged(Object source, System.EventArgs e)
	{

	}
	/// <summary>
	/// Toggles the operator chat panel between 25 (collapsed) and 309 (expanded) pixels wide. Tag
	/// true means the panel is currently expanded.
	/// </summary>
	private void button2_click(Object source, System.EventArgs e)
	{
		bool state;
		try
		{
			state = (bool)hidepanel.Tag;
		}
		catch (Exception ee)
		{
			// On the first click Tag is unset, so the cast throws and state is read from the image
			// instead: index 12 means collapsed.
			if (hidepanel.ImageIndex == 12) state = false; else state = true;
		}
		if (state == true)
		{
			panel8.Width = 25;
			hidepanel.ImageIndex = 12;
			hidepanel.Tag = false;
			opchat.Checked = false;
		}
		else
		{
			panel8.Width = 309;
			hidepanel.Tag = true;
			hidepanel.ImageIndex = 13;
			opchat.Checked = true;
		}
		
	}
	private void Send_click(Object source, System.EventArgs e)
	{
		try
		{
			// Sending needs a selected operator and non-empty text.
			if (oplist.SelectedItems.Count == 0) return;
			if (opmessage.Text.Length == 0 || opmessage.Lines == null) return;
			ListViewItem tmp = oplist.SelectedItems[0];
			operator_peers peer = (operator_peers)tmp.Tag;
			string receiver = peer.fullid;
			string prefix = constants.opname + " to " + peer.opname + ": ";
			try
			{
				// With opname X, peer Y and the text "hi\nthere", this sends " X to Y:
				// hi<br>there". On success the box is cleared; on failure the text is kept and
				// focus returns at the end.
				chserver.sendmessagetoselectedoperator(receiver," "+prefix+opmessage.Text.Trim().Replace("\n","<br>"));
				opmessage.Text = "";
				opmessage.Focus();
				return;
			}
			catch (Exception ex){}
		}
		catch (Exception err){}
		opmessage.Focus();
	}

	private void visitors_itemActivate(object source, System.EventArgs e)
	{

	}
}
