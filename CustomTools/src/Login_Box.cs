using System;
using System.Drawing;
using System.ComponentModel;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

/// <summary>
/// The console's sign-in dialog. OK checks the Site ID and password with the service's sign-in
/// page, keeps the account in constants (and in the registry values siteid, password and
/// savepassword that Register's dialog writes too) and hands on to form.manuallogincomplete.
/// refreshchecknet fires once after start-up and starts form.checknet, which calls timer_up when
/// the server answers: with a Site ID and password at hand (saved, or typed earlier in this run)
/// it signs in without the dialog, else it shows the dialog.
/// </summary>
public class Login_Box : System.Windows.Forms.Form
{
	public Form1 form;
	public System.Windows.Forms.Timer refreshchecknet;
	public Label userlabel;
	public Label pwdlabel;
	public TextBox SiteID;
	public TextBox password;
	public CheckBox savepassword;
	public Button ok;
	public Button cancel;
	public System.ComponentModel.Container components = new System.ComponentModel.Container();

	public Login_Box(Form1 form)
	{
		this.form = form;
		InitializeComponent();
		try
		{
			this.Icon = new Icon(constants.icon_application);
		}
		catch (Exception) {}
		try
		{
			RegistryKey key = Registry.CurrentUser.OpenSubKey(constants.basekey);
			SiteID.Text = key.GetValue("siteid", "").ToString();
			constants.savepassword = key.GetValue("savepassword", "no").ToString();
			if (constants.savepassword.CompareTo("yes") == 0)
			{
				password.Text = key.GetValue("password", "").ToString();
				savepassword.Checked = true;
			}
		}
		catch (Exception) {}
		refreshchecknet.Enabled = true;
	}

	public virtual void refreshchecknet_tick(Object source, EventArgs e)
	{
		try
		{
			refreshchecknet.Enabled = false;
			Thread CheckNet = new Thread(new ThreadStart(form.checknet));
			CheckNet.Name = "check internet";
			CheckNet.Start();
		}
		catch (Exception) {}
	}

	/// <summary>
	/// Called from the "check internet" thread once the server can be reached; runs on the form's
	/// thread.
	/// </summary>
	public virtual void timer_up()
	{
		try
		{
			if (form.InvokeRequired)
			{
				form.Invoke(new MethodInvoker(this.timer_up));
				return;
			}
			if (SiteID.Text.Trim().Length > 0 && password.Text.Length > 0)
				ok_click(this, EventArgs.Empty);
			else
				Show();
		}
		catch (Exception) {}
	}

	public virtual void ok_click(Object source, EventArgs e)
	{
		try
		{
			if (SiteID.Text.Trim().Length == 0)
			{
				MessageBox.Show(strings.siteid_required, constants.appname, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (password.Text.Length == 0)
			{
				MessageBox.Show(strings.passrequired, constants.appname, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			form.statusBarPanel1.Text = strings.signingin;
			string[] answer;
			try
			{
				answer = new WebClient().DownloadString("http://www." + constants.server + constants.directorypath + "includes/login.php?siteid=" + Uri.EscapeDataString(SiteID.Text.Trim()) + "&password=" + Uri.EscapeDataString(password.Text)).Replace("\r", "").Split('\n');
			}
			catch (Exception)
			{
				answer = new string[] {"failed", strings.noconnection};
			}
			// "ok", opname, opid; or "failed" and the reason.
			if (answer[0].CompareTo("ok") != 0)
			{
				constants.connectstatus = answer.Length > 1 ? answer[1] : answer[0];
				form.statusBarPanel1.Text = strings.notloggedin;
				Show();
				MessageBox.Show(constants.connectstatus, constants.appname, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			constants.siteid = SiteID.Text.Trim();
			constants.password = password.Text;
			constants.opname = answer[1];
			constants.savepassword = savepassword.Checked ? "yes" : "no";
			constants.connectstatus = "Authenticated";
			// A chosen sign-in: a lost connection signs in again (logout clears it).
			constants.doconnect = true;
			try
			{
				RegistryKey key = Registry.CurrentUser.CreateSubKey(constants.basekey);
				key.SetValue("siteid", constants.siteid);
				if (savepassword.Checked)
					key.SetValue("password", constants.password);
				else
					key.DeleteValue("password", false);
				key.SetValue("savepassword", constants.savepassword);
			}
			catch (Exception) {}
			Hide();
			form.manuallogincomplete();
		}
		catch (Exception) {}
	}

	public virtual void cancel_click(Object source, EventArgs e)
	{
		Hide();
	}

	/// <summary>
	/// The dialog is kept for File > Login: closing it only hides it.
	/// </summary>
	protected override void OnFormClosing(FormClosingEventArgs e)
	{
		if (e.CloseReason == CloseReason.UserClosing)
		{
			e.Cancel = true;
			Hide();
		}
		base.OnFormClosing(e);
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
		this.userlabel = new Label();
		this.pwdlabel = new Label();
		this.SiteID = new TextBox();
		this.password = new TextBox();
		this.savepassword = new CheckBox();
		this.ok = new Button();
		this.cancel = new Button();
		this.refreshchecknet = new System.Windows.Forms.Timer(this.components);
		this.SuspendLayout();
		this.userlabel.Location = new Point(12, 18);
		this.userlabel.Size = new Size(70, 20);
		this.userlabel.Text = "Site ID";
		this.pwdlabel.Location = new Point(12, 50);
		this.pwdlabel.Size = new Size(70, 20);
		this.pwdlabel.Text = "Password";
		this.SiteID.Location = new Point(88, 15);
		this.SiteID.Size = new Size(170, 20);
		this.SiteID.Name = "SiteID";
		this.SiteID.TabIndex = 0;
		this.password.Location = new Point(88, 47);
		this.password.Size = new Size(170, 20);
		this.password.Name = "password";
		this.password.PasswordChar = '*';
		this.password.TabIndex = 1;
		this.savepassword.Location = new Point(88, 76);
		this.savepassword.Size = new Size(170, 24);
		this.savepassword.Name = "savepassword";
		this.savepassword.Text = "Save Password";
		this.savepassword.TabIndex = 2;
		this.ok.Location = new Point(102, 112);
		this.ok.Size = new Size(75, 23);
		this.ok.Name = "ok";
		this.ok.Text = "OK";
		this.ok.TabIndex = 3;
		this.ok.Click += new System.EventHandler(this.ok_click);
		this.cancel.Location = new Point(183, 112);
		this.cancel.Size = new Size(75, 23);
		this.cancel.Name = "cancel";
		this.cancel.Text = "Cancel";
		this.cancel.TabIndex = 4;
		this.cancel.Click += new System.EventHandler(this.cancel_click);
		this.refreshchecknet.Interval = 1000;
		this.refreshchecknet.Tick += new System.EventHandler(this.refreshchecknet_tick);
		this.AcceptButton = this.ok;
		this.CancelButton = this.cancel;
		this.ClientSize = new Size(272, 148);
		this.Controls.Add(this.userlabel);
		this.Controls.Add(this.pwdlabel);
		this.Controls.Add(this.SiteID);
		this.Controls.Add(this.password);
		this.Controls.Add(this.savepassword);
		this.Controls.Add(this.ok);
		this.Controls.Add(this.cancel);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Name = "Login_Box";
		this.Text = strings.loginto;
		this.ResumeLayout(false);
	}
}
