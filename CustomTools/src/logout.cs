using System;
using System.IO;

/// <summary>
/// Tells the server that the operator signs out; logout_common closes the connection afterwards.
/// The server closes its end too, and the reader then ends in logout_common, so doconnect is
/// cleared first: a chosen sign-out must not sign in again.
/// </summary>
public class logout
{
	public logout()
	{
		try
		{
			constants.doconnect = false;
			StreamWriter sw = new StreamWriter(new BufferedStream(constants.mainsock.GetStream()));
			sw.WriteLine("/logout\n/endofmessage");
			sw.Flush();
		}
		catch (Exception) {}
	}
}
