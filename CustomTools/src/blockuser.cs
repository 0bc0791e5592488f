using System;
using System.Net;

/// <summary>
/// Blocks a visitor at the server (includes/block.php): mode 0 blocks the IP address given as id,
/// mode 1 the session id.
/// </summary>
public class blockuser
{
	public blockuser(string id, int mode)
	{
		try
		{
			WebClient wc = new WebClient();
			wc.DownloadString("http://www." + constants.server + constants.directorypath + "includes/block.php?siteid=" + Uri.EscapeDataString(constants.siteid) + "&password=" + Uri.EscapeDataString(constants.password) + "&id=" + Uri.EscapeDataString(id) + "&mode=" + mode);
		}
		catch (Exception e)
		{
		}
	}
}
