/*
 * Holds one chat visitor's state and sends the operator's actions to that visitor over the shared
 * constants.mainsock connection. Outgoing chat text takes two paths in sendmessagetovisitor: an
 * HTML-wrapped copy goes into the local transcript through writetofile, while the raw text is
 * framed and written to the socket. The transcript builds up in conversation, and last_message
 * keeps only the newest entry. So showchat repaints the whole chat, while appendchat adds just the
 * latest piece. Typing and transfer notices use the same socket but leave the transcript alone.
 */
using System;
using System.Windows.Forms;
using CustomTools;
using System.IO;

public class visitor
{
	public string ip;
	public string page;
	public string conversation;
	public string navigation;
	public string myhistory;
	public string browser;
	public string navigationtime;
	public string currentpagetime = "";
	public int totalpages;
	public string refer;
	public string extra = "Country=Unknown";
	public string status = "Online";
	public string lastvisittime;
	public string sessid;
	/// <summary>
	/// Only the most recent writetofile chunk; appendchat shows it.
	/// </summary>
	public string last_message = "";
	public visitor()
	{
		ip = "";
		page = "";
		conversation = "";
		navigation = "";
		myhistory = "";
	}
	public void sendmessage(string message)
	{
		sendmessagetovisitor(constants.mainsock,message);
	}
	/// <summary>
	/// Every exception is swallowed, so callers never learn whether the send worked; a socket
	/// failure only adds a notice to the transcript.
	/// </summary>
	public void sendmessagetovisitor(SSLProxyTcpClient s, string message)
	{
		try
		{
			string temp = message;
			StreamWriter temp_a;
			// The transcript text depends on the message: a pushhtmlpagetouser command shows a
			// link to constants.lasturl, /finish shows a termination line naming constants.opname,
			// and anything else is wrapped in blue font.
			if(message.StartsWith("pushhtmlpagetouser"))
				message="<p><font face=\"Arial\"><font color=\"#800000\">Pushed Page : </font>"+"<a target=\"_blank\" href=\""+constants.lasturl+"\">"+constants.lasturl+"</a></font></p>";
			else if(message.CompareTo("/finish")!=0)
				message="<font size=\"2\" color=\"#0000FF\" face=\"Arial,Helvetica,Geneva,Swiss,SunSans-Regular\">" + message + "</font><br>";
			else
				message="<font size=\"2\" color=\"#0000FF\" face=\"Arial,Helvetica,Geneva,Swiss,SunSans-Regular\">" + "Chat Terminated By " + constants.opname + "</font><br>";
			if(message.CompareTo("/finish")!=0)
				writetofile(message);
			// Restores the raw text, so the socket receives the command or plain message rather
			// than the HTML.
			message=temp;

			message=constants.tounicode(message);
			try
			{
				temp_a=new
					StreamWriter(new BufferedStream(s.GetStream()));
				// The frame is the word chatmessage, then ip, sessid and the body on separate
				// lines, closed by a /endofmessage line.
				message="chatmessage\n" + ip + "\n" + sessid + "\n" + message;
				message.Trim();
				temp_a.WriteLine(message.Trim()+"\n/endofmessage");
				temp_a.Flush();
			}
			catch(Exception ex)
			{
				writetofile("<p><font size=\"2\" face=\"Arial\" color=\"black\">This visitor (IP:" + ip + ") is not chatting with you!</font></p>");
			}
		}
		catch(Exception ex)
		{
		}
	}
	public void endChat()
	{
		try
		{
			sendmessagetovisitor(constants.mainsock,"/finish");
		}
		catch(Exception ex)
		{
		}

	}
	public void typingnotify()
	{
		try
		{
			// Same frame as chat messages but with a fixed body and no transcript entry.
			string message="/typingnotification";
			StreamWriter temp_a=new
				StreamWriter(new BufferedStream(constants.mainsock.GetStream()));
			message="chatmessage\n" + ip + "\n" + sessid + "\n" + message;
			message.Trim();
			temp_a.WriteLine(message.Trim()+"\n/endofmessage");
			temp_a.Flush();


		}
		catch(Exception ex)
		{
		}
	}

	public void typingendnotify()
	{
		try
		{
			string message="/typingendnotification";
			StreamWriter temp_a=new
				StreamWriter(new BufferedStream(constants.mainsock.GetStream()));
			message="chatmessage\n" + ip + "\n" + sessid + "\n" + message;
			message.Trim();
			temp_a.WriteLine(message.Trim()+"\n/endofmessage");
			temp_a.Flush();


		}
		catch(Exception ex)
		{}
	}
	public virtual void writetofile(string text)
	{
		try
		{
			// Appends, so conversation keeps growing for the life of this object.
			this.conversation+=text;
			last_message = text;
		}
		catch(Exception ex)
		{
		}
	}
	public virtual void showchat(Form1 parent)
	{
		try
		{

			parent.fillWeb(conversation);
			constants.mainform.partytyping.Text="";

		}
		catch(Exception ex)
		{
		}
	}
	public virtual void appendchat(Form1 parent)
	{
		try
		{
			parent.appendweb(last_message);
		}
		catch(Exception ex)
		{
		}
	}
	public void transferChat(string opname)
	{
		try
		{
			StreamWriter temp_a=new
				StreamWriter(constants.mainsock.GetStream());
			// Unlike chat frames, this one has no /endofmessage line, and the target operator name
			// is the fourth line.
			string message="/transferchat\n" + ip + "\n" + sessid+ "\n" + opname+ "\n";
			message.Trim();
			temp_a.WriteLine(message.Trim());
			temp_a.Flush();


		}
		catch(Exception ex)
		{
			writetofile("<p><font size=\"2\" face=\"Arial\" color=\"black\">This visitor (IP:" + ip + ") is not chatting with you!</font></p>");
		}
	}



}
