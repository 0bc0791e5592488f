using System;
using System.Windows.Forms;

/// <summary>
/// Form1 members the other parts call: the start argument, the visitor sorter, the canned menu
/// refresh, the new message popup, and the delegates used to re-enter methods on the UI thread.
/// </summary>
public partial class Form1 : System.Windows.Forms.Form
{
	public delegate void changestatusdelegate();
	public delegate void populateemotionsDelegate();
	public delegate void scrollHTMLDelegate(mshtml.IHTMLDocument2 hDoc2);
	public delegate void message_focus_Delegate();
	public delegate void appendWebDelegate(string sHTML);
	public delegate void fillWebDelegate(string sHTML);
	public delegate void show_popupDelegate(string message, string title, int row, bool isOperatorMessage);

	/// <summary>
	/// "background" when the Run-key entry (startup.cs) started the program, which initprog then
	/// hides in the tray; otherwise empty, never null.
	/// </summary>
	public string argument = startargument();
	public visitorsorter sorter = new visitorsorter();

	private static string startargument()
	{
		try
		{
			string[] args = Environment.GetCommandLineArgs();
			for (int i = 1; i < args.Length; i++)
			{
				if (args[i].CompareTo("background") == 0)
				{
					return args[i];
				}
			}
		}
		catch (Exception)
		{
		}
		return "";
	}

	/// <summary>
	/// Rebuilds the canned menus the way rightmenu does: richeditmenu and additional are cut back to
	/// their first countstart0 items and the folder menus are built again from basedir.
	/// </summary>
	public void refresh_canned_menus()
	{
		try
		{
			for (int tempmin = additional.MenuItems.Count, k = countstart0; k < tempmin; k++)
			{
				additional.MenuItems.RemoveAt(countstart0);
			}
			for (int tempmin = richeditmenu.MenuItems.Count, k = countstart0; k < tempmin; k++)
			{
				richeditmenu.MenuItems.RemoveAt(countstart0);
			}
			this.htmltext.MenuItems.Clear();
			this.htmlimage.MenuItems.Clear();
			this.pushpagemenu.MenuItems.Clear();
			this.menu_pushhtml.MenuItems.Clear();
			this.frequent.MenuItems.Clear();
			makediffmenu();
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Shows a taskbar popup for a visitor's message (row is its index in visitors) or an operator
	/// message, unless popups are switched off. Clicking it runs ContentClick or
	/// Opmessage_ContentClick. Called from the connection threads, so it re-enters on the UI thread.
	/// </summary>
	public void show_popup(string message, string title, int row, bool isOperatorMessage)
	{
		try
		{
			if (constants.show_popup_never)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				show_popupDelegate d = new show_popupDelegate(show_popup);
				this.Invoke(d, new object[] { message, title, row, isOperatorMessage });
				return;
			}
			CustomUIControls.TaskbarNotifier notifier = new CustomUIControls.TaskbarNotifier();
			// ContentClick reads the row back from Tag as a boxed int.
			notifier.Tag = row;
			notifier.ContentClickable = true;
			if (isOperatorMessage)
			{
				notifier.ContentClick += new EventHandler(this.Opmessage_ContentClick);
			}
			else
			{
				notifier.ContentClick += new EventHandler(this.ContentClick);
			}
			notifier.Show(title, message, 500, 5000, 500);
		}
		catch (Exception)
		{
		}
	}
}
