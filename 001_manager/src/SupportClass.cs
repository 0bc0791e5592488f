using System;
using System.Windows.Forms;

/// <summary>
/// Clipboard helper of the code's Java-conversion heritage.
/// </summary>
public class SupportClass
{
	/// <summary>
	/// Puts data on the clipboard; copy true keeps it there after the program exits.
	/// </summary>
	public static void ClipboardSetDataObject(string data, bool copy)
	{
		Clipboard.SetDataObject(data, copy);
	}
}
