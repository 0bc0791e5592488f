/*
 * Handles the events of the chat operator's main form: the visitor list, the embedded web browser,
 * the emoticon popups, the mute setting, the canned-response menus and two message boxes (the
 * visitor reply box `message` and the operator-to-operator box `opmessage`). Most handlers act on
 * whichever of the two boxes has focus, falling back to `message`. The canned-response menus are
 * built by walking a folder tree, and each file becomes a menu item whose click sends or inserts
 * that file's contents. Spelling is checked through Word's `CheckSpelling` and
 * `GetSpellingSuggestions`. A right-click or the menu key rebuilds the context menu with
 * suggestions, positioned from the shared fields `p1`, `p2` and `rightclick`. Almost every handler
 * swallows its exceptions, so a failure simply ends that handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Web;
using System.Threading;
using Microsoft.Win32; 
using Register;
using Word;

/// <summary>
/// Summary description for Form1.
/// </summary>
public partial class Form1 : System.Windows.Forms.Form
{
	/// <summary>
	/// Records the context menu's size at load and disables four fixed items. Any failure leaves
	/// the remaining steps undone without notice.
	/// </summary>
	private void Form1_Load(object sender, System.EventArgs e)
	{
		try
		{
			// `countstart0` is the baseline that `rightmenu` trims back to: every item from this
			// index onward is removed before suggestions are added, so the items present at load
			// survive each rebuild.
			countstart0 = richeditmenu.MenuItems.Count;
			menuImage1.SetMenuImage(menu_pushhtml,"29");
			SkinWindowSet(getnextchat.Handle,0);
			SkinWindowSet(hidepanel.Handle,0);
			SkinWindowSet(browser_go.Handle,0);
			SkinWindowSet(button1.Handle,0);
			SkinWindowSet(button2.Handle,0);

			// Items 7 to 10 are addressed by position, so they depend on the designer order. If
			// `richeditmenu` has fewer than 11 items, the exception stops the rest of these lines
			// and is swallowed.
			richeditmenu.MenuItems[7].Enabled= false;
			richeditmenu.MenuItems[8].Enabled= false;
			richeditmenu.MenuItems[9].Enabled= false;
			richeditmenu.MenuItems[10].Enabled= false;
		}
		catch(Exception)
		{
		}
		
	}
	private void info_SelectedIndexChanged(object sender, System.EventArgs e)
	{ 		
	}
	private void panel9_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
	}
	private void splitter2_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
	{  
	}
	private void tab_SelectedIndexChanged(object sender, System.EventArgs e)
	{
	}
	private void panel11_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
		
	}
	private void panel12_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{	
	}
	private void history_Click(object sender, System.EventArgs e)
	{
		
	}
	private void visitors_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
	{
		try
		{					
			// Sorting is delegated entirely to `sorter`. Unlike most handlers here, a failure is
			// shown to the user.
			this.sorter.sort(e,user,this);
		}
		catch(Exception clickerror)
		{
			MessageBox.Show(clickerror.ToString(),strings.errorcalling);
		}

	}
	/// <summary>
	/// Opens the address in the second column (`SubItems[1]`) of the first selected visitor through
	/// `BrowserControl`. An empty selection does nothing.
	/// </summary>
	private void menuItem32_Click(object sender, System.EventArgs e)
	{
		try
		{			
			ListViewItem[] selectedItems = new ListViewItem[visitors.SelectedItems.Count];
			visitors.SelectedItems.CopyTo(selectedItems, 0);
			if (selectedItems.Length!=0)
			{ 
				// The selected item's `Index` is used to look the same row up again in
				// `visitors.Items`.
				int selectedIndex=selectedItems[0].Index;
				BrowserControl.displayURL(visitors.Items[selectedIndex].SubItems[1].Text);
			}
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Same address as `menuItem32_Click`, but loaded into the embedded browser, and the browser
	/// tab is brought to the front.
	/// </summary>
	private void visitors_DoubleClick(object sender, System.EventArgs e)
	{
		try
		{			
			
			ListViewItem[] selectedItems = new ListViewItem[visitors.SelectedItems.Count];
			visitors.SelectedItems.CopyTo(selectedItems, 0);
			if ( selectedItems.Length!=0 ) 
			{ 
				int selectedIndex=selectedItems[0].Index;
				string url = visitors.Items[selectedIndex].SubItems[1].Text;
				populatebrowser(url);		
				// selecting the tab
				tab.SelectedTab=browsertab;
			}

		}
		catch (Exception)
		{
		}
	}

	private void cmenu_Popup(object sender, System.EventArgs e)
	{
		
	}

	private void urlmenunavigation_Popup(object sender, System.EventArgs e)
	{
		
	}

	private void session_SelectedIndexChanged(object sender, System.EventArgs e)
	{
	}

	private void richeditmenu_Popup(object sender, System.EventArgs e)
	{
		
	}

	/// <summary>
	/// Undo goes to `opmessage` only while it has focus; otherwise the visitor box `message` is
	/// used. The cut, copy, paste and select-all handlers below follow the same rule.
	/// </summary>
	private void menuItem33_Click(object sender, System.EventArgs e)
	{
		try
		{			
			if (opmessage.Focused)
			{
				opmessage.Undo();
				return;
			}
			message.Undo();
		}
		catch (Exception)
		{
		}
	}

	private void delete_Click(object sender, System.EventArgs e)
	{
		
	}

	/// <summary>
	/// Maps the combo index to a mute mode, 0 to "false", 1 to "partial" and 2 to "true". The mode
	/// is kept both in `constants.mute` and as the "mute" value under `constants.basekey` in
	/// HKEY_CURRENT_USER. Any other index, such as -1, changes neither.
	/// </summary>
	private void mute_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		try
		{
			// `CreateSubKey` opens the key, or creates it on first use, so the write works on a
			// fresh profile.
			RegistryKey regKey = Registry.CurrentUser.CreateSubKey( constants.basekey);	 				
			switch(mute.SelectedIndex)
			{
				case 0: constants.mute = "false"; 
						regKey.SetValue("mute","false");				
						break;
				case 1:	constants.mute="partial"; 
						regKey.SetValue("mute","partial");		
						break;
				case 2:	constants.mute="true";
						regKey.SetValue("mute","true");	
						break; 
			}
		}
		catch (Exception)
		{
		}
	}
	/// <summary>
	/// Navigates the ActiveX browser. Navigation errors are swallowed, and the address box is
	/// updated later, only by `browser_NavigateComplete2`.
	/// </summary>
	public void populatebrowser(string oURL)
	{
		try
		{
			// The flags, target frame, post data and headers parameters of `Navigate` are passed
			// by `ref` as objects, and all four receive the same empty string object.
			object o = "";
			browser.Navigate(oURL, ref o, ref o, ref o, ref o);  
		}
		catch (Exception)
		{
		}
	}
	private void button1_Click(object sender, System.EventArgs e)
	{
		try
		{			
			populatebrowser(browser_address.Text);
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Keeps the address box on the address the browser actually reached, which may differ from
	/// what was typed.
	/// </summary>
	private void browser_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
	{
		try
		{
			browser_address.Text = e.uRL.ToString();		
		}
		catch (Exception)
		{
		}
	}

	private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		
	}	
	
	private void opconverse_Enter(object sender, System.EventArgs e)
	{
		
	}

	private void opconverse_Enter_1(object sender, System.EventArgs e)
	{
		
	}

	private void browser_address_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		try
		{			
			if (e.KeyCode == Keys.Enter)    
			{
				// Enter in the address box reuses the Go button handler, which ignores its
				// arguments, so passing nulls is enough.
				button1_Click(null,null);				
				return;
			} 

		}
		catch (Exception)
		{
		}
	}

	private void browser_address_DoubleClick(object sender, System.EventArgs e)
	{
		try
		{			
			browser_address.SelectAll();
		}
		catch (Exception)
		{
		}
	}

	private void getnextchat_Click(object sender, System.EventArgs e)
	{
		try
		{
			
			this.chserver.getnextchat();
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// `instachat` runs on its own named thread so the form stays responsive. The thread is started
	/// and not waited on.
	/// </summary>
	private void menuItem35_Click(object sender, System.EventArgs e)
	{
		try
		{			
			Thread instachatthread = new Thread(new ThreadStart(instachat));
			instachatthread.Name = "InstaChat Thread";			
			instachatthread.Start();
		}
		catch (Exception)
		{
		}
	}


	/// <summary>
	/// Emoticon popup for the operator box. Both handlers are attached on each show and detached in
	/// `op_imageListPopup_VisibleChanged` when the popup hides. Without that pairing, a repeated
	/// show would leave two subscriptions, and one click would insert twice.
	/// </summary>
	private void button1_Click_1(object sender, System.EventArgs e)
	{
		try
		{					
			imageListPopup.ItemClick += new CustomUIControls.ImageListPopupEventHandler(this.opmessageemote_clicked);
			imageListPopup.VisibleChanged+=new EventHandler(op_imageListPopup_VisibleChanged);
			// Placed near the form's bottom-right corner: x = `Right` - popup width - 20, y =
			// `Bottom` - popup height - 70.
			imageListPopup.Show(this.Right - imageListPopup.Width - 20,this.Bottom - imageListPopup.Height - 70);
		}
		catch (Exception)
		{
		}
	}
	/// <summary>
	/// Emoticon popup for the visitor box, with handlers paired with
	/// `imageListPopup_VisibleChanged` in the same way as `button1_Click_1`.
	/// </summary>
	private void button2_Click(object sender, System.EventArgs e)
	{
		try
		{			
			imageListPopup.ItemClick += new CustomUIControls.ImageListPopupEventHandler(this.messageemote_clicked);
			imageListPopup.VisibleChanged+=new EventHandler(imageListPopup_VisibleChanged);
			// Placed near the bottom-left: x = `Left` + 20, y = `Bottom` - 293 (211 + 82).
			imageListPopup.Show(this.Left + 20,this.Bottom -211-82);
		}
		catch (Exception)
		{
		}
	}
	private void imageListPopup_MouseLeave(object sender, System.EventArgs e)
	{
	}

	/// <summary>
	/// Runs on each visibility change but acts only when the popup is now hidden, so showing it
	/// does not undo the subscription.
	/// </summary>
	private void imageListPopup_VisibleChanged(object sender, System.EventArgs e)
	{
		try
		{			
			if(!imageListPopup.Visible)
			{
				imageListPopup.Hide();
				// A new delegate of the same target and method removes the earlier one, because
				// delegates compare equal by target and method.
				imageListPopup.ItemClick -= new CustomUIControls.ImageListPopupEventHandler(this.messageemote_clicked);
				imageListPopup.VisibleChanged-=new EventHandler(imageListPopup_VisibleChanged);
				this.message_focus();
			}
		}
		catch (Exception)
		{
		}
	}
	/// <summary>
	/// Operator-box counterpart of `imageListPopup_VisibleChanged`. It detaches the pair added by
	/// `button1_Click_1` and returns focus to `opmessage`.
	/// </summary>
	private void op_imageListPopup_VisibleChanged(object sender, System.EventArgs e)
	{
		try
		{			
			if(!imageListPopup.Visible)
			{
				imageListPopup.Hide();
				imageListPopup.ItemClick -= new CustomUIControls.ImageListPopupEventHandler(this.opmessageemote_clicked);
				imageListPopup.VisibleChanged-=new EventHandler(op_imageListPopup_VisibleChanged);
				this.opmessage.Focus();
			}
		}
		catch (Exception)
		{
		}
	}

	private void menuItem28_Click(object sender, System.EventArgs e)
	{
	}

	private void cannedmanager_Click(object sender, System.EventArgs e)
	{
		try
		{
			// The manager is given the visitor box, the base folder and this form. Construction
			// errors are shown rather than swallowed.
			manager.CannedMngr cm = new manager.CannedMngr(this.message,constants.basedir,this);
			cm.Show();
		}
		catch(Exception ert)
		{
			MessageBox.Show(ert.ToString());
		}
	}

	private void tab_SelectedIndexChanged_1(object sender, System.EventArgs e)
	{
		
	}

	private void menuItem29_Click(object sender, System.EventArgs e)
	{
		try
		{						
			// `forblock` is set before the thread starts and is the only difference from
			// `menuItem36_Click`, which uses 1.
			forblock=0;
			Thread blockvisitorthread = new Thread(new ThreadStart(blockvisitor));
			blockvisitorthread.Name = "BlockVisitor Thread";						
			blockvisitorthread.Start();
		}
		catch (Exception)
		{
		}
	}

	private void menuItem31_Click(object sender, System.EventArgs e)
	{
		
	}

	private void menuItem36_Click(object sender, System.EventArgs e)
	{
		try
		{						
			// Same as `menuItem29_Click` except `forblock` is 1.
			forblock=1;
			Thread blockvisitorthread = new Thread(new ThreadStart(blockvisitor));
			blockvisitorthread.Name = "BlockVisitorbys Thread";						
			blockvisitorthread.Start();
		}
		catch (Exception)
		{
		}
	}
	/// <summary>
	/// Click handler for every canned-file menu item (attached in `AddFileNode`). The item's `Tag`
	/// is a full file path. The file's text is either inserted into the focused box or sent to the
	/// selected operator or the current visitor.
	/// </summary>
	private void tn1_Click(object sender, System.EventArgs e)
	{
		try
		{			
			TagMenuItem TagMenuItem1 = (TagMenuItem) sender;			
			RichTextBox richtb;
			if(opmessage.Focused == true) richtb= opmessage ;
			else richtb = this.message;
			string lastpart="";
			
			// search thing jugaad
			String[] parts = TagMenuItem1.Parent.ToString().Split();
			// Only the last whitespace-separated token of the parent's string form is kept.
			foreach(string split in parts)
			{
				lastpart = split;
			}
			// Because `&&` short-circuits, the token is converted only for an item titled
			// "Search". If that token is not a number, `Convert` throws and the outer catch
			// abandons the whole click.
			if(TagMenuItem1.Text =="Search" && Convert.ToInt32(lastpart) == countstart)
			{
				try
				{
					manager.search.search srch = new manager.search.search(this,richtb,constants.basedir);
					srch.Show();
				}
				catch(Exception )
				{
				}

			}

			// end of jugaad


			if(File.Exists(TagMenuItem1.Tag) == true)
			{
				StreamReader SR;
				// The whole file is read as text. `S` is the canned content used by every branch
				// below.
				SR=File.OpenText(TagMenuItem1.Tag);
				
				string S;
				S="";
				S=SR.ReadToEnd();
				SR.Close();

				// The kind of canned item follows from its folder under basedir\Canned Manager.
				// HTML and Frequently Used Responses text goes into the focused box; Images
				// content is sent wrapped in the image tags; anything else is pushed as a page
				// address. Tags are written with "\\" or, from FileInfo.FullName, with the system's
				// separator: both sides are compared with "/".
				string tag = TagMenuItem1.Tag.Replace('\\', '/'), canned = (constants.basedir + "\\Canned Manager\\").Replace('\\', '/');
				if(tag.StartsWith(canned + "HTML") == true || tag.StartsWith(canned + "Frequently Used Responses") == true)
				{
				richtb.AppendText(S);
				SR.Close();
				}
				else if(tag.StartsWith(canned + "Images") == true)
				{
					if(opmessage.Focused == true)
					{
						try
						{						
							// With no operator selected, the image is not sent and the handler
							// returns.
							if (oplist.SelectedItems.Count==0)
							{
								return ;
							}
							ListViewItem selectedItem = oplist.SelectedItems[0];
							operator_peers pop = (operator_peers) selectedItem.Tag;
							string to = pop.fullid;		
							// With `constants.opname` "X" and the peer's `opname` "Y", the prefix
							// is "X to Y: ". It is sent below with a leading space.
							string prefix =  constants.opname +" to "+ pop.opname +": ";

							
							try
							{
								// On success the operator box is cleared and the handler returns.
								// On failure, control falls through to refocusing the box.
								chserver.sendmessagetoselectedoperator(to," "+prefix+constants.imagetag1+S+constants.imagetag2);
																
								this.opmessage.Text="";
								this.opmessage.Focus();
								return;								
							}
							catch(Exception)
							{
								// sometimes tagged.images being bad this sometimes cause unhandles error  so this is 
							}

						}
						catch(Exception)
						{						
						}
						this.opmessage.Focus();
					}
					else
					{
						try
						{						
							// Without an active chat with the selected visitor, `nullchat` is
							// called and nothing is sent.
							if (constants.selecteduserchatting == false)
							{
								this.nullchat();
								SR.Close();
								return;
							}	
							// The visitor receives the image content wrapped between `imagetag1`
							// and `imagetag2`, after "name : ". The chat view is then refreshed
							// and its tab selected.
							constants.selecteduser.sendmessage(constants.opname +" : "+constants.imagetag1+S+constants.imagetag2 );
							
							constants.selecteduser.showchat(this);
							tab.SelectedTab=page1;
							this.message.AppendText("");
							SR.Close();
							return;
						}
						catch(Exception)
						{
						}

					}
				}
				else
				{
					if(opmessage.Focused == true)
					{
						try
						{						
							if (oplist.SelectedItems.Count==0)
							{
								return ;
							}
							// For this branch the file content is treated as a page address and
							// remembered in `constants.lasturl`.
							constants.lasturl = S;
							ListViewItem selectedItem = oplist.SelectedItems[0];
							operator_peers pop = (operator_peers) selectedItem.Tag;
							string to = pop.fullid;		
							string prefix =  constants.opname +" to "+ pop.opname +": ";
							// The operator receives a paragraph with a dark-red "Pushed Page : "
							// label, followed by a link that opens in a new window, using the
							// address as both target and text.
							string notice = "<p><font face=\"Arial\"><font color=\"#800000\">" + "Pushed Page : " + "</font>" + "<a target=\"_blank\" href=\"" + constants.lasturl + "\">" +constants.lasturl + "</a></font>"+ "</p>";

							try
							{
									
								chserver.sendmessagetoselectedoperator(to," "+prefix+notice);
								
								
								
								this.opmessage.Text="";
								
								this.opmessage.Focus();
								
								
								return;
							
								
							}
							catch(Exception)
							{
								// sometimes tagged.images being bad this sometimes cause unhandles error  so this is 
							}
							
				
						}
						catch(Exception)
						{						
						}
						this.opmessage.Focus();
					}
					else
					{
						try
						{						
							if (constants.selecteduserchatting == false)
							{
								this.nullchat();
								SR.Close();
								return;
							}	
							constants.lasturl = S;
							// The visitor receives the marker "pushhtmlpagetouser" directly
							// followed by the address, with no separator.
							constants.selecteduser.sendmessage("pushhtmlpagetouser"+S);
							constants.selecteduser.showchat(this);
							tab.SelectedTab=page1;
							this.message.AppendText("");
							SR.Close();
							return;
						}
						catch(Exception)
						{
						}

					}
				}
			}
		}
		catch(Exception )
		{
		}
	}

	/// <summary>
	/// Adds one clickable menu item for a file and returns it, or returns null on any failure.
	/// </summary>
	private TagMenuItem AddFileNode(FileInfo fi, TagMenuItem tnParent)
	{
		
		try
		{
			TagMenuItem childNode;
			childNode = new TagMenuItem();
			// Drops the last four characters, so "Hello.txt" shows as "Hello". A name shorter than
			// four characters makes `Substring` throw, and the method returns null.
			childNode.Text = fi.Name.Substring(0, fi.Name.Length - 4);
			menuImage1.SetMenuImage(childNode,"52");
			childNode.Tag = fi.FullName;
			tnParent.MenuItems.Add(childNode);
			// Only file items get this handler. Directory items from `AddDirNode` open submenus
			// only.
			childNode.Click+=new EventHandler(this.tn1_Click);
			return childNode;
		}
		catch(Exception )
		{		
			return null;
		}
	}
	/// <summary>
	/// Adds a submenu item named after the folder, with its full path in `Tag`, and returns it, or
	/// returns null on failure.
	/// </summary>
	private TagMenuItem AddDirNode(string dir, TagMenuItem tnParent)
	{
		try
		{
			DirectoryInfo di = new DirectoryInfo(dir);
			TagMenuItem childNode;
			childNode = new TagMenuItem();
			childNode.Text = di.Name;
			menuImage1.SetMenuImage(childNode,"45");
			childNode.Tag = di.FullName;
			tnParent.MenuItems.Add(childNode);
			// When this returns null, `BuildDirectoryTree` recurses with a null parent. Every add
			// under it then fails inside the add methods, so that folder's contents are left out.
			return childNode;
		}
		catch(Exception )
		{
			return null;
		}
	}
	
	/// <summary>
	/// Called on every text change of `message`. Spelling is rechecked only when the last
	/// whitespace-separated token is empty, that is when the text is empty or ends in whitespace
	/// just typed. For example, "helo " splits into "helo" and "", which triggers the check.
	/// </summary>
	private void textchangedmethod(ref RichTextBox tc)
	{
		
		// bottom underline portion genrator
		try
		{
			string[] words;

			words = tc.Text.Split();    // text typed by opearator will be stored in here
			// `Split()` with no arguments splits on every whitespace character and keeps empty
			// entries, so a trailing space gives an empty last element.
			string check = words[words.Length -1];
			
	
          
			// spelling check     		
			if(check.Trim().Length == 0)		
			{            
				try
				{
					opconverse.Focus();
					// This code will look through the entire contents of the text box and change all the letters to the "normal" format
					tc.SelectionStart = 0;
					tc.SelectionLength = tc.Text.Length;
					tc.SelectionFont = normalFont;

					// This portion of the code will look through the text to find which words are misspelled
					int currWordPosition = 0;
					String[] currWords;

					currWords = tc.Text.Split();  // Will split each word by its respective spaces, contains array of all individual words
					{
						foreach (String currWord in currWords)
						{
							// Positions stay aligned because every separator is a single
							// character: "a  bc" splits into "a", "" and "bc", so the positions
							// are 0, 2 and 3.
							tc.SelectionStart = currWordPosition;    // Each run through will shift to the next word, see how the global variable breaks it down
							tc.SelectionLength = currWord.Length;

							// Trailing punctuation is excluded from the coloured range, so "word."
							// marks only "word". Word is still given the whole token, including
							// the punctuation.
							while (tc.SelectionLength > 0 && Char.IsPunctuation(tc.Text[currWordPosition + tc.SelectionLength - 1]))
								tc.SelectionLength--;
  
							ignoreUpper = true;

							// `missing` fills every optional Word parameter; `ignoreUpper` is
							// reset to true before each call.
							if (msWord.CheckSpelling(currWord,ref missing, ref ignoreUpper,ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing) == false)
							{
								tc.SelectionFont = errorFont;  //Uses the error format underline, if incorrect
								tc.SelectionColor = Color.Red;
							}

							else
							{
								tc.SelectionFont = normalFont; // This words uses normal format, if indead correct
								tc.SelectionColor= Color.Black;
							}  

							// The position advances by the word's length plus one separator. An
							// empty entry therefore moves forward by exactly one.
							currWordPosition=currWordPosition+currWord.Length + 1;
						}
					}
					tc.Focus();
				}
				catch(Exception)
				{
				}
	
			}
		}
		catch(Exception )
		{
		}
	}
	/// <summary>
	/// Rebuilds the edit context menu for box `mo` and shows it. Items past the baseline are
	/// trimmed, the submenus are cleared and regenerated by `makediffmenu`, and spelling
	/// suggestions are added for the word under the mouse or the caret.
	/// </summary>
	private void rightmenu(ref RichTextBox mo)
	{
		try
		{
			// Removes at the same index `tempmin - countstart0` times. For example, with 14 items
			// and a baseline of 11, three removals leave 11. The same baseline is also applied to
			// `additional`.
			for(int tempmin =additional.MenuItems.Count ,k = countstart0 ; k < tempmin ;k++)
			{								
				additional.MenuItems.RemoveAt(countstart0);				
			}	
			
			for(int tempmin =richeditmenu.MenuItems.Count ,k = countstart0 ; k < tempmin;k++)
			{				
				richeditmenu. MenuItems.RemoveAt(countstart0);				
			}						
			this.htmltext.MenuItems.Clear();
			this.htmlimage.MenuItems.Clear();
			this.pushpagemenu.MenuItems.Clear();
			this.menu_pushhtml.MenuItems.Clear();
			this.frequent.MenuItems.Clear();
			makediffmenu();
			
			// An empty box shows the menu at the caret point `p2` without suggestions, even after
			// a mouse click.
			if(mo.Text=="")
			{				
				richeditmenu.Show(mo,this.p2);
			}
			else
			{
				
				// `rightclick` 1 means the menu key, which uses the caret position `p2`; 0 means
				// the mouse, which uses the click position `p1`.
				int index ;
				// some probs with right key
				if(this.rightclick == 1)
					index = mo.GetCharIndexFromPosition(p2);
				else
					index = mo.GetCharIndexFromPosition(p1);
				
				// wordselection gets the same text so that the same index and length select the same
				// word in both boxes.
				wordselection.Text=mo.Text;

				int length = 1;
				// If the character at the index is whitespace, nothing is selected and no menu is
				// shown.
				if(!Char.IsWhiteSpace(mo.Text[index]))
				{
					// Expands left until whitespace only, so leading punctuation such as "(" stays
					// part of the word.
					while(index > 0 && !Char.IsWhiteSpace(mo.Text[index-1]))
					{
						index --;
						length++;
					}    
				


					// Expands right until whitespace or punctuation, except that an apostrophe is
					// kept. For "don't stop." clicked at index 2, the selection grows to index 0
					// with length 5, giving "don't".
					while(index + length < mo.Text.Length &&    (!Char.IsWhiteSpace(mo.Text[index + length]) 
					&& (!Char.IsPunctuation(mo.Text[index + length]) || mo.Text[index + length] == Char.Parse("'"))))
					{
						length ++;
					}
					

					mo.SelectionStart = index;
					mo.SelectionLength = length;
					wordselection.SelectionStart = index;
					wordselection.SelectionLength = length;

					ignoreUpper = true;

					// Each suggestion becomes a menu item handled by `menuHandler`.
					foreach (SpellingSuggestion SSuggest in msWord.GetSpellingSuggestions(mo.SelectedText, ref missing, ref ignoreUpper, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing))
					{
						richeditmenu.MenuItems.Add(SSuggest.Name, new EventHandler(menuHandler));
					}
					 
					// The comparison is with `countstart`, not `countstart0`. "No suggestions." is
					// added when no suggestion item raised the count above it.
					if(richeditmenu.MenuItems.Count == countstart)	
					{
						richeditmenu.MenuItems.Add("No suggestions.");						
					}
					if(this.rightclick == 1)
						richeditmenu.Show(mo,this.p2);
					else
						richeditmenu.Show(mo,this.p1);
				}		
			}
		}	
		catch(Exception )
		{
		}	
	}
	/// <summary>
	/// Recursively mirrors a folder into nested menu items. A path that is itself a file is added
	/// as a single item. Any exception while listing a folder ends that level quietly.
	/// </summary>
	private void BuildDirectoryTree(string dir, TagMenuItem tnParent)
	{

		try
		{
			FileInfo fi;
			// A file path is added here, and `DirectoryInfo` on it then fails, so only that one
			// item is produced.
			if ( File.Exists(dir) ) 
			{
				fi=new FileInfo( dir );
				AddFileNode(fi,tnParent);
			}

			DirectoryInfo di = new DirectoryInfo(dir);
			DirectoryInfo[] directories;
			directories = di.GetDirectories();
			TagMenuItem NewTreeNode;
			// Entries are added in the order `GetFileSystemInfos` returns them. Folders become
			// submenus filled by recursion.
			foreach(FileSystemInfo fs in di.GetFileSystemInfos())
			{
				if(fs.GetType() == typeof(FileInfo))
				{										
					fi = (FileInfo)fs;
					AddFileNode(fi,tnParent);
				}
				else
				{
					string subdir = fs.FullName;

					// The new folder item becomes the parent for everything inside that folder.
					NewTreeNode =AddDirNode(subdir,tnParent);
					BuildDirectoryTree(subdir,NewTreeNode);
				}
			}
		
		}

		catch(Exception )
		{
		}
	}

	private void button4_Click_1(object sender, System.EventArgs e)
	{
		
	}

	private void converse_Enter(object sender, System.EventArgs e)
	{
		
	}

	private void toolBar1_MouseHover(object sender, System.EventArgs e)
	{
	
	}

	private void mnu_addnotes_Click(object sender, System.EventArgs e)
	{
		try
		{			
			ListViewItem[] selectedItems = new ListViewItem[visitors.SelectedItems.Count];
			visitors.SelectedItems.CopyTo(selectedItems, 0);
			// A note is only for the visitor selected now, not for one selected before.
			n_sessid = null;
			if ( selectedItems.Length!=0 ) 
			{ 
				int selectedIndex=selectedItems[0].Index;
				// The visitor row's `Tag` holds the session id that the note is attached to.
				n_sessid = (string) visitors.Items[selectedIndex].Tag;
	
			}
			if(n_sessid == null)
			{
				System.Windows.Forms.MessageBox.Show(strings.selectuserfirst);
				return;
			}
			else
			{
				n_siteid = constants.siteid;
				n_pswd = constants.password;
				// The note receives the session, site id and password; the site id and password
				// are copied into fields from `constants` first.
				note  nt = new note(n_sessid,n_siteid,n_pswd);
				nt.Show();
			}
		}
		catch (Exception)
		{
		}

	}


	/// <summary>
	/// Same focus-based undo as `menuItem33_Click`.
	/// </summary>
	private void menuItem39_Click(object sender, System.EventArgs e)
	{
		try
		{			
			if (opmessage.Focused)
			{
				opmessage.Undo();
				return;
			}
			message.Undo();
		}
		catch (Exception)
		{
		}
	}

	private void menuItem41_Click(object sender, System.EventArgs e)
	{
		try
		{			
			if (opmessage.Focused)
			{
				opmessage.Cut();
				return;
			}
			message.Cut();
		}
		catch (Exception)
		{
		}
	}

	private void menuItem42_Click(object sender, System.EventArgs e)
	{
		try
		{			
			if (opmessage.Focused)
			{
				opmessage.Copy();
				return;
			}
			message.Copy();
		}
		catch (Exception)
		{
		}

	}

	private void menuItem43_Click(object sender, System.EventArgs e)
	{
		try
		{			
			if (opmessage.Focused)
			{
				opmessage.Paste();
				return;
			}
			message.Paste();
		}
		catch (Exception)
		{
		}
	}

	private void menuItem45_Click(object sender, System.EventArgs e)
	{
		try
		{			
			if (opmessage.Focused)
			{
				opmessage.SelectAll();
				return;
			}
			message.SelectAll();
		}
		catch (Exception)
		{
		}
	}

	private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		
	}

	private void menuItem40_Click(object sender, System.EventArgs e)
	{
	
	}

	/// <summary>
	/// Same behaviour as `menuItem39_Click`. The `_1` handlers below likewise match their
	/// counterparts above.
	/// </summary>
	private void menuItem39_Click_1(object sender, System.EventArgs e)
	{
		try
		{			
			if (opmessage.Focused)
			{
				opmessage.Undo();
				return;
			}
			message.Undo();
		}
		catch (Exception)
		{
		}
	}

	private void menuItem41_Click_1(object sender, System.EventArgs e)
	{
		try
		{			
			if (opmessage.Focused)
			{
				opmessage.Cut();
				return;
			}
			message.Cut();
		}
		catch (Exception)
		{
		}
	}

	private void menuItem42_Click_1(object sender, System.EventArgs e)
	{
		try
		{			
			if (opmessage.Focused)
			{
				opmessage.Copy();
				return;
			}
			message.Copy();
		}
		catch (Exception)
		{
		}
	}

	private void menuItem43_Click_1(object sender, System.EventArgs e)
	{
		try
		{			
			if (opmessage.Focused)
			{
				opmessage.Paste();
				return;
			}
			message.Paste(); 
		}
		catch (Exception)
		{
		}
	}

	private void menuItem45_Click_1(object sender, System.EventArgs e)
	{
		try
		{			
			if (opmessage.Focused)
			{
				opmessage.SelectAll();
				return;
			}
			message.SelectAll();
		}
		catch (Exception)
		{
		}
	}

	private void tabControl1_MouseLeave(object sender, System.EventArgs e)
	{
		
	}

	private void button1_Click_2(object sender, System.EventArgs e)
	{
		try
		{
			imageListPopup.ItemClick += new CustomUIControls.ImageListPopupEventHandler(this.messageemote_clicked);
			imageListPopup.VisibleChanged+=new EventHandler(imageListPopup_VisibleChanged);
			imageListPopup.Show(this.Left + 20,this.Bottom -211-82);
		}
		catch (Exception)
		{
		}
	}

	private void button2_Click_1(object sender, System.EventArgs e)
	{
		try
		{					
			imageListPopup.ItemClick += new CustomUIControls.ImageListPopupEventHandler(this.opmessageemote_clicked);
			imageListPopup.VisibleChanged+=new EventHandler(op_imageListPopup_VisibleChanged);
			imageListPopup.Show(this.Right - imageListPopup.Width - 20,this.Bottom - imageListPopup.Height - 70);
		}
		catch (Exception)
		{
		}
	}

	private void message_TextChanged_2(object sender, System.EventArgs e)
	{

		try
		{
			// `message` is passed by `ref`, so the spell check works on the form's field directly.
			textchangedmethod(ref message);
		}
		catch(Exception)
		{
		}
	}

	private void message_MouseDown_2(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		try
		{			
			// A right mouse press stores the click point in `p1` and marks the source as mouse
			// (`rightclick` 0), so `rightmenu` finds the word under the pointer.
			if(e.Button ==  System.Windows.Forms.MouseButtons.Right )
			{
				System.Drawing.Point  _p1 = new System.Drawing.Point(e.X,e.Y);

				p1.X = _p1.X;
				p1.Y =  _p1.Y ;
				rightclick = 0 ;
				rightmenu(ref message); 
			}
		}
		catch(Exception)
		{
		}
	}

	private void message_KeyUp_1(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		try
		{			
			if( e.KeyCode == Keys.Enter)
			{				
				if(e.Shift)
				{					
					e.Handled = false;					
				}
				else 
				{
					// Enter without Shift sends the message. A box holding only whitespace, such
					// as the newline Enter just inserted, is emptied instead of sent.
					if(message.Text.Trim().Length<1)
					{
						e.Handled = false;
						this.message.Text="";
						return;
					}
					send_button_Click(sender,e);
					e.Handled=true;					
				}					
			}
			else
			{
				// Length exactly 2 means the typing notice fires once as the text passes two
				// characters, not on every key.
				if(message.Text.Length == 2)
				{
				
					try
					{						
						if(constants.selecteduser != null && constants.selecteduserchatting == true)
						{
							constants.selecteduser.typingnotify();		           
						}
					}
					catch(Exception)
					{
					}
				}
				// An emptied box tells the visitor that typing has stopped, but only while a chat
				// with the selected visitor is active.
				if(message.Text.Length == 0)
				{
					try
					{						
						if(constants.selecteduser != null && constants.selecteduserchatting == true)
						{
							constants.selecteduser.typingendnotify();		
						}		
					}
					catch(Exception)
					{
					}
				}
			}	
		}
		catch(Exception)
		{
		}
	}

	private void message_KeyDown_2(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		try
		{			
			// The caret position is stored in `p2` on every key press, so the menu key can place
			// the menu at the caret.
			GetCaretPos(ref p2);
		
			// Key value 93 is `Keys.Apps`, the context-menu key. `rightclick` 1 makes `rightmenu`
			// use `p2`.
			if( e.KeyValue == 93)
			{				
				rightclick = 1;				
				rightmenu(ref this.message);
			}
		}	
		catch(Exception )
		{
		}
	}
	private void opmessage_KeyDown_3(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		try
		{			
			GetCaretPos(ref p2);
			
			if( e.KeyValue == 93)
			{
				rightclick = 1;				
				rightmenu(ref this.opmessage);
			}
		}	
		catch(Exception )
		{
		}
	}

	private void opmessage_KeyUp_2(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		try
		{			
			if( e.KeyCode == Keys.Enter)
			{				
				if(e.Shift)
				{					
					e.Handled = false;					
				}
				else 
				{
					if(opmessage.Text.Trim().Length<1)
					{
						e.Handled = false;
						this.opmessage.Text="";
						return;
					}
					// The operator box sends through `Send_click` under the same Enter and
					// Shift+Enter rules as the visitor box, but without typing notices.
					this.Send_click(sender,e);	
					e.Handled= true;
				}	
			}
		}
		catch(Exception)
		{ 
		}
	}

	private void opmessage_MouseDown_3(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		try
		{			
			// Same right-click handling as `message_MouseDown_2`, applied to the operator box.
			if(e.Button ==  System.Windows.Forms.MouseButtons.Right )
			{
				System.Drawing.Point  _p1 = new System.Drawing.Point(e.X,e.Y);
				
				p1.X = _p1.X;
				p1.Y =  _p1.Y ;
				rightclick = 0 ;
				rightmenu(ref opmessage); 
				
			}
		}
		catch(Exception)
		{
		}
	}

}
