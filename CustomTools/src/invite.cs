using System;
using System.Net;
using System.Windows.Forms;

/// <summary>
/// Invites a browsing visitor at the server (includes/invite.php): "chat" asks the visitor to chat
/// (Invite), "popup" opens the chat on the visitor's page at once (InstaChat). The invitation runs
/// out after constants.invitetime minutes. The callers mark the row invited before this runs.
/// The two middle arguments are empty at every call site; invite.php takes no such fields.
/// </summary>
public class invite
{
	public string type;
	public visitor v;
	public invite(string type, string text, string link, visitor v)
	{
		this.type = type;
		this.v = v;
		send();
	}
	public virtual void send()
	{
		try
		{
			WebClient wc = new WebClient();
			string answer = wc.DownloadString("http://www." + constants.server + constants.directorypath + "includes/invite.php?siteid=" + Uri.EscapeDataString(constants.siteid) + "&password=" + Uri.EscapeDataString(constants.password) + "&sessid=" + Uri.EscapeDataString(v.sessid) + "&type=" + Uri.EscapeDataString(type) + "&timeout=" + constants.invitetime);
			if (answer.StartsWith("ok"))
				return;
		}
		catch (Exception e)
		{
		}
		MessageBox.Show(strings.inviteerror, constants.appname, MessageBoxButtons.OK, MessageBoxIcon.Error);
	}
}
