/*
 * Runs the main window of a desktop client that logs an operator in to a server, watches site
 * visitors, chats with them and lists other operators. Main sets the UI culture, checks for
 * another running instance, loads a skin and runs the form. Logging in starts background threads,
 * and logging out stops them. Selecting a visitor fills the info, history and session tabs.
 * Control positions and window state are saved to the current user's registry, and list view
 * settings go to files under constants.basedir. Most state is shared through static members of
 * constants and the user list, whose positions match rows in the visitors list.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Web;
using System.Diagnostics;

using Register;
using Microsoft.Win32;
using mshtml;
using SpecialServices;
using System.IO.IsolatedStorage;

using AxSHDocVw;




	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sets the UI culture from the saved "locale" registry value, or else from the thread's
		/// current culture, then creates a strings instance once that culture is in place.
		/// </summary>
		public static void initlocale()
		{
			try
			{
				RegistryKey mykey = Registry.CurrentUser.OpenSubKey(constants.basekey);
				string locale;
				try
				{
					// If the subkey is missing, mykey is null; if the value is absent, GetValue
					// returns null. Either way this line throws, and the fallback below is used.
					locale = mykey.GetValue("locale").ToString();
				}
				catch(Exception)
				{
					locale = Thread.CurrentThread.CurrentCulture.ToString();
				}
				// A name that CultureInfo does not accept throws, and the outer catch leaves the
				// UI culture unchanged.
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(locale);
				strings mystrings = new strings();
			}
			catch(Exception){}
		}
		/// <summary>
		/// Windows Forms and the ActiveX browser control need a single-threaded apartment on the UI
		/// thread.
		/// </summary>
		[STAThread]
		static void Main() 
		{      
			try
			{
				// The using block releases the instance guard when Main leaves. initlocale runs
				// before any strings text is shown.
				using (SingleProgramInstance single = new SingleProgramInstance("CustomTools" ))
				{
					initlocale();
					if(single.IsSingleInstance)
					{
						constants con = new constants();
						try
						{	
							// The skin file is loaded from the icons folder before the form is
							// built, so the form appears already skinned.
							SkinStart(constants.basedir+"\\icons\\skin.urf", 0x4, "YOUR_SKIN_LICENSE_KEY", 0x1, 0, 0);      

							// Run blocks until the form closes. NullReferenceException and
							// InvalidOperationException escaping it are swallowed, so Main just
							// returns; any other exception goes to the outer handler.
							Application.Run(new Form1());
						}
						catch(NullReferenceException)
						{
						}
						catch(InvalidOperationException)
						{
						}
					}
					else
					{
						// Answering Yes starts another full copy of the window. Answering No
						// brings the already running process forward, and this one ends.
						DialogResult result = MessageBox.Show(strings.goduplicate,constants.appname,MessageBoxButtons.YesNo);
						if(result == DialogResult.Yes)
						{
							constants con = new constants();
							SkinStart(constants.basedir+"\\icons\\skin.urf", 0x4, "YOUR_SKIN_LICENSE_KEY", 0x1, 0, 0);      
							Application.Run(new Form1());
						}
						else
						{
							single.RaiseOtherProcess();
						}
					}
				}
			}
			catch(Exception e)
			{
				// Any other failure shows an error box, logs the message, source and stack trace,
				// then exits with code 1.
				MessageBox.Show(strings.internalerror+"\n"+constants.appname+strings.closingdown+"\n"
					,constants.appname,MessageBoxButtons.OK,MessageBoxIcon.Error);
				log.writetolog(e.Message);
				log.writetolog(e.Source);
				log.writetolog(e.StackTrace);
				Environment.Exit(1);
			}
		}

		/// <summary>
		/// Hides the main window
		/// </summary>
		public virtual  void backgroundtimer_up(Object source, EventArgs e)
		{
			try
			{
				// Turning the timer off makes this hide happen once. The tray items are then
				// switched so that only restore is offered.
				backgroundtimer.Enabled = false;
				this.Visible = false;
				restore.Enabled = true;
				minimizetotray.Enabled = false;
			}
			catch(Exception){}
		}

		private void logout_menu_click(object sender, System.EventArgs e)
		{
			try
			{
				statusBarPanel1.Text = strings.signingout;
				logout lout = new logout();
				MessageBox.Show(strings.logout_success,constants.appname);
				// Clearing doconnect before logout_common makes the teardown show the
				// not-logged-in text instead of starting the reconnect check.
				constants.doconnect = false;
				logout_common();
				
			}
			catch(Exception){}
		}
		/// <summary>
		/// common all the settings done during logout
		/// </summary>
		public virtual void logout_common()
		{
			try
			{
				// The loggedout flag lets the full teardown run only once per session. Later calls
				// only reset the menus and status text.
				if(!constants.loggedout)
				{
					constants.loggedout = true;

					try
					{
						constants.ping=false;
						try
						{
							// The server logout and socket close sit in their own try, so a dead
							// connection does not stop the UI reset below.
							constants.c.logout();
							constants.mainsock.Close();
			
						}
						catch(Exception){}
						tray.Icon = new Icon(constants.icon_offline);
						login_menu.Enabled = true;
						logout_menu.Enabled = false;
						constants.connectstatus = "You are Presently Offline";
						constants.noofusers = 0;
						constants.totalusers = 0;
						constants.lasturl = "http://www."+constants.server+"/";
						constants.savedtext = "";
						constants.selecteduser = null;
						constants.status = "";
						// The change handler is removed before SelectedIndex is set to 3, so
						// moving the combo box to the offline entry does not run combobox_change.
						try{comboBox1.SelectedIndexChanged -= new System.EventHandler(this.combobox_change);}
						catch (Exception ex)
						{
							log.writetolog(ex.Message + ex.StackTrace);
						}
						comboBox1.Enabled = false;
						oplist.Clear();
						
						comboBox1.SelectedIndex = 3;
						login_menu.Enabled = true;
						logout_menu.Enabled = false;
						get_code.Enabled = false;
						getnextchat.BringToFront();
						tray.Text = "Logged Out";
						
						send_button.Enabled = false;
						Send.Enabled = false;
						statusBarPanel1.Text = strings.loggedout;
						ToggleContextmenu(false);
						this.Icon = new Icon(constants.icon_online);
						statusmenu.Text = strings.status_offline;
						menuItem30.MenuItems.Clear();
						menuItem31.MenuItems.Clear();
						clear_mshtmls();
						try
						{
							// These sleeps block the calling thread: 3 seconds always, plus 5 more
							// when a reconnect is wanted.
							Thread.Sleep(3000);
						}
						catch (Exception){}
						if(constants.doconnect)
						{
							Thread.Sleep(5000);
							//check if net is connected
							statusBarPanel1.Text = strings.waiting;
							// checknet runs on its own thread and loops until the network is
							// reachable, then calls login.timer_up.
							Thread CheckNet = new Thread(new ThreadStart(checknet));
							CheckNet.Name = "check internet";
							CheckNet.Start();
						}
						else
						{
							statusBarPanel1.Text = strings.notloggedin;
						}
						// operator_thread is the polling thread started in login_complete. If it
						// is already null, the NullReferenceException is logged by the handler
						// below.
						operator_thread.Suspend();
						operator_thread.Abort();
						operator_thread = null;
					}
					catch (Exception y)
					{
						log.writetolog(y.Message+y.StackTrace);
					}
				}
				else
				{
					login_menu.Enabled = true;
					logout_menu.Enabled = false;
					statusBarPanel1.Text = strings.notloggedin;
				}
			}
			catch(Exception){}
		}
		/// <summary>
		/// this function is continuouslly called to check if net is connected
		/// </summary>
		public virtual void checknet()
		{
			try
			{
				// Polls every 5 seconds. The loop ends only after calling login.timer_up. That
				// happens when the server answers on port 80, or when Windows reports no
				// connection but worklocal is set. While doconnect is false, it only logs and
				// keeps waiting.
				while(true)
				{
					if(constants.doconnect)
					{
						if (LibWrap.InternetGetConnectedState(0, 0)==false)  
						{
							Console.Out.WriteLine("Check Net in form1.cs Still not connected");
							if(constants.worklocal)
							{
								login.timer_up();
								break;	
							}
						}
						else
						{
							Console.Out.WriteLine("windows Says i am Connected in From.cs");
							try
							{
								// Windows can report a connection while the server is unreachable,
								// so a real TCP connect through ProxyTcpClient is tried. A failure
								// is logged as partial, and the loop retries.
								ProxyTcpClient mytest = new ProxyTcpClient(constants.server,80);	
								mytest.Close();
								Console.Out.WriteLine("And its Actually Connected From.cs");
								login.timer_up();
								break;	
							}
							catch(Exception){Console.Out.WriteLine("Partial Connected in Form.cs");}
						}
					}
					else
					{
						Console.Out.WriteLine("Checknet not required");
					}
					try
					{
						Thread.Sleep(5000);
					}
					catch(Exception){}
				}
			}
			catch(Exception){}
		}
		/// <summary>
		/// this function is called when login is ok
		/// </summary>
		
		public virtual void login_complete()
		{
			try
			{
				// Nothing happens unless connectstatus equals "Authenticated".
				if(constants.connectstatus.CompareTo("Authenticated") == 0 )
				{
					// If the server login fails, doconnect is cleared first, so logout_common does
					// not start a reconnect loop.
					bool ok = connect.logintoserver(chserver);
					if(!ok)
					{
						constants.doconnect = false;
						logout_common();
					}
					else
					{
						getnextchat.BringToFront();
						statusBarPanel1.Text = strings.loggedin;
						constants.loggedout = false;
						login_menu.Enabled = false;
						logout_menu.Enabled = true;
						get_code.Enabled = true;
						getnextchat.Enabled = true;
						tray.Icon = new Icon(constants.icon_online);
						tray.Text = "Logged In";
						
						send_button.Enabled = true;
						Send.Enabled = true;
						ToggleContextmenu(true);
						statusBarPanel1.Text = strings.loggedin;
						// The handler is attached again before SelectedIndex is set to 0, so this
						// selection and later ones run combobox_change.
						comboBox1.SelectedIndexChanged += new System.EventHandler(this.combobox_change);
						comboBox1.Enabled = true;
						comboBox1.SelectedIndex = 0;
						this.Icon = new Icon(constants.icon_online);

						visitors.Items.Clear();
						info.Items.Clear();
						history_list.Items.Clear();
						session.Items.Clear();
						converse.Text= "";
						// user is rebuilt empty. Row positions in visitors index into it, as
						// listView1_SelectedIndexChanged and transferchat rely on.
						user = new ArrayList();
						Thread getoperators = new Thread(new ThreadStart(getcontacts));
						getoperators.Name ="Get Operators";
						getoperators.Start();
						// The thread is kept so logout_common can stop it.
						this.operator_thread = getoperators;
						// The garbage collector starts only while garbage_thread is null.
						// checkforupdates also stores its thread in that field, so the field is
						// non-null after the first login either way.
						if(this.garbage_thread==null)
						{
							Thread garbage_collector = new Thread(new ThreadStart(garbagecollector));
							garbage_collector.Name = "Garbage Collector";
							garbage_collector.Start();
							this.garbage_thread = garbage_collector;
						}

						set_last_known_status();
						checkforupdates();
					}
				}
			}
			catch(Exception){}
		}

		public void set_last_known_status()
		{
			try
			{
				Thread.Sleep(2000);
				int last=0;
				// A laststatus of -1 means no status was chosen this session, so the registry
				// value is used, defaulting to 0. For example, a saved 2 sets SelectedIndex 2,
				// which runs combobox_change. A value that is not an int makes the cast throw, and
				// index 0 stays.
				if(constants.laststatus==-1)
				{
					last = (int)constants.mykey.GetValue("laststatus",0);
				}
				else
				{
					last = constants.laststatus;
				}
				comboBox1.SelectedIndex = last;

			}	
			catch(Exception){}

		}

		public void checkforupdates()
		{
			try
			{
				Thread checkupgrade = new Thread(new ThreadStart(this.updater));
				checkupgrade.Name = "Update Checker";
				checkupgrade.Start();
				this.garbage_thread = checkupgrade;

			}
			catch (Exception)
			{
			}

		}

		public virtual void updater()
		{
			try
			{
				
				Php.update_checker upd_checker = new Php.update_checker();
				string server_version=upd_checker.get_latest_version();
				// Any difference between the two version strings triggers fetch_update, whichever
				// one is higher.
				if (constants.fullversion.CompareTo(server_version) != 0)
					upd_checker.fetch_update(server_version);
			}
			catch (Exception){}
		}

		


		public void updatecontactsnow()
		{
			try
			{
				// opupdating stops fetches from overlapping. updateoperatorlist clears it.
				if(constants.opupdating)
				{
				}
				else
				{
					constants.opupdating = true;
					Thread getoperators = new Thread(new ThreadStart(getcontactsnow));
					getoperators.Name ="Get Operators";
					getoperators.Start();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// used to get operator's list to be run thread continuously
		/// </summary>

		public virtual void getcontactsnow()
		{

			try
			{
				// All the work happens in the getoperators constructor; the instance is not kept.
				new getoperators(constants.mainform);
			}
			catch (Exception)
			{
			}
		}

		public virtual void getcontacts()
		{
			while(true)
			{
				try
				{
					// The thread waits 180000 ms, three minutes, before each fetch. The first
					// refresh after login therefore comes three minutes later. The loop ends only
					// when logout_common aborts the thread.
					Thread.Sleep(180000);
				}
				catch (Exception)
				{
				}
				new getoperators(this);
			}
		}
		/// <summary>
		/// called when operators list has changed
		/// will update the operator display
		/// </summary>
		public virtual void updateoperatorlist()
		{
			try
			{
				// Rebuilds both operator submenus and oplist from constants.operators, keeping the
				// earlier selection by fullid.
				menuItem30.MenuItems.Clear();
				menuItem31.MenuItems.Clear();
				ListViewItem lvi;
				try
				{
					// The selection is read before Clear. With nothing selected, this throws and a
					// blank item with a null Tag is used, so the re-select test below throws and
					// is skipped.
					lvi = oplist.SelectedItems[0];
				}
				catch(Exception)
				{
					lvi = new ListViewItem();
				}
				oplist.Clear();
				MenuItem[] app = new MenuItem[constants.operators.Count];
				ListViewItem[] mylvi = new ListViewItem[constants.operators.Count];

				for (int i=0;i< constants.operators.Count;i++)
				{
					app[i] = new MenuItem();
					mylvi[i] = new ListViewItem();
					
					operator_peers temp = (operator_peers)constants.operators[i];
					// The text is "opname-fullid". transfer_click passes everything after the
					// first '-', so for "Ann-ann@x" the transfer target is "ann@x".
					app[i].Text = temp.opname + "-"+temp.fullid;
					string status="";
					// Status "0" has no suffix and goes into menuItem30 with list image 1. "1",
					// "2" and any other value get a suffix and go into menuItem31 with list image
					// 2.
					switch(temp.status)
					{
						case "0":
							status = "";
							menuImage1.SetMenuImage(app[i], "47");
							break;
						case "1":
							status = strings.peer_back;
							menuImage1.SetMenuImage(app[i], "46");
							break;
						case "2":
							status = strings.peer_away;
							menuImage1.SetMenuImage(app[i], "46");
							break;
						default:
							status = strings.peer_offline;
							menuImage1.SetMenuImage(app[i], "46");
							break;
					}
					mylvi[i].Text = temp.opname + status;
					mylvi[i].Tag = temp;
					app[i].Click += new System.EventHandler(this.transfer_click);

					if(temp.status.CompareTo("0") == 0)
					{
						menuItem30.MenuItems.Add(app[i]);
						mylvi[i].ImageIndex = 1;
					}
					else
					{
						menuItem31.MenuItems.Add(app[i]);
						mylvi[i].ImageIndex = 2;
					}
					oplist.Items.Add(mylvi[i]);

					try
					{
						if(((operator_peers)mylvi[i].Tag).fullid.CompareTo(((operator_peers)lvi.Tag).fullid) == 0)
						{
							mylvi[i].Selected=true;
						}
					} 
					catch (Exception){}
				}
			}
			catch(Exception){}
			// This sits outside the try, so the flag is cleared even if the rebuild throws.
			constants.opupdating = false;
		}

		public virtual void transferchat(string opname)
		{
			
			try
			{
				// Uses the first selected visitor row. Its index is also its position in user.
				ListViewItem[] p = new ListViewItem[visitors.SelectedItems.Count];
				visitors.SelectedItems.CopyTo(p, 0);
				if(p.Length > 0)
				{
					int t = p[0].Index;
					if(t <= user.Count)
					{
						info.Text = ((visitor)user[t]).navigation;
						constants.selecteduser = (visitor)user[t];
						DialogResult result = MessageBox.Show(strings.transfer_confirm+constants.selecteduser.ip+" 'to operator '" +opname+"' ?",constants.appname,MessageBoxButtons.YesNo,MessageBoxIcon.None);
						if(result == DialogResult.Yes)
						{
							try
							{
								// Only a visitor in a live chat is transferred. Otherwise nullchat
								// is called.
								if (constants.selecteduserchatting)
								{
									constants.selecteduser.transferChat(opname);
									// Sub-item 4 holds the chat state text, which
									// listView1_SelectedIndexChanged checks with is_chatting.
									visitors.Items[t].SubItems[4].Text = strings.chattransferredto+opname;
									visitors.Items[t].BackColor = visitors.BackColor;
		
									constants.selecteduser.showchat(this);
									tab.SelectedTab = page1;
									message.Text = "";
								}
								else
								{
									nullchat();  
								}
							}
							catch (Exception){}
						}
					}
				}
				else
				{
					MessageBox.Show(strings.finishchathowto,constants.appname );
				}
			}
			catch(Exception){}

		}
		/// <summary>
		/// transfers chat to another operator
		/// </summary>
		public virtual void transfer_click(Object source, System.EventArgs e)
		{
			try
			{
				MenuItem m = (MenuItem)source;
				string opname = m.Text.Substring(m.Text.IndexOf('-')+1);
				transferchat(opname);
			}
			catch(Exception){}
		}
		/// <summary>
		/// called when login is complete on manual login
		/// </summary>
		
		public virtual void manuallogincomplete()
		{
			try
			{
				login_complete();
			}
			catch(Exception){}
		}

		private void login_menu_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The login window's net-check timer is turned off before it is shown for a manual
				// login.
				login.refreshchecknet.Enabled = false;
				statusBarPanel1.Text = strings.howtologin;
				login.Show();
			}
			catch(Exception){}
		}

		private void send_button_Click(object sender, System.EventArgs e)
		{
			// Empty input is ignored.
			if(message.Text.Length == 0 || message.Lines == null)
				return;
			try
			{
				if (constants.selecteduserchatting)
				{
					// The text is trimmed and its newlines become <br>. For example, "hi\nthere"
					// from operator Bob is sent as " Bob : hi<br>there".
					constants.selecteduser.sendmessage(" " + constants.opname + " : "+message.Text.Trim().Replace("\n","<br>"));
					constants.selecteduser.appendchat(this);
					message.Text = "";
					message_focus();
				}
				else
				{
					nullchat();
				}
			}
			catch(Exception)
			{
				// Focus goes back to the message box even when sending fails.
				message_focus();
			}
		}
		public static bool checkinstance()
		{
			// Matches by process name. Fewer than two means no other copy, so false. For each
			// other copy, Yes returns false to allow a new instance, and No brings that copy
			// forward. true means every prompt was declined.
			Process[] ps = Process.GetProcessesByName("CustomTools");
			if(ps.Length < 2)
				return false;
			foreach(Process p in ps)
			{
				if(p.Id != Process.GetCurrentProcess().Id)
				{
					DialogResult result = MessageBox.Show(strings.goduplicate,constants.appname,MessageBoxButtons.YesNo);
					if(result == DialogResult.Yes)
						return false;
					else
						LibWrap.SetForegroundWindow(p.MainWindowHandle.ToInt32());
				}
			}
			return true;
		}

		protected override void WndProc(ref Message m)
		{

			try
			{
				// Close requests only hide the window, and base.WndProc is not called, so the form
				// stays alive. Quitting goes through exit_click.
				if (m.Msg == 0x10)//0x10 close
				{
					try
					{            
						winhide(this,null);
					}
					catch (Exception)
					{
					}
				}
				else
				{
					// Layout is saved before the session-end message is handled normally.
					if (m.Msg == 0x16)//0x16 end session
					{
						log.writetolog("saving Gui Settings");
						savecontrols(this);
					}

					base.WndProc (ref m);
				}
			}
			catch(Exception){}
		}
		/// <summary>
		/// when link in information is double-clicked then also hyperlinked click event needs to be fired
		/// </summary>
		public virtual void info_doubleclick(Object sender, System.EventArgs e)
		{
			try
			{
				ListViewItem[] p = new ListViewItem[info.SelectedItems.Count];
				info.SelectedItems.CopyTo(p, 0);
				// The first selected entry's text is opened as a URL. With no selection, p[0]
				// throws and the click is ignored.
				BrowserControl.displayURL(p[0].Text);
			}
			catch(Exception){}
		}
		/// <summary>
		/// restores the app from tray menu
		/// </summary>
		public virtual void restore_method(Object sender, System.EventArgs e)
		{
			try
			{
				Show();
				minimizetotray.Enabled = true;
				restore.Enabled = false;
				if(WindowState == FormWindowState.Minimized)
				{
					// A minimized window is restored through ShowWindow before being brought to
					// the front.
					LibWrap.ShowWindow((int) this.Handle, 9);
				}
				LibWrap.SetForegroundWindow((int) this.Handle);
			}
			catch(Exception){}
		}
		/// <summary>
		/// hides the app
		/// </summary>
		public virtual void winhide(Object sender, System.EventArgs e)
		{
			try
			{
				Hide();
				minimizetotray.Enabled = false;
				restore.Enabled = true;
			}
			catch(Exception){}
		}
		
		private void about_menu_click(object sender, System.EventArgs e)
		{
			try
			{
				About ab = new About();
				ab.ShowDialog();
			}
			catch(Exception){}
		}
		
		

		
		private void exit_click(object sender, System.EventArgs e)
		{

			try
			{
				tray.Visible = false;
				RegistryKey mykey;
				// Records "instance" as "no", deletes mailbox.htm, removes the skin, then saves
				// the layout and window state.
				mykey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(constants.basekey);
				mykey.SetValue("instance","no");
				try
				{
					File.Delete(constants.basedir+"\\mailbox.htm");
				}
				catch(Exception){}
				SkinRemove();
				savecontrols(this);
				savemainwindowstate();
			}
			catch(Exception){}
			try
			{
				// Exit runs even if the saving above failed.
				Environment.Exit(-1);
			}
			catch(Exception ex)
			{
				log.writetolog(ex.ToString());
			}
		}
		/// <summary>
		/// loads controls parameters
		/// </summary>
		public void loadcontrols(Control t)
		{

			// Walks the control tree recursively. Each named control reads x, y, height and width
			// from a subkey named after it. A missing key skips only that control; its children
			// are still visited. Controls with the same name share one key.
			for(int myi=0;myi< t.Controls.Count;myi++)
				try
				{
					if(t.Controls[myi].Name.CompareTo("") != 0)
					{
						try
						{
							RegistryKey mykey = Registry.CurrentUser.OpenSubKey(constants.basekey+constants.controlskeyname+@"\"+t.Controls[myi].Name);
							int X = (int) mykey.GetValue("x");
							int Y = (int) mykey.GetValue("y");
							int height = (int) mykey.GetValue("height");
							int width = (int) mykey.GetValue("width");
							t.Controls[myi].Location = new Point(X,Y);
							t.Controls[myi].Height = height;
							t.Controls[myi].Width = width;

						}
						catch(Exception){}
					}
					loadcontrols(t.Controls[myi]);
				}
				catch(Exception){}
		}
		/// <summary>
		/// saves controls parameters 
		/// </summary>
		public void savecontrols(Control t)
		{
			// Mirrors loadcontrols by writing the same four values per named control.
			for(int myi=0;myi< t.Controls.Count;myi++)
				try
				{
					if(t.Controls[myi].Name.CompareTo("") != 0)
					{
						RegistryKey mykey = Registry.CurrentUser.CreateSubKey(constants.basekey+constants.controlskeyname+@"\"+t.Controls[myi].Name);
						mykey.SetValue("x",t.Controls[myi].Location.X);
						mykey.SetValue("y",t.Controls[myi].Location.Y);
						mykey.SetValue("height",t.Controls[myi].Height);
						mykey.SetValue("width",t.Controls[myi].Width);
					}
					savecontrols(t.Controls[myi]);

				}
				catch(Exception){}


			// The checkbox block runs on every recursive call, and each run writes the same two
			// values.
			try
			{
				if(this.toolbar.Checked)
				{
					RegistryKey mykey = Registry.CurrentUser.CreateSubKey(constants.basekey+constants.controlskeyname+@"\checkboxes");
					// The flags are stored as the strings "true" and "false".
					mykey.SetValue("view_toolbar","true");
				}
				else
				{
					RegistryKey mykey = Registry.CurrentUser.CreateSubKey(constants.basekey+constants.controlskeyname+@"\checkboxes");
					mykey.SetValue("view_toolbar","false");
				}
			}
			catch(Exception){}

			try
			{
				if(this.opchat.Checked)
				{
					RegistryKey mykey = Registry.CurrentUser.CreateSubKey(constants.basekey+constants.controlskeyname+@"\checkboxes");
					mykey.SetValue("view_opchat","true");
				}
				else
				{
					RegistryKey mykey = Registry.CurrentUser.CreateSubKey(constants.basekey+constants.controlskeyname+@"\checkboxes");
					mykey.SetValue("view_opchat","false");
				}
			}
			catch(Exception){}
		}
		/// <summary>
		/// loads windowstate of the app that it just before closing
		/// </summary>
		public void loadwindowstate()
		{
			try
			{
				RegistryKey mykey = Registry.CurrentUser.OpenSubKey(constants.basekey+constants.controlskeyname+@"\windowstate");
				// A missing or unknown windowstate leaves the state as it is. A missing key makes
				// mykey null, which skips the size and column restore as well.
				string savedWindowState = (string)mykey.GetValue("windowstate");
				switch (savedWindowState)
				{
					case "Maximized":
						this.WindowState = FormWindowState.Maximized;
						break;
					case "Minimized":
						this.WindowState = FormWindowState.Minimized;
						break;
					case "Normal":
						this.WindowState = FormWindowState.Normal;
						break;
				}

				// The height and width are read back as the ints savemainwindowstate wrote.
				this.Height = (int) mykey.GetValue("height");
				this.Width = (int) mykey.GetValue("width");
				RestoreColumnData(visitors);
				RestoreColumnData(session);
				RestoreColumnData(info);
				RestoreColumnData(history_list);
			}
			catch(Exception){}
		}
		/// <summary>
		/// saves windowstate of the app
		/// </summary>
		public void savemainwindowstate()
		{
			try
			{
				RegistryKey mykey = Registry.CurrentUser.CreateSubKey(constants.basekey+constants.controlskeyname+@"\windowstate");

				// SetValue stores the enum as its name, such as "Maximized", which matches the
				// cases in loadwindowstate.
				mykey.SetValue("windowstate", this.WindowState);
				mykey.SetValue("height", this.Height);
				mykey.SetValue("width", this.Width);
				mykey.SetValue("x", this.Location.X);
				mykey.SetValue("y", this.Location.Y);
				savelistview(visitors);
				savelistview(session);
				savelistview(info);
				savelistview(history_list);
			}
			catch (Exception)
			{
			}

		}


		private void savelistview(ListView source)
		{
			try
			{
				SaveListView.ListViewSettings info = new SaveListView.ListViewSettings(source);

				try
				{
					// The list view settings are binary-serialized to <basedir>\<list
					// name>.config. Each save replaces the file.
					IFormatter formatter = new BinaryFormatter();
					Stream stream = new FileStream(constants.basedir+@"\"+source.Name+@".config",
						FileMode.Create, FileAccess.Write, FileShare.None);
					formatter.Serialize(stream, info);
					stream.Close();
				}
				catch 
				{
				}
			}
			catch (Exception){}
		}

		private void resize_handler(object sender, System.EventArgs e)
		{
			try
			{
				// Sizes follow the form. For a 800×600 form: tab is 780 wide, the send button is
				// 133 wide at y 510, panel2 is 500 high and panel1 is 400 high.
				tab.Width = this.Width - 20;
				send_button.Width = this.Width / 6;
				send_button.Location = new Point(0,this.Height-90);
				statusBar1.Width = this.Width;
				statusBarPanel1.Width = this.Width;
				panel2.Width = this.Width;
				panel2.Height = this.Height - 100;
				panel1.Height = panel2.Height - 100;
			}
			catch(Exception){}
		}

		private void label1_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// welcome message
		/// </summary>
		public virtual void welcome_click(Object source, System.EventArgs e)
		{
			try
			{
				welcomemessage wec = new welcomemessage();
				wec.ShowDialog();
			}
			catch(Exception){}
		}
		/// <summary>
		/// reject message
		/// </summary>
		public virtual void reject_click(Object source, System.EventArgs e)
		{
			try
			{
				rejectmessage rej = new rejectmessage();
				rej.ShowDialog();
			}
			catch(Exception){}
		}
		/// <summary>
		/// proxy
		/// </summary>
		public virtual void proxy_click(Object source, System.EventArgs e)
		{
			try
			{
				proxy prox = new proxy();
				prox.ShowDialog();
			}
			catch(Exception){}
		}
		/// <summary>
		/// timeouts
		/// </summary>
		public virtual void time_click(Object source, System.EventArgs e)
		{
			try
			{
				timeouts tt = new timeouts();
				tt.ShowDialog();
			}
			catch(Exception){}
		}
		/// <summary>
		/// sound settings
		/// </summary>
		public virtual void sound_click(Object source, System.EventArgs e)
		{
			try
			{
				soundfiles som = new soundfiles();
				som.ShowDialog();
			}
			catch(Exception){}
		}
		/// <summary>
		/// windows startup
		/// </summary>
		public virtual void startup_click(Object source, System.EventArgs e)
		{
			try
			{
				
				startup start = new startup();
				start.ShowDialog();
			}
			catch(Exception){}
		}
		/// <summary>
		/// operator name and message
		/// </summary>
		public virtual void operatorname_click(Object source, System.EventArgs e)
		{
			try
			{
				operatorname prop = new operatorname();
				prop.ShowDialog();
			}
			catch(Exception){}
		}
		
		

		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Selecting a visitor fills the info, history and session tabs and then picks the
				// chat or session view.
				ListViewItem[] p = new ListViewItem[visitors.SelectedItems.Count];
				visitors.SelectedItems.CopyTo(p, 0);
				if(p.Length > 0)
				{
					int t = p[0].Index;
					if(t <= user.Count)
					{
						try
						{
							info.Text = ((visitor)user[t]).navigation;
						}
						catch(Exception){}
						updatehistorytab(p[0], t);
						// navigation and navigationtime are parallel line lists. The nth page line
						// is paired with the nth time line.
						StringReader str = new StringReader(((visitor)user[t]).navigation);
						StringReader str2 = new StringReader(((visitor)user[t]).navigationtime);
						info.Items.Clear();
						try
						{
							updatesessiontab(p[0], t);
						}
						catch(Exception){}

						string line;
						while((line = str.ReadLine()) != null)
						{
							ListViewItem item = new ListViewItem(line);
							item.ImageIndex = 1;
							info.Items.Add(item);
							item.SubItems.Add(str2.ReadLine());
						}
						// Sub-item 4 holds the chat state. A chatting visitor opens the chat tab
						// and enables sending. Any other visitor shows the session tab, with the
						// past conversation loaded into the browser.
						if(constants.is_chatting(p[0].SubItems[4].Text))
						{
							tab.SelectedTab = page1;
							visitors.Items[t].SubItems[4].Text = strings.chat3;
							constants.selecteduser = (visitor)user[t];

							constants.selecteduser.showchat(this);
							constants.selecteduserchatting = true;
						}
						else
						{
							tab.SelectedTab = sessiontab;
							constants.selecteduser = (visitor)user[t];
							//disable sendbutton for the visitor who is not chatting
							constants.selecteduserchatting = false;
							fillWeb(constants.selecteduser.conversation);
							
						}
						visitors.Focus();
						constants.selecteduser = (visitor)user[t];

						arrange_colors();
					}
				}
			}
			catch(Exception){}
		}
		/// <summary>
		/// updates history tab
		/// </summary>
		public virtual void updatehistorytab(ListViewItem j, int t)
		{
			try
			{
				history_list.Items.Clear();
				
				visitor myvis = (visitor)user[t];
				// The visitor's raw history is parsed into history entries, each added as a page
				// with its time.
				ArrayList mye = history_Parser.startparsing(myvis.myhistory);
				for (int x=0;x <mye.Count;x++)
				{
					history myhist = (history)mye[x];
					ListViewItem myitem = new ListViewItem(myhist.page);
					myitem.ImageIndex = 1;
					myitem.SubItems.Add(myhist.time);
					history_list.Items.Add(myitem);
				}
				mye = null;
			}
			catch(Exception){}
		}
		/// <summary>
		/// updates session tab
		/// </summary>
		public virtual void updatesessiontab(ListViewItem j, int t)
		{
			try
			{
				session.Items.Clear();
				// Six fixed rows come first, each with its own image index. Any extra pairs from
				// getextras follow with image 7.
				ListViewItem myitem = new ListViewItem("IP Address");
				myitem.SubItems.Add(((visitor)user[t]).ip.ToString());
				myitem.ImageIndex = 0;
				session.Items.Add(myitem);
				myitem = new ListViewItem("Current Page");
				myitem.SubItems.Add(j.SubItems[1].Text);
				myitem.ImageIndex = 1;
				session.Items.Add(myitem);
				myitem = new ListViewItem("Time current page Entered ");
				myitem.SubItems.Add(j.SubItems[2].Text);
				myitem.ImageIndex = 2;
				session.Items.Add(myitem);
				myitem = new ListViewItem("Total Pages ");
				myitem.SubItems.Add(((visitor)user[t]).totalpages.ToString());
				myitem.ImageIndex = 3;
				session.Items.Add(myitem);
				myitem = new ListViewItem("Referrer");
				myitem.SubItems.Add(((visitor)user[t]).refer.ToString());
				myitem.ImageIndex = 5;
				session.Items.Add(myitem);
				myitem = new ListViewItem("Browser");
				myitem.ImageIndex = 6;
				myitem.SubItems.Add(((visitor)user[t]).browser.ToString());
				session.Items.Add(myitem);
			
				string extras = ((visitor)user[t]).extra;
				ArrayList myarr = getextras(extras);
				for (int x=0;x<myarr.Count;x++)
				{
					string[] app = (string[])myarr[x];
					myitem = new ListViewItem(app[0]);
					myitem.ImageIndex = 7;
					myitem.SubItems.Add(app[1]);
					session.Items.Add(myitem);
				}

			}
			catch(Exception){}
		}
		/// <summary>
		/// creates extra informations in session tab
		/// </summary>
		/// <returns></returns>
		public virtual ArrayList getextras(string extras)
		{
			// Splits extras on commas and skips empty parts. Each part is URL-decoded, then split
			// on '='. For example, "plan%3Dgold,,city=Paris" gives [plan, gold] and [city, Paris].
			// A part with no '=' throws at pair[1] and is logged and skipped. Text after a second
			// '=' is dropped. A null extras throws here, and updatesessiontab catches it.
			ArrayList ret = new ArrayList();
			string[] mine = extras.Split(',');
			for(int i=0;i<mine.Length;i++)
			{
				if(mine[i].Length > 0)
				{
					try
					{
						String[] pair = HttpUtility.UrlDecode(mine[i]).Split('=');
						string[] x = new string[2];
						x[0] = pair[0];
						x[1] = pair[1];
						ret.Add(x);
					}
					catch(Exception d)
					{
						log.writetolog(d.StackTrace+mine[i]);
					}
				}
			}
			return ret;
		}

		public virtual void faq_click(Object source, System.EventArgs e)
		{
		}

		public virtual void tutorial_click(Object source, System.EventArgs e)
		{

		}

	
		
		private void tray_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
     
		}
	}

