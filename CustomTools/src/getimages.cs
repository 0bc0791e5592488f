using System;
using System.IO;
using System.Net;

/// <summary>
/// Downloads the emoticons: the file names listed by constants.smileylist (one a line), each from
/// constants.smileypath into basedir\smilies, then rebuilds the emoticon popup of the form.
/// Runs on the "Download Emotions" thread.
/// </summary>
public class getimages
{
	public Form1 form;
	public getimages(Form1 form)
	{
		this.form = form;
		try
		{
			WebClient wc = new WebClient();
			string[] names = wc.DownloadString(constants.smileylist).Split('\n');
			Directory.CreateDirectory(constants.basedir + "\\smilies");
			for (int i = 0; i < names.Length; i++)
			{
				string name = names[i].Trim();
				if (name.Length == 0)
					continue;
				wc.DownloadFile(constants.smileypath + name, constants.basedir + "\\smilies\\" + name);
			}
		}
		catch (Exception e)
		{
		}
		form.populateemotions();
	}
}
