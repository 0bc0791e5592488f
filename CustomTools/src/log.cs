using System;
using System.IO;

/// <summary>
/// The program's log: basedir/log.txt, one line per call with the date and time in front.
/// </summary>
public class log
{
	public static void writetolog(string line)
	{
		try
		{
			lock (typeof(log))
			{
				StreamWriter w = File.AppendText(Path.Combine(constants.basedir, "log.txt"));
				w.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + line);
				w.Close();
			}
		}
		catch (Exception)
		{
		}
	}
}
