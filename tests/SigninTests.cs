using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The console's sign-in, chat connection, status, operator list, sign-out and update check,
// against the stand-in server (site 1001: Alice op1 "secret", Bob op2 "second"), with the main
// window running on its own UI thread. ProxyTcpClient is also tried through small in-test proxies.
[Collection("setup")]
public partial class SigninTests
{
	/// <summary>
	/// Shared by every test of the class, since a static field outlives the per-test instances;
	/// null until the first constructor starts the UI thread.
	/// </summary>
	static Form1 form;
	static string web = "http://www.localhost/includes/";

	public SigninTests(SetupFixture setup)
	{
		// StartServer is called on every construction, but the window is made only on the first.
		setup.StartServer();
		if (form != null)
			return;
		// Written before Form1 is created, so the window starts with saved passwords turned off.
		Registry.CurrentUser.CreateSubKey(constants.basekey).SetValue("savepassword", "no");
		ManualResetEvent ready = new ManualResetEvent(false);
		Thread ui = new Thread(delegate ()
		{
			form = new Form1();
			// The login dialog's refreshchecknet timer is stopped before the message loop starts.
			form.login.refreshchecknet.Enabled = false;
			// Set on the UI thread once form and its dialog exist, so the constructor never goes
			// on with form unset; Application.Run then holds this thread until the window closes.
			ready.Set();
			Application.Run(form);
		});
		// WinForms needs a single-threaded apartment; IsBackground lets the test process exit
		// while the message loop still runs.
		ui.SetApartmentState(ApartmentState.STA);
		ui.IsBackground = true;
		ui.Start();
		ready.WaitOne();
		// The update check after each sign-in is tried on its own below.
		constants.fullversion = Get(web + "version.php").Trim();
	}

	static string Get(string url)
	{
		// DownloadString throws a WebException on an HTTP error status, which fails the test at
		// that call.
		return new WebClient().DownloadString(url);
	}

	// A text of the console's (internal) strings class.
	static string S(string name)
	{
		// strings is looked up by name in Form1's assembly because it is internal; GetField with
		// no flags finds public fields, and GetValue(null) reads a static one.
		return (string) typeof(Form1).Assembly.GetType("strings").GetField(name).GetValue(null);
	}

	static object Field(string name)
	{
		// Reads an instance field of the shared form by name, public or private, from the test
		// thread; callers cast it to the control type they expect.
		return typeof(Form1).GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
	}

	static void OnUI(MethodInvoker m)
	{
		// Control.Invoke runs m on the UI thread and blocks until it returns, passing on any
		// exception it throws.
		form.Invoke(m);
	}

	static void Until(Func<bool> done, string what)
	{
		// Polls every 100 ms for at most 150 tries, about 15 seconds, then asserts done once more
		// so a condition met during the last sleep still passes.
		for (int i = 0; i < 150 && !done(); i++)
			Thread.Sleep(100);
		Assert.True(done(), what);
	}

	// Runs act on its own thread, waits for the message box it brings up, closes it and returns its text.
	static string Box(Action act)
	{
		// Closes any box left from an earlier step, so the text returned belongs to a box brought
		// up by act.
		Boxes();
		// act runs off the test thread because a message box blocks the thread that shows it until
		// it is closed.
		Thread t = new Thread(delegate () { act(); });
		t.IsBackground = true;
		t.Start();
		// Up to 200 checks 50 ms apart, about 10 seconds; null when no box appears in that time.
		for (int i = 0; i < 200; i++)
		{
			string text = Boxes();
			if (text != null)
			{
				// Waits up to 10 seconds for act to finish after its box is closed, then returns
				// even if it has not.
				t.Join(10000);
				return text;
			}
			Thread.Sleep(50);
		}
		return null;
	}

	// Closes the open message boxes; answers the text of the last one, or null.
	static string Boxes()
	{
		string text = null;
		// OpenForms is copied to an array first, since closing a form changes the collection while
		// it is walked.
		Form[] open = new Form[Application.OpenForms.Count];
		((System.Collections.ICollection) Application.OpenForms).CopyTo(open, 0);
		foreach (Form f in open)
		{
			// The box type is matched by its name and its text read from the private msgbox_text
			// field; Close runs on the box's own thread through Invoke.
			if (f.GetType().Name == "MessageBoxForm")
			{
				text = (string) f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
				f.Invoke(new MethodInvoker(f.Close));
			}
		}
		// With several boxes open, all are closed and the text of the last one found is returned.
		return text;
	}

	// Signs in with the dialog, online (the last status is set to online first).
	static void SignIn(string siteid, string password, bool save)
	{
		constants.laststatus = 0;
		OnUI(delegate
		{
			form.login.SiteID.Text = siteid;
			form.login.password.Text = password;
			form.login.savepassword.Checked = save;
			// ok_click is called directly with no sender, inside the same Invoke, so the fields
			// are set before it reads them.
			form.login.ok_click(null, EventArgs.Empty);
		});
		// The status sent after sign-in is on its way on its own thread.
		Thread.Sleep(1000);
	}

	// File > Logout (its "signed out" message is closed), which leaves the console offline.
	static void SignOut()
	{
		// Nothing to do when already signed out or never connected, which lets every test begin
		// with SignOut.
		if (constants.loggedout || constants.mainsock == null)
			return;
		MethodInfo m = typeof(Form1).GetMethod("logout_menu_click", BindingFlags.NonPublic | BindingFlags.Instance);
		// logout_menu_click is private and found by reflection; the call runs inside Box because
		// the success message blocks the UI call until Box closes it.
		Assert.Equal(S("logout_success"), Box(delegate { OnUI(delegate { m.Invoke(form, new object[] {null, EventArgs.Empty}); }); }));
		// Waits on both sides: the console's flag, and the list op2 reads no longer showing op1
		// with status 0.
		Until(delegate { return constants.loggedout && !Get(web + "getoperators.php?siteid=1001&password=second").Contains("op1\tAlice\t0"); }, "signed out");
		TornDown();
	}

	// logout_common may still be running on the connection's thread; its last step drops operator_thread.
	static void TornDown()
	{
		// Waiting here keeps a following SignIn from overlapping a sign-out still in progress.
		Until(delegate { return Field("operator_thread") == null; }, "sign-out finished");
	}

	// Alice as the server lists her to Bob: 0 online, 1 back, 2 away, 3 offline.
	static string AliceStatus()
	{
		// Each line of getoperators.php is tab-separated and its third field is the status, so
		// "op1\t<name>\t2" gives "2"; null when op1 is not listed.
		foreach (string l in Get(web + "getoperators.php?siteid=1001&password=second").Split('\n'))
			if (l.StartsWith("op1\t"))
				return l.Split('\t')[2].Trim();
		return null;
	}

	[Fact]
	public void Good_account_signs_in_lists_the_other_operators_and_signs_out()
	{
		SignOut();
		SignIn("1001", "secret", true);
		Assert.Equal("Authenticated", constants.connectstatus);
		Assert.Equal("Alice", constants.opname);
		Assert.NotNull(constants.mainsock);
		Assert.Equal(S("loggedin"), ((StatusBarPanel) Field("statusBarPanel1")).Text);
		// The status combo uses the server's numbering: index 0 online here, index 3 offline after
		// sign-out.
		Assert.Equal(0, ((ComboBox) Field("comboBox1")).SelectedIndex);
		Until(delegate { return AliceStatus() == "0"; }, "Alice online on the server");
		// The operator's own line is left out: only Bob, offline, in the panel and the transfer menu.
		Until(delegate { return form.oplist.Items.Count == 1; }, "operator list filled");
		Assert.Equal("Bob" + S("peer_offline"), form.oplist.Items[0].Text);
		// Transfer menu items read as name, hyphen, operator id.
		Assert.Equal("Bob-op2", ((MenuItem) Field("menuItem31")).MenuItems[0].Text);
		RegistryKey k = Registry.CurrentUser.OpenSubKey(constants.basekey);
		Assert.Equal("1001", k.GetValue("siteid"));
		Assert.Equal("secret", k.GetValue("password"));
		Assert.Equal("yes", k.GetValue("savepassword"));

		SignOut();
		// Sign-out reports offline (3) to the server, and the status bar and combo follow.
		Assert.Equal("3", AliceStatus());
		Assert.Equal(S("notloggedin"), ((StatusBarPanel) Field("statusBarPanel1")).Text);
		Assert.Equal(3, ((ComboBox) Field("comboBox1")).SelectedIndex);
	}

	[Fact]
	public void Wrong_password_or_empty_site_id_shows_its_message_and_stays_signed_out()
	{
		SignOut();
		// A site id of one space is refused before any connection, as is an empty password; a
		// wrong password comes back from the server as a text that also ends up in connectstatus.
		Assert.Equal(S("siteid_required"), Box(delegate { SignIn(" ", "secret", false); }));
		Assert.Equal(S("passrequired"), Box(delegate { SignIn("1001", "", false); }));
		Assert.Equal("wrong site id or password", Box(delegate { SignIn("1001", "nope", false); }));
		Assert.Equal("wrong site id or password", constants.connectstatus);
		Assert.True(constants.loggedout || constants.mainsock == null);
		Assert.Equal("3", AliceStatus());
	}

	[Fact]
	public void Saved_password_signs_in_by_itself_once_the_server_answers()
	{
		SignOut();
		RegistryKey k = Registry.CurrentUser.CreateSubKey(constants.basekey);
		k.SetValue("siteid", "1001");
		k.SetValue("password", "secret");
		k.SetValue("savepassword", "yes");
		constants.doconnect = true;
		constants.laststatus = 0;
		// A fresh dialog, as at start-up: its timer starts checknet, which calls timer_up.
		OnUI(delegate { form.login = new Login_Box(form); });
		// Signed in, and the status sent after sign-in has its answer (else sign-out cuts it off).
		Until(delegate { return AliceStatus() == "0" && !constants.loggedout && constants.status == "Status Successfully Updated"; }, "signed in without the dialog");
		Assert.False(form.login.Visible);
		SignOut();
	}

	[Fact]
	public void Status_changes_reach_the_server_and_forced_away_selects_away()
	{
		SignOut();
		SignIn("1001", "secret", false);
		Until(delegate { return AliceStatus() == "0"; }, "online");
		// Setting the combo's index is enough to send the status: index 1 shows on the server as 1
		// and renames the tray menu item.
		OnUI(delegate { ((ComboBox) Field("comboBox1")).SelectedIndex = 1; });
		Until(delegate { return AliceStatus() == "1"; }, "back in 15 on the server");
		Until(delegate { return ((MenuItem) Field("statusmenu")).Text == S("status_back"); }, "tray menu text");
		Assert.Equal("Status Successfully Updated", constants.status);

		// The admin page sets op1 away on the server's side; the console moves its combo to index
		// 2 with no input of its own.
		Get("http://localhost/admin/away?opid=op1");
		Until(delegate { return AliceStatus() == "2"; }, "away on the server");
		Until(delegate { return ((ComboBox) Field("comboBox1")).SelectedIndex == 2; }, "combo on away");
		Until(delegate { return ((MenuItem) Field("statusmenu")).Text == S("status_away"); }, "tray menu text");
		SignOut();
	}

	[Fact]
	public void Duplicate_login_signs_out_with_its_message()
	{
		SignOut();
		SignIn("1001", "secret", false);
		Until(delegate { return AliceStatus() == "0"; }, "online");
		// A duplicate login for op1 signs the console out with its message and leaves doconnect
		// false.
		Assert.Equal(S("duplicatelogin"), Box(delegate { Get("http://localhost/admin/duplicate?opid=op1"); }));
		Until(delegate { return constants.loggedout; }, "signed out");
		Assert.False(constants.doconnect);
		// TornDown rather than SignOut, because the console is already signed out.
		TornDown();
	}

	[Fact]
	public void Refused_sign_in_on_the_chat_connection_answers_false()
	{
		constants.siteid = "1001";
		constants.password = "nope";
		bool ok = true;
		// logintoserver takes no credentials, so constants.siteid and password are set just
		// before; the refusal shows in a box and the call answers false.
		Assert.Contains("wrong site id or password", Box(delegate { ok = connect.logintoserver(form.chserver); }));
		Assert.False(ok);
	}

	[Fact]
	public void Newer_version_is_fetched_into_basedir()
	{
		Php.update_checker u = new Php.update_checker();
		// The latest version must match version.php; fetch_update then downloads the setup file
		// into basedir and shows a box naming that version.
		string version = u.get_latest_version();
		Assert.Equal(Get(web + "version.php").Trim(), version);
		string file = Path.Combine(constants.basedir, constants.setupfilename);
		// The old file is deleted first, so the byte comparison proves that the download wrote it.
		File.Delete(file);
		Assert.Contains(version, Box(delegate { u.fetch_update(version); }));
		Assert.Equal(File.ReadAllBytes(Path.Combine(SetupRoot(), "stubs/server/www", constants.setupfilename)), File.ReadAllBytes(file));
	}

	static string SetupRoot()
	{
		string root = AppDomain.CurrentDomain.BaseDirectory;
		// Climbs from the folder of the test binaries until one holding stubs/server is found;
		// past the root GetDirectoryName answers null and Path.Combine throws.
		while (!Directory.Exists(Path.Combine(root, "stubs/server")))
			root = Path.GetDirectoryName(root.TrimEnd('/'));
		return root;
	}

	// ---- ProxyTcpClient through in-test proxies; each proxy then echoes one line in upper case ----

	static string Through(string kind, Action<NetworkStream, BinaryReader> handshake)
	{
		// Port 0 lets the system pick a free loopback port, read back from LocalEndpoint.
		TcpListener l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		Thread p = new Thread(delegate ()
		{
			try
			{
				// Serves one connection: runs the test's handshake, then reads one line and writes
				// it back upper-cased, so "hello" returns as "HELLO".
				using (TcpClient c = l.AcceptTcpClient())
				{
					NetworkStream s = c.GetStream();
					handshake(s, new BinaryReader(s));
					byte[] echo = Encoding.ASCII.GetBytes(new StreamReader(s).ReadLine().ToUpper() + "\n");
					s.Write(echo, 0, echo.Length);
				}
			}
			catch (Exception) {}
		});
		p.IsBackground = true;
		p.Start();
		string port = ((IPEndPoint) l.LocalEndpoint).Port.ToString();
		// "http" sets the HTTP proxy; any other kind is taken as the SOCKS type name, such as
		// "Socks5".
		if (kind == "http")
		{
			constants.proxySet = "true";
			constants.proxyHost = "127.0.0.1";
			constants.proxyPort = port;
		}
		else
		{
			constants.socksproxySet = "true";
			constants.socksProxyHost = "127.0.0.1";
			constants.socksProxyPort = port;
			constants.socktype = kind;
		}
		try
		{
			// The client asks for localhost:4711 but connects to the listener; the handshakes
			// check that this target is passed on.
			ProxyTcpClient c = new ProxyTcpClient("localhost", 4711);
			StreamWriter w = new StreamWriter(c.GetStream());
			w.Write("hello\n");
			w.Flush();
			string answer = new StreamReader(c.GetStream()).ReadLine();
			c.Close();
			return answer;
		}
		finally
		{
			// Proxy settings and SOCKS credentials are reset even when the connection throws, so
			// later tests connect directly.
			constants.proxySet = "false";
			constants.socksproxySet = "false";
			constants.socksuser = "";
			constants.sockspwd = "";
			// Stopping the listener ends a pending AcceptTcpClient with an exception that the
			// thread's catch absorbs.
			l.Stop();
		}
	}

	static void Send(NetworkStream s, params byte[] b)
	{
		s.Write(b, 0, b.Length);
	}

	[Fact]
	public void Proxy_http_connect()
	{
		string request = null;
		Assert.Equal("HELLO", Through("http", delegate (NetworkStream s, BinaryReader r)
		{
			request = "";
			// Reads byte by byte up to the blank line that ends the request headers, then answers
			// 200 to open the tunnel.
			while (!request.EndsWith("\r\n\r\n"))
				request += (char) r.ReadByte();
			Send(s, Encoding.ASCII.GetBytes("HTTP/1.0 200 Connection established\r\n\r\n"));
		}));
		// The request line must name the target host and port.
		Assert.StartsWith("CONNECT localhost:4711 HTTP/1.0\r\n", request);
	}

	[Fact]
	public void Proxy_socks5_with_user_and_password()
	{
		constants.socksuser = "u";
		constants.sockspwd = "pw";
		string seen = null;
		Assert.Equal("HELLO", Through("Socks5", delegate (NetworkStream s, BinaryReader r)
		{
			// Reads the two-byte greeting and then as many bytes as its second byte gives, and
			// replies 5, 2.
			byte[] hello = r.ReadBytes(2);
			r.ReadBytes(hello[1]);
			Send(s, 5, 2);
			// One more byte, then the user and the password, each read after its length byte; the
			// proxy answers 1, 0.
			r.ReadByte();
			string user = Encoding.ASCII.GetString(r.ReadBytes(r.ReadByte()));
			string pwd = Encoding.ASCII.GetString(r.ReadBytes(r.ReadByte()));
			Send(s, 1, 0);
			// Five header bytes whose last is the host name's length, then the name, then a
			// two-byte port, high byte first: 18 and 103 give 18 * 256 + 103 = 4711.
			byte[] head = r.ReadBytes(5);
			string host = Encoding.ASCII.GetString(r.ReadBytes(head[4]));
			byte[] port = r.ReadBytes(2);
			seen = user + ":" + pwd + "@" + host + ":" + (port[0] * 256 + port[1]);
			// The reply carries a four-byte host name and a port; "HELLO" is read correctly only
			// if the client skips all of it.
			Send(s, 5, 0, 0, 3, 4, (byte) 'h', (byte) 'o', (byte) 's', (byte) 't', 0, 80);
		}));
		Assert.Equal("u:pw@localhost:4711", seen);
	}

	[Fact]
	public void Proxy_socks4()
	{
		constants.socksuser = "u";
		string seen = null;
		Assert.Equal("HELLO", Through("Socks4", delegate (NetworkStream s, BinaryReader r)
		{
			// Eight fixed bytes (two header bytes, the port high byte first, four address bytes),
			// then the user id up to a zero byte.
			byte[] head = r.ReadBytes(8);
			string user = "";
			for (int b = r.ReadByte(); b != 0; b = r.ReadByte())
				user += (char) b;
			seen = head[0] + " " + head[1] + " " + (head[2] * 256 + head[3]) + " " + new IPAddress(new byte[] {head[4], head[5], head[6], head[7]}) + " " + user;
			Send(s, 0, 0x5A, 0, 0, 0, 0, 0, 0);
		}));
		Assert.Equal("4 1 4711 127.0.0.1 u", seen);
	}

	[Fact]
	public void Proxy_or_host_refusing_throws()
	{
		Assert.ThrowsAny<Exception>(delegate
		{
			Through("http", delegate (NetworkStream s, BinaryReader r)
			{
				// A 403 answer to CONNECT must make the ProxyTcpClient constructor throw.
				Send(s, Encoding.ASCII.GetBytes("HTTP/1.0 403 Forbidden\r\n\r\n"));
				s.Close();
			});
		});
		// A port is taken and freed at once so nothing listens on it; with the proxies reset, a
		// direct connection to it must throw.
		TcpListener l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int closed = ((IPEndPoint) l.LocalEndpoint).Port;
		l.Stop();
		Assert.ThrowsAny<Exception>(delegate { new ProxyTcpClient("localhost", closed); });
	}
}
