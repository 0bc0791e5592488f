using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// A visitor asks to chat (initiatechat). On its own thread: rings, asks the operator in a box
/// titled "Accept Call?" (chatserver.timer1_timer closes that box by its title), and answers the
/// server on ostream with /acceptchat or /rejectchat. visitorname carries the visitor's session id.
/// Accepting sends the welcome message and opens the chat as a popup click does; refusing sends
/// the reject message in the /rejectchat frame.
/// </summary>
public class chatinvitation
{
	public string is_privatechat;
	public string visitorname;
	public StreamWriter ostream;
	public chatserver owner;
	public Thread thread;
	public chatinvitation(string is_privatechat, string visitorname, StreamWriter ostream, chatserver owner)
	{
		this.is_privatechat = is_privatechat;
		this.visitorname = visitorname;
		this.ostream = ostream;
		this.owner = owner;
	}
	public virtual void start()
	{
		try
		{
			thread = new Thread(new ThreadStart(run));
			thread.Name = "Chat Invitation Thread";
			thread.Start();
		}
		catch (Exception e)
		{
		}
	}
	public virtual void run()
	{
		try
		{
			new sound(constants.tringtring);
			// A visitor who asks before any contactonline has no row yet; a bare record with the
			// session id still carries the messages.
			visitor v = new visitor();
			v.sessid = visitorname;
			int y = owner.parent.findpos(visitorname);
			if (y >= 0)
				v = (visitor)owner.parent.user[y];
			DialogResult answer = MessageBox.Show(strings.visitorfrom + v.ip + " " + strings.wanttoaccept, "Accept Call?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (answer == DialogResult.Yes)
			{
				ostream.WriteLine("/acceptchat\n" + visitorname + "\n/endofmessage");
				ostream.Flush();
				v.sendmessage(" " + constants.opname + " : " + constants.welcomemessage);
				owner.parent.Invoke(new MethodInvoker(openchat));
			}
			else
			{
				// The reject message rides in the frame: a chatmessage would start a chat instead.
				ostream.WriteLine("/rejectchat\n" + visitorname + "\n" + constants.rejectmessage + "\n/endofmessage");
				ostream.Flush();
			}
		}
		catch (Exception e)
		{
		}
	}
	public virtual void openchat()
	{
		try
		{
			// Looked up again: rows may have been inserted while the question was open.
			int y = owner.parent.findpos(visitorname);
			owner.parent.visitors.Items[y].SubItems[4].Text = strings.chat2;
			// Cleared first so that the selection handler also runs for a row already selected.
			owner.parent.visitors.SelectedItems.Clear();
			owner.parent.visitors.Items[y].Selected = true;
			owner.parent.tab.SelectedTab = owner.parent.page1;
		}
		catch (Exception e)
		{
		}
	}
}
