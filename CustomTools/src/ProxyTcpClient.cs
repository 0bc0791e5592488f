using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

/// <summary>
/// A TCP connection that is open once the constructor returns, or the constructor throws. It goes
/// through the SOCKS proxy when socksproxySet is "true" (sockstype "Socks4" or "Socks5"), else
/// through the HTTP proxy with CONNECT when proxySet is "true", else straight to the host. The
/// settings are the ones Form1.initprog reads from the registry.
/// </summary>
public class ProxyTcpClient
{
	public TcpClient client;
	public NetworkStream stream;

	public ProxyTcpClient(string host, int port)
	{
		try
		{
			if (constants.socksproxySet.CompareTo("true") == 0)
			{
				client = new TcpClient(constants.socksProxyHost, Convert.ToInt32(constants.socksProxyPort));
				stream = client.GetStream();
				if (constants.socktype.ToLower().CompareTo("socks5") == 0)
					socks5(host, port);
				else
					socks4(host, port);
			}
			else if (constants.proxySet.CompareTo("true") == 0)
			{
				client = new TcpClient(constants.proxyHost, Convert.ToInt32(constants.proxyPort));
				stream = client.GetStream();
				httpconnect(host, port);
			}
			else
			{
				client = new TcpClient(host, port);
				stream = client.GetStream();
			}
		}
		catch (Exception)
		{
			Close();
			throw;
		}
	}

	public virtual Stream GetStream()
	{
		return stream;
	}

	public virtual void Close()
	{
		try
		{
			client.Close();
		}
		catch (Exception) {}
	}

	/// <summary>
	/// "CONNECT host:port", then the proxy's header up to the empty line, read a byte at a time so
	/// that nothing of the tunnel is read with it. Any answer but 200 throws.
	/// </summary>
	public virtual void httpconnect(string host, int port)
	{
		byte[] request = Encoding.ASCII.GetBytes("CONNECT " + host + ":" + port + " HTTP/1.0\r\nHost: " + host + ":" + port + "\r\n\r\n");
		stream.Write(request, 0, request.Length);
		string header = "";
		while (!header.EndsWith("\r\n\r\n") && !header.EndsWith("\n\n"))
		{
			header += (char) readbyte();
		}
		string[] first = header.Split('\n')[0].Split(' ');
		if (first.Length < 2 || first[1].CompareTo("200") != 0)
			throw new IOException("Proxy refused: " + header.Split('\n')[0].Trim());
	}

	/// <summary>
	/// SOCKS4 CONNECT to the host's IPv4 address, with socksuser as the user id.
	/// </summary>
	public virtual void socks4(string host, int port)
	{
		byte[] ip = null;
		foreach (IPAddress a in Dns.GetHostAddresses(host))
		{
			if (a.AddressFamily == AddressFamily.InterNetwork)
				ip = a.GetAddressBytes();
		}
		MemoryStream m = new MemoryStream();
		m.WriteByte(4);
		m.WriteByte(1);
		m.WriteByte((byte) (port >> 8));
		m.WriteByte((byte) port);
		m.Write(ip, 0, 4);
		byte[] user = Encoding.ASCII.GetBytes(constants.socksuser);
		m.Write(user, 0, user.Length);
		m.WriteByte(0);
		stream.Write(m.ToArray(), 0, (int) m.Length);
		byte[] answer = readbytes(8);
		if (answer[1] != 0x5A)
			throw new IOException("SOCKS4 proxy refused: " + answer[1]);
	}

	/// <summary>
	/// SOCKS5 CONNECT by host name, offering user/password authentication when socksuser is set.
	/// </summary>
	public virtual void socks5(string host, int port)
	{
		bool auth = constants.socksuser.Length > 0;
		byte[] hello = auth ? new byte[] {5, 2, 0, 2} : new byte[] {5, 1, 0};
		stream.Write(hello, 0, hello.Length);
		byte[] method = readbytes(2);
		if (method[1] == 2)
		{
			byte[] user = Encoding.ASCII.GetBytes(constants.socksuser);
			byte[] pwd = Encoding.ASCII.GetBytes(constants.sockspwd);
			MemoryStream a = new MemoryStream();
			a.WriteByte(1);
			a.WriteByte((byte) user.Length);
			a.Write(user, 0, user.Length);
			a.WriteByte((byte) pwd.Length);
			a.Write(pwd, 0, pwd.Length);
			stream.Write(a.ToArray(), 0, (int) a.Length);
			if (readbytes(2)[1] != 0)
				throw new IOException("SOCKS5 proxy refused the user name or password");
		}
		else if (method[1] != 0)
		{
			throw new IOException("SOCKS5 proxy accepts no offered method");
		}
		byte[] name = Encoding.ASCII.GetBytes(host);
		MemoryStream m = new MemoryStream();
		m.Write(new byte[] {5, 1, 0, 3, (byte) name.Length}, 0, 5);
		m.Write(name, 0, name.Length);
		m.WriteByte((byte) (port >> 8));
		m.WriteByte((byte) port);
		stream.Write(m.ToArray(), 0, (int) m.Length);
		byte[] answer = readbytes(4);
		if (answer[1] != 0)
			throw new IOException("SOCKS5 proxy refused: " + answer[1]);
		// The bound address that follows: IPv4, a name with its length byte first, or IPv6; then the port.
		int len = answer[3] == 1 ? 4 : answer[3] == 4 ? 16 : readbyte();
		readbytes(len + 2);
	}

	public virtual int readbyte()
	{
		int b = stream.ReadByte();
		if (b < 0)
			throw new IOException("Proxy closed the connection");
		return b;
	}

	public virtual byte[] readbytes(int n)
	{
		byte[] b = new byte[n];
		for (int i = 0; i < n; i++)
			b[i] = (byte) readbyte();
		return b;
	}
}
