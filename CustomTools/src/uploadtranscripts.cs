using System;
using System.Collections.Specialized;
using System.Net;

/// <summary>
/// Sends the conversation of every visitor in the list that has one to the server
/// (includes/uploadtranscripts.php, a POST form).
/// </summary>
public class uploadtranscripts
{
	public uploadtranscripts()
	{
		try
		{
			WebClient wc = new WebClient();
			for (int i = 0; i < constants.mainform.user.Count; i++)
			{
				visitor v = (visitor)constants.mainform.user[i];
				if (v.conversation.Length == 0)
					continue;
				NameValueCollection fields = new NameValueCollection();
				fields.Add("siteid", constants.siteid);
				fields.Add("password", constants.password);
				fields.Add("sessid", v.sessid);
				fields.Add("transcript", v.conversation);
				wc.UploadValues("http://www." + constants.server + constants.directorypath + "includes/uploadtranscripts.php", fields);
			}
		}
		catch (Exception e)
		{
		}
	}
}
