using System;
using System.Net;

/// <summary>
/// Turns HTML character entities into the characters they stand for.
/// </summary>
public class htmltounicode
{
	/// <summary>
	/// Named and numeric entities are decoded, so "&amp;lt;b&amp;gt; &amp;#233;" gives "&lt;b&gt; é".
	/// Unknown entities stay as they are.
	/// </summary>
	public virtual string characterentitytonative(string html)
	{
		return WebUtility.HtmlDecode(html);
	}
}
