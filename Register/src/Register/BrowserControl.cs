using System;
using Microsoft.Win32;
using System.Configuration;
namespace Register
{
public class BrowserControl
{
	 public static RegistryKey mykey;
	 public static string basedir;
    public static String Brand_Name = ConfigurationSettings.AppSettings["appname"];
    public static String Company_Name = ConfigurationSettings.AppSettings["Company_Name"];
	/// <summary>
	/// Path is built at instance construction from the static config values, so "appname" and
	/// "Company_Name" are read before any instance exists.
	/// </summary>
	string basekey =  "Software\\"+Company_Name+"\\"+Brand_Name+"\\";
	public BrowserControl()
	{
		InitBlock();
	}
	void InitBlock()
	{
			// The opened key is stored in a static field, so each new instance replaces it for all
			// users of the class.
			mykey=Registry.CurrentUser.OpenSubKey(basekey);
			// On a first run the key or its basedir value may be missing; basedir then stays unset.
			if (mykey != null && mykey.GetValue("basedir") != null)
				basedir = mykey.GetValue("basedir").ToString();
	}
	public static void displayURL(string url)
	{
		try 
		{
			System.Diagnostics.Process.Start("IExplore.exe", url);
		}
		catch(Exception)
		{}
	}
}
}
