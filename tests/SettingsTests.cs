/*
 * Drives each settings dialog on the test thread: a test sets the dialog's fields, presses OK or
 * Cancel through Click, then reads the value back from the registry key under constants.basekey
 * and from the static fields of constants. The constructor copies every value of constants.mykey
 * before a test, and Dispose writes that copy back and rebuilds constants, so tests in the shared
 * "setup" collection start from the same stored values. Only names present at the start are
 * written back; a value under a new name stays.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The settings dialogs of the console: each shows the current value and OK stores what was entered
// under the registry names the console reads at start (constants.InitBlock, Form1.initprog).
// Each test's changes to the registry are undone afterwards.
[Collection("setup")]
public class SettingsTests : IDisposable
{
	/// <summary>
	/// Value name to value, as found under constants.mykey when the test started; xUnit builds a
	/// new instance for every test, so each test takes its own copy.
	/// </summary>
	Hashtable saved = new Hashtable();

	public SettingsTests(SetupFixture setup)
	{
		// The locale is set and a new constants instance is made before mykey is read, so the copy
		// holds the settings as constants loads them.
		Form1.initlocale();
		new constants();
		foreach (string name in constants.mykey.GetValueNames())
			saved[name] = constants.mykey.GetValue(name);
	}

	public void Dispose()
	{
		// CreateSubKey opens the key for writing and creates it if it is gone; each saved value is
		// then written back under its name.
		RegistryKey key = Registry.CurrentUser.CreateSubKey(constants.basekey);
		foreach (DictionaryEntry value in saved)
			key.SetValue((string)value.Key, value.Value);
		// constants is rebuilt so its static fields reload from the restored values instead of
		// keeping what the last test set.
		new constants();
	}

	// OK and Cancel are clicked as a user does, so the dialog is on screen first.
	static void Click(Form dialog, Button button)
	{
		dialog.Show();
		// Button.PerformClick raises Click only when the button can be selected, which a button on
		// a form never shown cannot be.
		button.PerformClick();
		// The dialog is closed whether or not the button's handler already closed it.
		dialog.Close();
	}

	static object Stored(string name)
	{
		// Reads through a newly opened key, so the assertion sees what reached the registry rather
		// than a field; GetValue answers null for a name that is absent.
		return Registry.CurrentUser.OpenSubKey(constants.basekey).GetValue(name);
	}

	[Fact]
	public void Operator_name_is_shown_and_stored()
	{
		operatorname d = new operatorname();
		Assert.Equal(constants.operatorname, d.url.Text);
		d.url.Text = "Dana";
		Click(d, d.Ok_Button);
		// OK updates both places: the registry value and the static field the running console
		// reads.
		Assert.Equal("Dana", Stored("operatorname"));
		Assert.Equal("Dana", constants.operatorname);
	}

	[Fact]
	public void Welcome_message_is_stored()
	{
		welcomemessage d = new welcomemessage();
		// This dialog's text box is reached by control name through its Controls collection.
		d.Controls["url"].Text = "Welcome, how can I help?";
		Click(d, d.Ok_Button);
		Assert.Equal("Welcome, how can I help?", Stored("welcomemessage"));
	}

	[Fact]
	public void Reject_message_is_stored_and_cancel_keeps_it()
	{
		rejectmessage d = new rejectmessage();
		d.url.Text = "All operators are busy.";
		Click(d, d.Ok_Button);
		Assert.Equal("All operators are busy.", Stored("rejectmessage"));
		// A second dialog must open with the value the first one stored; Cancel on it then leaves
		// both the registry and constants.rejectmessage unchanged.
		d = new rejectmessage();
		Assert.Equal("All operators are busy.", d.url.Text);
		d.url.Text = "changed";
		Click(d, d.cancel_Button);
		Assert.Equal("All operators are busy.", Stored("rejectmessage"));
		Assert.Equal("All operators are busy.", constants.rejectmessage);
	}

	[Fact]
	public void Proxy_needs_a_numeric_port_and_is_stored()
	{
		proxy d = new proxy();
		d.socksproxySet.Checked = true;
		d.socksProxyHost.Text = "localhost";
		d.socksProxyPort.Text = "ten eighty";
		// check answers a message for bad input and null when all is valid: "ten eighty" is not a
		// port, while 1080 with a SOCKS type passes.
		Assert.NotNull(d.check());
		d.socksProxyPort.Text = "1080";
		d.sockstype.SelectedItem = "Socks5";
		Assert.Null(d.check());
		Click(d, d.Ok_Button);
		// Flags are stored as the strings "true" and "false"; the HTTP proxy flag, left unticked,
		// is written as "false" as well.
		Assert.Equal("true", Stored("socksproxySet"));
		Assert.Equal("1080", Stored("socksProxyPort"));
		Assert.Equal("Socks5", Stored("sockstype"));
		Assert.Equal("false", Stored("proxySet"));
		Assert.Equal("Socks5", constants.socktype);
		// A reopened dialog shows the stored tick; clearing it and pressing OK writes "false" to
		// the registry and to constants.
		d = new proxy();
		Assert.True(d.socksproxySet.Checked);
		d.socksproxySet.Checked = false;
		Click(d, d.Ok_Button);
		Assert.Equal("false", Stored("socksproxySet"));
		Assert.Equal("false", constants.socksproxySet);
	}

	[Fact]
	public void Timeouts_are_checked_then_used_and_stored()
	{
		timeouts d = new timeouts();
		// check takes three texts (offline time, purge time, invite time) and answers the first
		// problem or null: "five" is no number, a purge time of 10 against an offline time of 10
		// fails because it must be longer, an invite time of 61 is above 60, and 5, 10, 2 passes.
		Assert.Contains("offline time as a number", d.check("five", "10", "2"));
		Assert.Contains("longer than the offline time", d.check("10", "10", "2"));
		Assert.Contains("at most 60", d.check("5", "10", "61"));
		Assert.Null(d.check("5", "10", "2"));
		d.modechangetime.Text = "7";
		d.purgetime.Text = "30";
		d.invitetime.Text = "3";
		Click(d, d.Ok_Button);
		// purgetime is kept in constants as a number but stored in the registry as text.
		Assert.Equal(30, constants.purgetime);
		Assert.Equal("7", Stored("modechangetime"));
		Assert.Equal("30", Stored("purgetime"));
		Assert.Equal("3", Stored("invitetime"));
	}

	[Fact]
	public void Sound_file_choice_is_stored()
	{
		soundfiles d = new soundfiles();
		Assert.Equal(constants.newvisitor, d.newvisitor.Text);
		d.newvisitor.Text = constants.tringtring;
		Click(d, d.Ok_Button);
		// The chosen file goes both to the registry value newvisitor and to constants.newvisitor.
		Assert.Equal(constants.tringtring, Stored("newvisitor"));
		Assert.Equal(constants.tringtring, constants.newvisitor);
	}

	[Fact]
	public void Start_with_windows_writes_and_removes_the_run_value()
	{
		// Reads the per-user Run value named after the application; null when it is absent.
		Func<object> run = () => Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run").GetValue(constants.appname);
		startup d = new startup();
		d.url.Checked = true;
		Click(d, d.Ok_Button);
		// Ticked, OK writes the quoted path of the executable followed by the argument background,
		// as in "<basedir>\<exename>" background.
		Assert.Equal("\"" + constants.basedir + "\\" + constants.exename + "\" background", run());
		d = new startup();
		Assert.True(d.url.Checked);
		d.url.Checked = false;
		Click(d, d.Ok_Button);
		// Unticked, OK removes the value instead of writing an empty one.
		Assert.Null(run());
	}

	[Fact]
	public void About_shows_name_and_version()
	{
		About d = new About();
		Assert.Equal(constants.appname, d.name.Text);
		// Contains rather than Equal, so the version label may hold more text than the version
		// itself.
		Assert.Contains(constants.version, d.version.Text);
	}
}
