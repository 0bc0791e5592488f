/*
 * Dialog that signs an account in. OK passes the Site ID and password to check, which asks the
 * login page over HTTP. Only when the page accepts does OK call store, which writes the account to
 * the current user's registry and closes the dialog with OK. server and directorypath come from
 * the application's config file and form the page address.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using Microsoft.Win32;
using System.Configuration;

/// <summary>
/// The wizard's sign-in dialog: checks the Site ID and password with the service's sign-in page
/// and stores the account under the program's registry key, where the console's sign-in reads it.
/// </summary>
public class Login_Box : System.Windows.Forms.Form
{
	public static string server = ConfigurationSettings.AppSettings["server"];
	public static string directorypath = ConfigurationSettings.AppSettings["directorypath"];
	internal Form1 parent;
	internal Label userlabel;
	internal Label pwdlabel;
	internal TextBox SiteID;
	internal TextBox password;
	internal CheckBox savepassword;
	internal Button ok;
	internal Button cancel;
	internal Container components = new Container();

	public Login_Box(Form1 parent)
	{
		this.parent = parent;
		InitializeComponent();
	}

	/// <summary>
	/// Asks the sign-in page about the account. Returns null when it is accepted, else the reason
	/// to show.
	/// </summary>
	public virtual string check(string siteid, string pwd)
	{
		// A blank Site ID is refused before any request is made.
		if (siteid.Trim() == "")
		{
			return "Please enter your Site ID.";
		}
		try
		{
			string answer = new WebClient().DownloadString("http://www." + server + directorypath + "includes/login.php?siteid=" + Uri.EscapeDataString(siteid) + "&password=" + Uri.EscapeDataString(pwd));
			// Carriage returns are dropped so CRLF and LF answers split alike. A first line of
			// "ok" accepts; otherwise a non-empty second line is the reason shown. Example:
			// "failed\nno access" gives "no access".
			string[] lines = answer.Replace("\r", "").Split('\n');
			if (lines[0] == "ok")
			{
				return null;
			}
			return lines.Length > 1 && lines[1] != "" ? lines[1] : "The Site ID or password is wrong.";
		}
		catch (Exception)
		{
			// Any network or HTTP failure ends up here.
			return "Could not reach the " + Form1.Company_Name + " server.";
		}
	}

	/// <summary>
	/// Stores the account under Software\Company_Name\appname\; the password only when it is to be saved.
	/// </summary>
	public virtual void store(string siteid, string pwd, bool save)
	{
		RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\" + Form1.Company_Name + "\\" + Form1.Brand_Name + "\\");
		key.SetValue("siteid", siteid);
		if (save)
		{
			key.SetValue("password", pwd);
		}
		else
		{
			// With false, no exception is thrown when no password was stored.
			key.DeleteValue("password", false);
		}
		key.SetValue("savepassword", save ? "yes" : "no");
		key.Close();
	}

	public virtual void ok_click(object sender, EventArgs e)
	{
		string reason = check(SiteID.Text, password.Text);
		if (reason != null)
		{
			MessageBox.Show(this, reason, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		// Only the stored Site ID is trimmed; check sent the text as typed, trimming only for its
		// blank test.
		store(SiteID.Text.Trim(), password.Text, savepassword.Checked);
		DialogResult = DialogResult.OK;
	}

	public virtual void cancel_click(object sender, EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		userlabel = new Label();
		pwdlabel = new Label();
		SiteID = new TextBox();
		password = new TextBox();
		savepassword = new CheckBox();
		ok = new Button();
		cancel = new Button();
		SuspendLayout();
		userlabel.Location = new Point(12, 18);
		userlabel.Size = new Size(70, 20);
		userlabel.Text = "Site ID";
		pwdlabel.Location = new Point(12, 50);
		pwdlabel.Size = new Size(70, 20);
		pwdlabel.Text = "Password";
		SiteID.Location = new Point(88, 15);
		SiteID.Size = new Size(170, 20);
		SiteID.Name = "SiteID";
		SiteID.TabIndex = 0;
		password.Location = new Point(88, 47);
		password.Size = new Size(170, 20);
		password.Name = "password";
		password.PasswordChar = '*';
		password.TabIndex = 1;
		savepassword.Location = new Point(88, 76);
		savepassword.Size = new Size(170, 24);
		savepassword.Name = "savepassword";
		savepassword.Text = "Save Password";
		savepassword.TabIndex = 2;
		ok.Location = new Point(102, 112);
		ok.Size = new Size(75, 23);
		ok.Name = "ok";
		ok.Text = "OK";
		ok.TabIndex = 3;
		ok.Click += ok_click;
		cancel.Location = new Point(183, 112);
		cancel.Size = new Size(75, 23);
		cancel.Name = "cancel";
		cancel.Text = "Cancel";
		cancel.TabIndex = 4;
		cancel.Click += cancel_click;
		AcceptButton = ok;
		CancelButton = cancel;
		ClientSize = new Size(272, 148);
		Controls.Add(userlabel);
		Controls.Add(pwdlabel);
		Controls.Add(SiteID);
		Controls.Add(password);
		Controls.Add(savepassword);
		Controls.Add(ok);
		Controls.Add(cancel);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Name = "Login_Box";
		Text = "Sign in to " + Form1.Company_Name + " " + Form1.Brand_Name;
		ResumeLayout(false);
	}
}
