using System;
using System.Windows.Forms;

/// <summary>
/// A menu item whose Tag is a string: the canned-message menus keep the full path of the file an
/// item stands for in it.
/// </summary>
public class TagMenuItem : MenuItem
{
	public TagMenuItem()
	{
	}

	public TagMenuItem(string text) : base(text)
	{
	}

	public new string Tag
	{
		get { return (string)base.Tag; }
		set { base.Tag = value; }
	}
}
