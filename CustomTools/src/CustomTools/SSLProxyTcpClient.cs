using System;

namespace CustomTools
{
	/// <summary>
	/// The operator's chat connection (constants.mainsock). constants.isssl is "plaintext", so the
	/// stream is the plain one of ProxyTcpClient, through the same proxy settings.
	/// </summary>
	public class SSLProxyTcpClient : ProxyTcpClient
	{
		public SSLProxyTcpClient(string host, int port) : base(host, port)
		{
		}
	}
}
