/*
 * Runs the console's visitor and chat classes against the local web and chat server, which the
 * setup fixture starts. The constructor sets the static constants (site, password, operator),
 * which every class tested here reads, so the tests share that state. Arrive registers a visitor
 * on the visitor side and returns the console's record of it; the tests then act through the
 * console classes and read the outcome back with Web, polling with Waits where delivery happens
 * later. SignIn provides the chat socket, Desk provides a bare Form1 holding visitors, and Answer
 * clicks message boxes that appear on other threads.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CustomTools;
using Xunit;

// The console's visitor and chat jobs against the stand-in server (stubs/server, site 1001, operator
// Bob): visitors are driven from its visitor side (http://localhost/visitor/...), results read there
// or from admin/state.
[Collection("setup")]
public class ChatsTests
{
	public ChatsTests(SetupFixture setup)
	{
		setup.StartServer();
		new constants();
		constants.siteid = "1001";
		constants.password = "second";
		constants.opname = "Bob";
	}

	static string Web(string path)
	{
		// A new WebClient is used for every call. DownloadString throws on an error status, which
		// fails the test.
		return new WebClient().DownloadString("http://localhost/" + path);
	}

	// A visitor of site 1001 arrives; the console's record of it.
	static visitor Arrive(string ip)
	{
		visitor v = new visitor();
		// A fresh session id keeps each test's visitor messages apart. A distinct ip per test lets
		// the block test tell visitors apart by address.
		v.sessid = Guid.NewGuid().ToString("N");
		v.ip = ip;
		// Trim allows for a line ending after the server's reply.
		Assert.Equal("ok", Web("visitor/arrive?site=1001&page=/index.html&sessid=" + v.sessid + "&ip=" + ip).Trim());
		return v;
	}

	static bool Waits(Func<bool> done)
	{
		// Polls up to 100 times with 100 ms between checks, about ten seconds, then checks once
		// more so the result is the latest state. done can therefore run twice in a row and must
		// not change anything.
		for (int i = 0; i < 100 && !done(); i++)
			Thread.Sleep(100);
		return done();
	}

	// Bob's chat connection, signed in with the frames of PROTOCOL.md, as constants.mainsock.
	static SSLProxyTcpClient SignIn()
	{
		SSLProxyTcpClient s = new SSLProxyTcpClient("localhost", constants.plainserverport);
		// The frame is one field per line, ending with the /endofmessage line.
		byte[] login = Encoding.UTF8.GetBytes("/login\n1001\nsecond\n0\n/endofmessage\n");
		s.GetStream().Write(login, 0, login.Length);
		// The socket is kept in constants.mainsock only after the server answers /loginok.
		// proactivemessage and chatinvitation reach the server through the connection this
		// provides.
		Assert.Equal("/loginok", connect.readline(s.GetStream()));
		constants.mainsock = s;
		return s;
	}

	// A Form1 with only its visitor list: enough for the classes that look visitors up in it.
	static Form1 Desk(params visitor[] users)
	{
		// No constructor runs, so no window, menus or tray icon are created. SuppressFinalize
		// stops the finalizer from running on the half-built form.
		Form1 f = (Form1)FormatterServices.GetUninitializedObject(typeof(Form1));
		GC.SuppressFinalize(f);
		f.user = new ArrayList(users);
		// noofusers is kept equal to the length of the list.
		constants.noofusers = users.Length;
		return f;
	}

	// Answers the message box with this title as the operator does, by its button.
	internal static void Answer(string title, string button)
	{
		title = title ?? "";
		// OpenForms is copied with ToArray before searching, because boxes on other threads can
		// open or close while the list is read. A box that never appears fails the test after
		// about ten seconds.
		Assert.True(Waits(() => Application.OpenForms.Cast<Form>().ToArray().Any(f => f.Text == title)), "no box " + title);
		Form box = Application.OpenForms.Cast<Form>().ToArray().First(f => f.Text == title);
		// Invoke runs the click on the thread that owns the box. The button is found by its text
		// among the box's direct children.
		box.Invoke(new MethodInvoker(() => ((Button)box.Controls.Cast<Control>().First(c => c.Text == button)).PerformClick()));
	}

	[Fact]
	public void History_is_read_from_page_time_entries()
	{
		// Entries are separated by '^', and page and time by '|'. Order is kept, and an empty
		// string gives an empty list.
		ArrayList h = history_Parser.startparsing("/index.html|2024-05-01 10:00:00^/prices.html|2024-05-01 10:02:30");
		Assert.Equal(2, h.Count);
		Assert.Equal("/prices.html", ((history)h[1]).page);
		Assert.Equal("2024-05-01 10:02:30", ((history)h[1]).time);
		Assert.Empty(history_Parser.startparsing(""));
	}

	[Fact]
	public void Invite_and_instachat_reach_the_visitor_and_a_failure_is_reported()
	{
		visitor v = Arrive("127.0.1.1");
		new invite("popup", "", "", v);
		Assert.Contains("invite popup Bob", Web("visitor/read?sessid=" + v.sessid));
		new invite("chat", "", "", v);
		Assert.Contains("invite chat Bob", Web("visitor/read?sessid=" + v.sessid));

		// The server does not know this session. The failure box is modal, so the invite runs on
		// its own thread while this thread answers the box; Join then checks that the invite
		// finished.
		v.sessid = "nobody";
		Thread t = new Thread(() => new invite("chat", "", "", v));
		t.Start();
		Answer(constants.appname, "OK");
		Assert.True(t.Join(5000));
	}

	[Fact]
	public void Block_by_ip_and_by_session_stop_the_visitor()
	{
		visitor a = Arrive("10.2.0.1"), b = Arrive("10.2.0.2");
		// The second argument picks the block: 0 by ip, 1 by session id. The checks below arrive
		// with the same ip under another session, and with the same session from another ip.
		new blockuser(a.ip, 0);
		new blockuser(b.sessid, 1);
		Assert.Equal("blocked", Web("visitor/arrive?site=1001&page=/x&sessid=other&ip=10.2.0.1").Trim());
		Assert.Equal("blocked", Web("visitor/arrive?site=1001&page=/x&ip=10.2.0.9&sessid=" + b.sessid).Trim());
	}

	[Fact]
	public void A_note_is_stored_and_shown_again()
	{
		visitor v = Arrive("10.3.0.1");
		note n = new note(v.sessid, "1001", "second");
		Assert.Equal("", n.notetext.Text);
		// The ampersand tests that special characters survive the save and the reload by a new
		// note.
		n.notetext.Text = "Asked for a refund & a call";
		n.save_click(null, EventArgs.Empty);
		Assert.Equal("Asked for a refund & a call", new note(v.sessid, "1001", "second").notetext.Text);
	}

	[Fact]
	public void A_proactive_message_reaches_the_visitor()
	{
		SSLProxyTcpClient s = SignIn();
		try
		{
			visitor v = Arrive("10.4.0.1");
			proactivemessage p = new proactivemessage(v);
			p.text.Text = "Can I help you?";
			// The message goes out over the signed-in socket, so it reaches the visitor only after
			// a delay; hence Waits.
			p.send_click(null, EventArgs.Empty);
			Assert.True(Waits(() => Web("visitor/read?sessid=" + v.sessid).Contains("Bob : Can I help you?")));
		}
		finally
		{
			s.Close();
		}
	}

	[Fact]
	public void A_chat_request_is_accepted_with_the_welcome_or_rejected()
	{
		SSLProxyTcpClient s = SignIn();
		try
		{
			// One writer over the signed-in socket is shared by both invitations.
			StreamWriter ostream = new StreamWriter(s.GetStream());
			visitor v = Arrive("10.5.0.1"), w = Arrive("10.5.0.2");
			chatserver owner = new chatserver(Desk(v, w));
			// The welcome is set before the acceptance, which sends it to the visitor.
			constants.welcomemessage = "Hello, how may I help?";
			Web("visitor/chat?name=Ann&message=Hi&operator=op2&sessid=" + v.sessid);
			// start raises the "Accept Call?" box, which Answer clicks below.
			new chatinvitation("yes", v.sessid, ostream, owner).start();
			Answer("Accept Call?", "Yes");
			Assert.True(Waits(() => Web("visitor/read?sessid=" + v.sessid).Contains("Bob : Hello, how may I help?")));
			Assert.Contains("accepted Bob", Web("visitor/read?sessid=" + v.sessid));

			Web("visitor/chat?name=Bo&message=Hi&operator=op2&sessid=" + w.sessid);
			new chatinvitation("yes", w.sessid, ostream, owner).start();
			// With No, the visitor is told "rejected" and gets no welcome.
			Answer("Accept Call?", "No");
			Assert.True(Waits(() => Web("visitor/read?sessid=" + w.sessid).Contains("rejected")));
		}
		finally
		{
			s.Close();
		}
	}

	[Fact]
	public void Emoticons_are_downloaded_into_basedir()
	{
		string basedir = constants.basedir;
		// basedir is pointed at a new temporary folder for the download and restored in finally.
		// The checks below build paths with backslashes, as the console does.
		constants.basedir = Path.Combine(Path.GetTempPath(), "chats-" + Guid.NewGuid().ToString("N"));
		try
		{
			new getimages(Desk());
			Assert.True(File.Exists(constants.basedir + "\\smilies\\smile.gif"));
			Assert.True(File.Exists(constants.basedir + "\\smilies\\wink.gif"));
		}
		finally
		{
			Directory.Delete(constants.basedir, true);
			constants.basedir = basedir;
		}
	}

	[Fact]
	public void Transcripts_are_uploaded()
	{
		visitor v = Arrive("10.6.0.1");
		v.writetofile("<b>Hi there</b>");
		Form1 main = constants.mainform;
		// uploadtranscripts finds visitors through constants.mainform, so a Desk holding v takes
		// its place during the call.
		constants.mainform = Desk(v);
		new uploadtranscripts();
		constants.mainform = main;
		Assert.Contains("transcript 1001 " + v.sessid + " <b>Hi there</b>", Web("admin/state"));
	}

	[Fact]
	public void Get_code_shows_the_three_snippets_for_the_site()
	{
		for (int i = 1; i <= 3; i++)
		{
			// The codes 1 to 3 pick the three snippets, and each must hold the site's address and
			// id.
			code c = new code(i);
			Assert.Contains("http://www.localhost/", c.snippet.Text);
			Assert.Contains("siteid=1001", c.snippet.Text);
		}
	}

	[Fact]
	public void A_system_alert_shows_on_its_own_thread()
	{
		new alertthread("Maintenance at ten.", "http://www.localhost/back/tell_a_friend.html", "Service notice");
		Assert.True(Waits(() => Application.OpenForms.Cast<Form>().ToArray().Any(f => f.Text == "Service notice")));
		Form alert = Application.OpenForms.Cast<Form>().ToArray().First(f => f.Text == "Service notice");
		Assert.Contains(alert.Controls.Cast<Control>(), c => c is LinkLabel && c.Text == "http://www.localhost/back/tell_a_friend.html");
		// The alert belongs to its own thread, so it is closed through Invoke.
		alert.Invoke(new MethodInvoker(alert.Close));
	}

	[Fact]
	public void Send_URL_dialog_takes_a_typed_address()
	{
		send_url_html d = new send_url_html();
		d.edit1.Text = "http://www.localhost/help.html";
		d.Show();
		// button2 accepts the dialog and stores the typed address in constants.lasturl.
		d.button2.PerformClick();
		Assert.Equal(DialogResult.OK, d.DialogResult);
		d.Close();
		Assert.Equal("http://www.localhost/help.html", constants.lasturl);
	}
}
