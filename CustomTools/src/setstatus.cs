using System;
using System.Net;
using System.Windows.Forms;

/// <summary>
/// Sends the operator's status (0 online, 1 back in 15, 2 away) to the service's status page and
/// keeps its answer in constants.status; form.update_status then shows it, on the form's thread.
/// </summary>
public class setstatus
{
	public setstatus(int status_id, Form1 form)
	{
		try
		{
			constants.status = new WebClient().DownloadString("http://www." + constants.server + constants.directorypath + "includes/setstatus.php?siteid=" + Uri.EscapeDataString(constants.siteid) + "&password=" + Uri.EscapeDataString(constants.password) + "&status=" + status_id).Trim();
		}
		catch (Exception)
		{
			constants.status = "";
		}
		try
		{
			if (form.InvokeRequired)
				form.Invoke(new MethodInvoker(form.update_status));
			else
				form.update_status();
		}
		catch (Exception) {}
		if (constants.status.CompareTo("Status Successfully Updated") != 0)
			MessageBox.Show(strings.statuschangeerror, constants.appname, MessageBoxButtons.OK, MessageBoxIcon.Error);
	}
}
