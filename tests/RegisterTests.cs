extern alias register;
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// 002_Register's sign-in dialog against the stand-in server (accounts in stubs/server/accounts.txt).
[Collection("setup")]
public class RegisterTests
{
	const string key = "Software\\Brightline\\ChatDesk\\";

	public RegisterTests(SetupFixture setup)
	{
		setup.StartServer();
	}

	static register::Login_Box Box(string siteid, string password, bool save)
	{
		register::Login_Box box = new register::Login_Box(null);
		box.Controls["SiteID"].Text = siteid;
		box.Controls["password"].Text = password;
		((CheckBox)box.Controls["savepassword"]).Checked = save;
		return box;
	}

	[Fact]
	public void Wrong_password_and_empty_site_id_are_refused()
	{
		register::Login_Box box = new register::Login_Box(null);
		Assert.NotNull(box.check("1001", "wrong"));
		Assert.NotNull(box.check("", "secret"));
		Assert.NotNull(box.check("2002", "secret"));
	}

	[Fact]
	public void Accepted_account_is_stored_and_password_only_when_saved()
	{
		Box("1001", "secret", true).ok_click(null, EventArgs.Empty);
		RegistryKey k = Registry.CurrentUser.OpenSubKey(key);
		Assert.Equal("1001", k.GetValue("siteid"));
		Assert.Equal("secret", k.GetValue("password"));
		Assert.Equal("yes", k.GetValue("savepassword"));

		register::Login_Box box = Box("2002", "other", false);
		box.ok_click(null, EventArgs.Empty);
		Assert.Equal(DialogResult.OK, box.DialogResult);
		k = Registry.CurrentUser.OpenSubKey(key);
		Assert.Equal("2002", k.GetValue("siteid"));
		Assert.Null(k.GetValue("password"));
		Assert.Equal("no", k.GetValue("savepassword"));
	}

	[Fact]
	public void Cancel_stores_nothing()
	{
		register::Login_Box box = Box("9999", "x", true);
		box.cancel_click(null, EventArgs.Empty);
		Assert.Equal(DialogResult.Cancel, box.DialogResult);
		Assert.NotEqual("9999", Registry.CurrentUser.OpenSubKey(key).GetValue("siteid"));
	}
}
