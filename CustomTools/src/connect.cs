using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CustomTools;

/// <summary>
/// Opens the operator's chat connection after the sign-in page has accepted the account.
/// </summary>
public class connect
{
	/// <summary>
	/// The signed-in operator's full id, as the server answered /login.
	/// </summary>
	public static string opid;

	/// <summary>
	/// Connects to the server's plain port, sends "/login" with the site id, password and status 0
	/// (online), and reads the answer a byte at a time, so that what follows it stays in the stream
	/// for connection_server. On "/loginok" it sets mainsock, opname and c, starts reading, and
	/// watches the connection; on "/loginfailed" or any error it tells the operator why and answers
	/// false.
	/// </summary>
	public static bool logintoserver(chatserver chserver)
	{
		SSLProxyTcpClient s = null;
		string reason;
		try
		{
			s = new SSLProxyTcpClient(constants.server, constants.plainserverport);
			Stream st = s.GetStream();
			byte[] login = Encoding.UTF8.GetBytes("/login\n" + constants.siteid + "\n" + constants.password + "\n0\n/endofmessage\n");
			st.Write(login, 0, login.Length);
			string answer = readline(st);
			if (answer.StartsWith("/loginok"))
			{
				opid = readline(st);
				constants.opname = readline(st);
				readline(st);
				constants.mainsock = s;
				constants.c = new connection_server(ref s, chserver);
				constants.c.start();
				chserver.sock.Add(s);
				Thread checker = new Thread(new ThreadStart(chserver.parent.internetconnectionchecker));
				checker.Name = "Internet Connection Checker";
				checker.Start();
				chserver.parent.updatecontactsnow();
				return true;
			}
			reason = readline(st);
		}
		catch (Exception e)
		{
			reason = e.Message;
		}
		try
		{
			s.Close();
		}
		catch (Exception) {}
		constants.connectstatus = reason;
		MessageBox.Show(strings.couldnotconnect + "\n" + reason, constants.appname, MessageBoxButtons.OK, MessageBoxIcon.Error);
		return false;
	}

	/// <summary>
	/// One line of the stream, without its "\n" (and a "\r" before it); throws at the end of the
	/// stream.
	/// </summary>
	public static string readline(Stream st)
	{
		MemoryStream line = new MemoryStream();
		int b = st.ReadByte();
		while (b != '\n')
		{
			if (b < 0)
				throw new IOException("The server closed the connection");
			line.WriteByte((byte) b);
			b = st.ReadByte();
		}
		return Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
	}
}
