using System;
using System.Net;
using System.Windows.Forms;

namespace Php
{
	/// <summary>
	/// Asks the service for the latest version, and downloads its setup file into basedir.
	/// </summary>
	public class update_checker
	{
		/// <summary>
		/// The service's latest version; the running one (so no update) when it can't be asked.
		/// </summary>
		public virtual string get_latest_version()
		{
			try
			{
				return new WebClient().DownloadString("http://www." + constants.server + constants.directorypath + "includes/version.php").Trim();
			}
			catch (Exception)
			{
				return constants.fullversion;
			}
		}

		public virtual void fetch_update(string version)
		{
			try
			{
				string file = System.IO.Path.Combine(constants.basedir, constants.setupfilename);
				new WebClient().DownloadFile(constants.downloadurl, file);
				MessageBox.Show("Version " + version + " of " + constants.appname + " has been downloaded to " + file + ".\nClose " + constants.appname + " and run it to update.", constants.appname, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception) {}
		}
	}
}
