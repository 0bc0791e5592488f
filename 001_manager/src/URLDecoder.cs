using System;
using System.Web;

/// <summary>
/// Java's java.net.URLDecoder under its own name: '+' becomes a space and %xx escapes are decoded
/// as UTF-8.
/// </summary>
public class URLDecoder
{
	public static string decode(string s)
	{
		return HttpUtility.UrlDecode(s);
	}
}
