using System;
using System.Collections;
using System.Net;
using System.Windows.Forms;

/// <summary>
/// Fetches the other operators of the site into constants.operators and has the form show them
/// (operator panel and transfer menus), on the form's thread. updateoperatorlist also clears
/// constants.opupdating, so it is called even when the fetch fails.
/// </summary>
public class getoperators
{
	public getoperators(Form1 form)
	{
		try
		{
			string answer = new WebClient().DownloadString("http://www." + constants.server + constants.directorypath + "includes/getoperators.php?siteid=" + Uri.EscapeDataString(constants.siteid) + "&password=" + Uri.EscapeDataString(constants.password));
			ArrayList list = new ArrayList();
			foreach (string line in answer.Replace("\r", "").Split('\n'))
			{
				string[] f = line.Split('\t');
				// One line an operator: opid, opname, status. The operator's own line is left out.
				if (f.Length < 3 || f[0].CompareTo(connect.opid) == 0)
					continue;
				operator_peers peer = new operator_peers();
				peer.fullid = f[0];
				peer.opname = f[1];
				peer.status = f[2];
				list.Add(peer);
			}
			constants.operators = list;
		}
		catch (Exception) {}
		try
		{
			if (form.InvokeRequired)
				form.Invoke(new MethodInvoker(form.updateoperatorlist));
			else
				form.updateoperatorlist();
		}
		catch (Exception)
		{
			constants.opupdating = false;
		}
	}
}
