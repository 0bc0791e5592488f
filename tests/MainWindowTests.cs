/*
 * Builds the main window the way startup does and checks the text of its menu bar and tray menu;
 * Items flattens one menu level into a '|'-joined string for each comparison.
 */
using System;
using System.Windows.Forms;
using Xunit;

// The console's start: the main window as Main builds it (locale, constants, new Form1()).
[Collection("setup")]
public class MainWindowTests
{
	static string Items(Menu menu)
	{
		string s = "";
		foreach (MenuItem item in menu.MenuItems)
			s += (s.Length > 0 ? "|" : "") + item.Text.Replace("&", "");
		return s;
	}

	[Fact]
	public void Start_builds_the_menus_and_the_tray_icon()
	{
		// constants.mainform is saved here and restored in finally, so later tests keep the form
		// they had.
		Form1 before = constants.mainform;
		Form1.initlocale();
		new constants();
		Form1 form = new Form1();
		try
		{
			// This stops the refresh check of the login part so that it does not run while the
			// test runs.
			form.login.refreshchecknet.Enabled = false;
			Menu menu = form.Menu;
			Assert.Equal("File|View|Tools|Extras|Help", Items(menu));
			Assert.Equal("Login...|Logout|Exit", Items(menu.MenuItems[0]));
			Assert.Equal("Toolbar|Operator chat", Items(menu.MenuItems[1]));
			Assert.True(menu.MenuItems[1].MenuItems[0].Checked && menu.MenuItems[1].MenuItems[1].Checked);
			Assert.Equal("Startup...|Customize|Download emoticons|Proxy...|Get code|Language|Away while the screen saver runs|Never show popups", Items(menu.MenuItems[2]));
			Assert.Equal("Operator name...|Reject message...|Welcome message...|Timeouts...|Sounds...", Items(menu.MenuItems[2].MenuItems[1]));
			Assert.Equal("Live Help-Status Icon|Email Signature|Tracking Code", Items(menu.MenuItems[2].MenuItems[4]));
			Assert.Equal("Canned Manager...|HTML|Images|Push page|Frequently used", Items(menu.MenuItems[3]));
			Assert.Equal("About...", Items(menu.MenuItems[4]));
			Assert.True(form.tray.Visible);
			Assert.NotNull(form.tray.Icon);
			Assert.Equal(4, form.tray.ContextMenu.MenuItems.Count);
			// Only the first three tray items are compared, out of the four counted above.
			Assert.StartsWith("Status|Restore|Minimize to tray|", Items(form.tray.ContextMenu));
			Assert.Equal("Online|Back in 15|Away", Items(form.tray.ContextMenu.MenuItems[0]));
		}
		finally
		{
			form.Dispose();
			constants.mainform = before;
		}
	}
}
