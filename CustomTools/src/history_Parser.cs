using System;
using System.Collections;

/// <summary>
/// Reads the visitor history the server sends in contactonline: "page|time" entries joined by
/// "^". Empty entries are skipped; an entry without "|" gives an empty time.
/// </summary>
public class history_Parser
{
	public static ArrayList startparsing(string visitorhistory)
	{
		ArrayList ret = new ArrayList();
		try
		{
			string[] entries = visitorhistory.Split('^');
			for (int i = 0; i < entries.Length; i++)
			{
				if (entries[i].Length == 0)
					continue;
				string[] pair = entries[i].Split('|');
				history h = new history();
				h.page = pair[0];
				if (pair.Length > 1)
					h.time = pair[1];
				ret.Add(h);
			}
		}
		catch (Exception e)
		{
		}
		return ret;
	}
}
