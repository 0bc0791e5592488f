/*
 * Adds the visitor-side tests to SigninTests: each signs in, creates visitors through the server's
 * /visitor/ pages (arrive, chat, type, leave, read) and polls the shared form's visitor list, chat
 * box and menus with Until. Handlers are called by reflection through BeginInvoke rather than
 * Invoke, so one that opens a modal dialog or message box does not block the test thread, which
 * then finds that form in Application.OpenForms and answers it. Chat sets up the chat that Insert
 * and SendUrl act on, and Yes answers confirmations. The last test signs op2 in over a raw socket
 * to the plain server port to receive a transfer and exchange operator messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The console's main jobs on the visitor side, on the signed-in main window of SigninTests: a visitor
// browsing, a chat both ways, the queue, a transfer and operator messages (Bob on a raw connection).
public partial class SigninTests
{
	/// <summary>
	/// The read page answers what the visitor's side has received so far, one item per line.
	/// </summary>
	static string Visitor(string path)
	{
		return Get("http://localhost/visitor/" + path);
	}

	static ListViewItem Row(string sessid)
	{
		// Rows are matched by the session id held in their Tag; null until the visitor is listed.
		foreach (ListViewItem i in form.visitors.Items)
			if ((string) i.Tag == sessid)
				return i;
		return null;
	}

	static void Click(string handler)
	{
		MethodInfo m = typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
		// A handler without parameters is invoked with none, an event handler with a null sender
		// and empty args; BeginInvoke returns at once, so a dialog the handler opens cannot hold
		// up the test.
		form.BeginInvoke(new MethodInvoker(delegate { m.Invoke(form, m.GetParameters().Length == 0 ? null : new object[] {null, EventArgs.Empty}); }));
	}

	[Fact]
	public void A_visitor_browsing_is_listed_with_its_session_and_history()
	{
		SignOut();
		SignIn("1001", "secret", false);
		// The first arrive gives ip, page, browser, referrer, history as page|time and extra data
		// as name=value; the second adds a page, so the page count reads 2.
		Visitor("arrive?site=1001&sessid=b1&ip=127.0.2.1&page=/index.html&browser=Firefox&refer=/search&history=/old.html|09:00&extra=name%3DJo");
		Visitor("arrive?site=1001&sessid=b1&page=/prices.html");
		Until(delegate { return Row("b1") != null && Row("b1").SubItems[3].Text == "2"; }, "listed, two pages");
		ListViewItem row = Row("b1");
		// Columns in order: ip, current page, time, page count, state, referrer, browser.
		Assert.Equal(new[] {"127.0.2.1", "/prices.html", "2", S("newpage"), "/search", "Firefox"},
			new[] {row.Text, row.SubItems[1].Text, row.SubItems[3].Text, row.SubItems[4].Text, row.SubItems[5].Text, row.SubItems[6].Text});
		// Column 2 only has to parse as a date and time; Parse throws otherwise.
		DateTime.Parse(row.SubItems[2].Text);
		// Selecting the row fills the session and history tabs; the extra data is the seventh
		// session row.
		OnUI(delegate { row.Selected = true; });
		ListView session = (ListView) Field("session"), history = (ListView) Field("history_list");
		Until(delegate { return session.Items.Count == 7; }, "session tab filled");
		Assert.Equal("Jo", session.Items[6].SubItems[1].Text);
		Assert.Equal("/old.html", history.Items[0].Text);

		// Add note is for the visitor selected now; with none selected it asks for one.
		Click("mnu_addnotes_Click");
		// The note dialog is found among the open forms and must carry the selected visitor's
		// session id.
		Until(delegate { return Array.Exists(Forms(), f => f is note && f.Visible); }, "note open");
		note n = (note) Array.Find(Forms(), f => f is note);
		Assert.Equal("b1", n.sessid);
		OnUI(n.cancel_Button.PerformClick);
		Until(delegate { return !Array.Exists(Forms(), f => f is note); }, "note closed");
		OnUI(delegate { form.visitors.SelectedItems.Clear(); });
		// With no row selected the handler shows a message instead of opening a note.
		Assert.Equal(S("selectuserfirst"), Box(delegate { Click("mnu_addnotes_Click"); }));

		// ProAct invites the selected visitor, touching the visitor list on the UI thread only.
		Control.CheckForIllegalCrossThreadCalls = true;
		// With the check on, a handler touching controls from another thread throws and the
		// invitation never arrives; finally turns it off again for the other tests.
		try
		{
			OnUI(delegate { row.Selected = true; });
			ToolBar bar = (ToolBar) Field("toolBar1");
			ToolBarButton proact = null;
			// The ProAct button is found by its Tag, and its click is raised through the toolbar's
			// handler with matching event args.
			foreach (ToolBarButton b in bar.Buttons)
				if ((string) b.Tag == "proact")
					proact = b;
			MethodInfo click = typeof(Form1).GetMethod("toolBar1_buttonClick", BindingFlags.NonPublic | BindingFlags.Instance);
			form.BeginInvoke(new MethodInvoker(delegate { click.Invoke(form, new object[] {bar, new ToolBarButtonClickEventArgs(proact)}); }));
			// The read page must show the invitation with the operator's name, and the row's state
			// column then shows invited.
			Until(delegate { return Visitor("read?sessid=b1").Contains("invite chat Alice"); }, "invitation reached the visitor");
			Until(delegate { return Row("b1").SubItems[4].Text == S("invited"); }, "row marked invited");
		}
		finally
		{
			Control.CheckForIllegalCrossThreadCalls = false;
		}
		SignOut();
	}

	// A visitor arrives, asks to chat with "Need help" and the console accepts.
	static void Chat(string sessid, string ip)
	{
		Visitor("arrive?site=1001&sessid=" + sessid + "&ip=" + ip + "&page=/help.html");
		Until(delegate { return Row(sessid) != null; }, "listed");
		Visitor("chat?sessid=" + sessid + "&name=Ann&message=Need%20help");
		// Answering Yes to the Accept Call? prompt takes the chat: the welcome message then
		// reaches the visitor and the console selects that visitor as chatting.
		ChatsTests.Answer("Accept Call?", "Yes");
		Until(delegate { return Visitor("read?sessid=" + sessid).Contains(constants.welcomemessage); }, "welcome sent");
		Until(delegate { return constants.selecteduserchatting && constants.selecteduser != null && constants.selecteduser.sessid == sessid; }, "chat opened");
	}

	// Clicks folder > item of the chat box's Insert drop-down (the send_url button's menu).
	static void Insert(string folder, string item)
	{
		// Walks the additional menu two levels, folder then item, and clicks on the UI thread
		// every item whose texts match.
		foreach (MenuItem f in ((ContextMenu) Field("additional")).MenuItems)
			if (f.Text == folder)
				foreach (MenuItem i in f.MenuItems)
					if (i.Text == item)
						OnUI(i.PerformClick);
	}

	static string Canned(string file)
	{
		// Canned texts live in basedir/Canned Manager/<folder>/<item>.txt and are compared
		// trimmed.
		return File.ReadAllText(Path.Combine(constants.basedir, "Canned Manager", file)).Trim();
	}

	[Fact]
	public void Canned_items_from_the_insert_menu_are_inserted_sent_or_pushed_by_their_folder()
	{
		SignOut();
		SignIn("1001", "secret", false);
		Chat("i1", "127.0.2.5");
		OnUI(delegate { form.message.Text = ""; form.message.Focus(); });	// canned text goes to the focused box
		// The folder decides what an item does: responses and HTML go into the chat box, an image
		// is sent as an img tag, a web page is pushed to the visitor.
		Insert("Frequently Used Responses", "Greeting");
		Until(delegate { return form.message.Text.Trim() == Canned("Frequently Used Responses/Greeting.txt"); }, "greeting in the chat box");
		Insert("HTML", "Thanks");
		Until(delegate { return form.message.Text.EndsWith(Canned("HTML/Thanks.txt")); }, "HTML in the chat box");
		Insert("Images", "Logo");
		Until(delegate { return Visitor("read?sessid=i1").Contains("Alice : <img src=\"" + Canned("Images/Logo.txt") + "\">"); }, "image sent");
		Insert("WebPages", "Tell a friend");
		Until(delegate { return Visitor("read?sessid=i1").Contains("push " + Canned("WebPages/Tell a friend.txt")); }, "page pushed");
		// Exactly one push line, so the page is pushed once.
		Assert.Equal(1, Visitor("read?sessid=i1").Split('\n').Count(l => l.StartsWith("push")));
		SignOut();
	}

	// Clicks the main part of the chat box's Insert button (toolBar2's send_url), types url in the
	// send-URL dialog it opens and presses OK (button2) or Cancel.
	static void SendUrl(string url, bool ok)
	{
		ToolBar bar = (ToolBar) Field("toolBar2");
		// OnButtonClick is the protected ToolBar method that raises ButtonClick; calling it clicks
		// send_url's main part rather than its drop-down.
		MethodInfo click = typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance);
		form.BeginInvoke(new MethodInvoker(delegate { click.Invoke(bar, new object[] {new ToolBarButtonClickEventArgs((ToolBarButton) Field("send_url"))}); }));
		Until(delegate { return Array.Exists(Forms(), f => f is send_url_html && f.Visible); }, "send-URL dialog open");
		send_url_html d = (send_url_html) Array.Find(Forms(), f => f is send_url_html);
		d.Invoke(new MethodInvoker(delegate
		{
			d.edit1.Text = url;
			// OK presses button2; Cancel sets DialogResult, which closes a modal dialog without
			// sending anything.
			if (ok)
				d.button2.PerformClick();
			else
				d.DialogResult = DialogResult.Cancel;
		}));
		Until(delegate { return !Array.Exists(Forms(), f => f is send_url_html && f.Visible); }, "send-URL dialog closed");
	}

	[Fact]
	public void The_insert_button_sends_a_link_from_its_dialog_and_cancel_sends_nothing()
	{
		SignOut();
		SignIn("1001", "secret", false);
		Chat("u1", "127.0.2.6");
		SendUrl("http://www.localhost/cancelled.html", false);
		SendUrl("http://www.localhost/prices.html", true);
		// The sent address reaches the visitor as a link and shows in the transcript; the
		// cancelled one never reaches the visitor.
		Until(delegate { return Visitor("read?sessid=u1").Contains("Alice : <a href=\"http://www.localhost/prices.html\""); }, "link sent");
		Until(delegate { return constants.selecteduser.conversation.Contains("prices.html"); }, "link in the chat pane");
		Assert.DoesNotContain("cancelled", Visitor("read?sessid=u1"));
		SignOut();
	}

	[Fact]
	public void Visitors_read_the_account_name_until_the_operator_sets_a_name_of_their_own()
	{
		SignOut();
		SignIn("1001", "secret", false);
		Chat("n1", "127.0.2.7");
		// Before a name is set, the welcome line carries the account's operator name.
		Assert.Contains("message  Alice : " + constants.welcomemessage, Visitor("read?sessid=n1"));
		try
		{
			// The name dialog is shown, filled, confirmed and closed on the UI thread, since
			// PerformClick needs the dialog on screen.
			OnUI(delegate { operatorname d = new operatorname(); d.Show(); d.url.Text = "Alice Smith"; d.Ok_Button.PerformClick(); d.Close(); });
			OnUI(delegate { form.message.Text = "Named"; });
			Click("send_button_Click");
			Until(delegate { return Visitor("read?sessid=n1").Contains("message  Alice Smith : Named"); }, "the name set reached the visitor");
		}
		finally
		{
			// The name is cleared in both places even if an assertion fails, so later tests see
			// the account name again.
			constants.operatorname = "";
			Microsoft.Win32.Registry.CurrentUser.CreateSubKey(constants.basekey).SetValue("operatorname", "");
		}
		SignOut();
	}

	[Fact]
	public void A_chat_request_is_taken_and_the_chat_goes_both_ways_until_the_visitor_leaves()
	{
		SignOut();
		SignIn("1001", "secret", false);
		Chat("c1", "127.0.2.2");
		Until(delegate { return constants.selecteduser.conversation.Contains("Need help"); }, "transcript");
		// is_chatting judges the text in the row's state column.
		Assert.True(constants.is_chatting(Row("c1").SubItems[4].Text));
		Until(delegate { return Array.Exists(Forms(), f => f is CustomUIControls.TaskbarNotifier); }, "popup");

		// Lines are counted first: an empty send and then a reply must add exactly one line, so
		// the empty box sends nothing.
		int before = Visitor("read?sessid=c1").Split('\n').Length;
		OnUI(delegate { form.message.Text = ""; });
		Click("send_button_Click");
		OnUI(delegate { form.message.Text = "Here it is"; });
		Click("send_button_Click");
		Until(delegate { return Visitor("read?sessid=c1").Contains("Alice : Here it is"); }, "reply reached the visitor");
		Assert.Equal(before + 1, Visitor("read?sessid=c1").Split('\n').Length);

		// A typing visitor shows as its ip followed by the partytyping text; leaving sets the row
		// to the after-chat state.
		Visitor("type?sessid=c1&typing=1");
		Until(delegate { return form.partytyping.Text == "127.0.2.2" + S("partytyping"); }, "typing shown");
		Visitor("leave?sessid=c1");
		Until(delegate { return Row("c1").SubItems[4].Text == S("afterchat"); }, "after chat");
		SignOut();
	}

	// Answers Yes to the confirmation the console asks.
	static void Yes()
	{
		// Waits for a message box, then clicks its Yes button, found by text, on the box's own
		// thread.
		Until(delegate { return Array.Exists(Forms(), f => f.GetType().Name == "MessageBoxForm"); }, "asked to confirm");
		Form box = Array.Find(Forms(), f => f.GetType().Name == "MessageBoxForm");
		box.Invoke(new MethodInvoker(delegate { foreach (Control c in box.Controls) if (c.Text == "Yes") ((Button) c).PerformClick(); }));
	}

	static Form[] Forms()
	{
		// A copy, so a search is not disturbed by forms that open or close meanwhile.
		Form[] open = new Form[Application.OpenForms.Count];
		((System.Collections.ICollection) Application.OpenForms).CopyTo(open, 0);
		return open;
	}

	[Fact]
	public void Queued_chats_are_taken_finished_and_transferred_and_operators_message_each_other()
	{
		SignOut();
		SignIn("1001", "secret", false);
		// Away means the console gets no call to answer, so the chat request waits in the queue.
		OnUI(delegate { ((ComboBox) Field("comboBox1")).SelectedIndex = 2; });
		Until(delegate { return AliceStatus() == "2"; }, "Alice away: no call to answer");
		// op2 signs in with a /login block of site id, password and status 0 ended by
		// /endofmessage; a reader thread collects every line it receives.
		TcpClient bob = new TcpClient("localhost", constants.plainserverport);
		StreamWriter w = new StreamWriter(bob.GetStream());
		List<string> saw = new List<string>();
		StreamReader r = new StreamReader(bob.GetStream());
		Thread t = new Thread(delegate () { try { for (string l; (l = r.ReadLine()) != null; ) lock (saw) saw.Add(l); } catch (Exception) {} });
		t.IsBackground = true;
		t.Start();
		w.Write("/login\n1001\nsecond\n0\n/endofmessage\n");
		w.Flush();
		// The reader thread and the test both touch saw, so each access takes its lock.
		Func<string, bool> bobsaw = delegate (string s) { lock (saw) return saw.Contains(s); };
		Until(delegate { return bobsaw("/loginok"); }, "Bob signed in");

		Visitor("arrive?site=1001&sessid=q1&ip=127.0.2.3&page=/");
		Visitor("chat?sessid=q1&name=Cy&message=Queued%20hello");
		// The button shows the queue length between the queued_start and queued_end texts; with
		// one waiting it ends in 1.
		Until(delegate { return form.getnextchat.Text == S("getnextchat") + S("queued_start") + "1" + S("queued_end"); }, "queue size on the button");
		Click("getnextchat_Click");
		Until(delegate { return Row("q1") != null && Row("q1").SubItems[4].Text == S("chat1"); }, "next chat taken");

		OnUI(delegate { form.visitors.SelectedItems.Clear(); Row("q1").Selected = true; });
		// finish asks for confirmation; once Yes is given, the visitor's read page shows finish.
		Click("finish");
		Yes();
		Until(delegate { return Visitor("read?sessid=q1").Contains("finish"); }, "finished for the visitor");

		Visitor("arrive?site=1001&sessid=q2&ip=127.0.2.4&page=/");
		Visitor("chat?sessid=q2&name=Di&message=Second%20hello");
		Until(delegate { return form.getnextchat.Text.Contains("1"); }, "queued again");
		Click("getnextchat_Click");
		Until(delegate { return Row("q2") != null && Row("q2").SubItems[4].Text == S("chat1"); }, "second chat taken");
		OnUI(delegate { form.visitors.SelectedItems.Clear(); Row("q2").Selected = true; });
		Until(delegate { return constants.selecteduser != null && constants.selecteduser.sessid == "q2"; }, "selected");
		// transfer_click takes the clicked menu item, named like the transfer menu's entry for
		// op2; op2's socket then gets the transfer notice and the visitor's first message.
		form.BeginInvoke(new MethodInvoker(delegate { form.transfer_click(new MenuItem("Bob-op2"), EventArgs.Empty); }));
		Yes();
		Until(delegate { return bobsaw("Chat transferred by Alice: ") && bobsaw("Second hello"); }, "chat moved to Bob");

		// An opmessage block from op2 addressed to op1 shows in the operator conversation panel;
		// sendmessagetoselectedoperator goes the other way.
		w.Write("<opmessage>\nop1\nHello Alice\n</opmessage>\n");
		w.Flush();
		Until(delegate { return form.opconverse.Controls[0].Text.Contains("Hello Alice"); }, "operator message shown");
		form.chserver.sendmessagetoselectedoperator("op2", "Hello Bob");
		Until(delegate { return bobsaw("Hello Bob"); }, "operator message sent");
		// Closing the socket ends the reader thread, either with a null line or through its catch.
		bob.Close();
		SignOut();
	}
}
