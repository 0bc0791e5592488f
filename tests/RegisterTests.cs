/*
 * The extern alias reaches the register assembly, whose Form1 clashes with the console's own. The
 * tests sign in through its Login_Box against the local server and read what was stored under the
 * current user's registry key; the wizard test also runs its Next button with sign-in boxes that a
 * timer fills or cancels.
 */
extern alias register;
using System;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// Register's sign-in dialog against the stand-in server (accounts in stubs/server/accounts.txt).
[Collection("setup")]
public class RegisterTests
{
	const string key = "Software\\Brightline\\ChatDesk\\";

	public RegisterTests(SetupFixture setup)
	{
		setup.StartServer();
	}

	/// <summary>
	/// Only sets the controls by name; the box is never shown, and the tests call its handlers
	/// directly.
	/// </summary>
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
		// Site 2002 exists with the password "other", so "secret" is refused for it.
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
		// With save unchecked the password value is absent, not empty, and savepassword is "no".
		Assert.Null(k.GetValue("password"));
		Assert.Equal("no", k.GetValue("savepassword"));
	}

	// Clicks Next; a sign-in dialog that opens meanwhile gets that site id and password, or is
	// cancelled when siteid is null.
	static void Next(register::Form1 wizard, string siteid, string password)
	{
		Timer t = new Timer { Interval = 300 };
		// A WinForms timer ticks on the UI thread inside the modal loop of the box that Next
		// opens. Stop ensures the box is handled once.
		t.Tick += (o, e) =>
		{
			foreach (Form f in Application.OpenForms)
				if (f is register::Login_Box)
				{
					t.Stop();
					if (siteid == null)
					{
						((register::Login_Box)f).cancel_click(null, EventArgs.Empty);
						return;
					}
					f.Controls["SiteID"].Text = siteid;
					f.Controls["password"].Text = password;
					((register::Login_Box)f).ok_click(null, EventArgs.Empty);
					return;
				}
		};
		t.Start();
		((Button)wizard.Controls["next"]).PerformClick();
		t.Dispose();
	}

	[Fact]
	public void Wizard_finishes_once_the_account_is_checked_and_stays_when_sign_in_is_closed()
	{
		// The wizard's two texts of its own App.config, added to the tests' settings (the console's),
		// in the configuration Mono's ConfigurationManager keeps.
		BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
		// Reaches private fields of ConfigurationManager by reflection to add the wizard's texts
		// to the loaded settings. The null check keeps a second run from adding them again.
		object system = typeof(ConfigurationManager).GetField("configSystem", hidden).GetValue(null);
		KeyValueConfigurationCollection settings = ((Configuration) system.GetType().GetField("cfg", hidden).GetValue(system)).AppSettings.Settings;
		if (settings["welcome.Text"] == null)
		{
			settings.Add("welcome.Text", "Welcome");
			settings.Add("Form1.Text", "Setup");
		}
		using (register::Form1 wizard = new register::Form1())
		{
			wizard.Show();
			Next(wizard, null, null);
			Next(wizard, null, null);
			// Cancelling sign-in twice leaves the wizard short of Finish.
			Assert.NotEqual("Finish", wizard.Controls["next"].Text);
			Next(wizard, "1001", "secret");
			Assert.Equal("Finish", wizard.Controls["next"].Text);
			Assert.Equal("1001", Registry.CurrentUser.OpenSubKey(key).GetValue("siteid"));
		}
	}

	[Fact]
	public void Cancel_stores_nothing()
	{
		register::Login_Box box = Box("9999", "x", true);
		box.cancel_click(null, EventArgs.Empty);
		Assert.Equal(DialogResult.Cancel, box.DialogResult);
		// NotEqual rather than a check for absence, because other tests may already have stored a
		// site id under the key.
		Assert.NotEqual("9999", Registry.CurrentUser.OpenSubKey(key).GetValue("siteid"));
	}
}
