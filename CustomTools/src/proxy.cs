/*
 * Loads the proxy settings from constants into the form, and on OK writes them back both to
 * constants and to the current user's registry key at constants.basekey. check guards ok_click: a
 * checked proxy whose trimmed port is not an integer stops the save with a warning before anything
 * is written. Flags are stored as the strings "true" and "false", and the SOCKS type only as
 * Socks4 or Socks5.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

/// <summary>
/// Edits the HTTP proxy (proxySet, proxyHost, proxyPort) and the SOCKS proxy (socksproxySet,
/// socksProxyHost, socksProxyPort, socksuser, sockspwd, sockstype). The next connection to the
/// server uses them; web requests take the HTTP proxy at the next start. A proxy that is switched
/// on needs a numeric port.
/// </summary>
public class proxy : System.Windows.Forms.Form
{
	public System.Windows.Forms.CheckBox proxySet;
	public System.Windows.Forms.TextBox proxyHost;
	public System.Windows.Forms.TextBox proxyPort;
	public System.Windows.Forms.CheckBox socksproxySet;
	public System.Windows.Forms.TextBox socksProxyHost;
	public System.Windows.Forms.TextBox socksProxyPort;
	public System.Windows.Forms.TextBox socksuser;
	public System.Windows.Forms.TextBox sockspwd;
	public System.Windows.Forms.ComboBox sockstype;
	public System.Windows.Forms.Button Ok_Button;
	public System.Windows.Forms.Button cancel_Button;

	public proxy()
	{
		InitializeComponent();
		this.Icon = new System.Drawing.Icon(constants.icon_application);
		proxySet.Checked = constants.proxySet == "true";
		proxyHost.Text = constants.proxyHost;
		proxyPort.Text = constants.proxyPort;
		socksproxySet.Checked = constants.socksproxySet == "true";
		socksProxyHost.Text = constants.socksProxyHost;
		socksProxyPort.Text = constants.socksProxyPort;
		socksuser.Text = constants.socksuser;
		sockspwd.Text = constants.sockspwd;
		// Any stored type other than Socks5 shows as Socks4, so the combo box always has a
		// selection when OK reads it.
		sockstype.SelectedItem = constants.socktype == "Socks5" ? "Socks5" : "Socks4";
	}

	/// <summary>
	/// Puts a caption label at x 25, three pixels below row y so its text lines up, and a text box
	/// at x 120 on row y; returns the box so the caller can keep it.
	/// </summary>
	private TextBox addbox(string label, string name, int y)
	{
		Label l = new Label();
		l.Location = new Point(25, y + 3);
		l.Size = new Size(90, 20);
		l.Text = label;
		TextBox t = new TextBox();
		t.Location = new Point(120, y);
		t.Size = new Size(170, 20);
		t.Name = name;
		this.Controls.Add(l);
		this.Controls.Add(t);
		return t;
	}

	private void InitializeComponent()
	{
		this.SuspendLayout();
		this.proxySet = new System.Windows.Forms.CheckBox();
		this.proxySet.Location = new Point(5, 8);
		this.proxySet.Size = new Size(285, 20);
		this.proxySet.Text = "Use an HTTP proxy";
		this.proxySet.Name = "proxySet";
		this.Controls.Add(this.proxySet);
		this.proxyHost = addbox("Host:", "proxyHost", 32);
		this.proxyPort = addbox("Port:", "proxyPort", 58);
		this.socksproxySet = new System.Windows.Forms.CheckBox();
		this.socksproxySet.Location = new Point(5, 90);
		this.socksproxySet.Size = new Size(285, 20);
		this.socksproxySet.Text = "Use a SOCKS proxy";
		this.socksproxySet.Name = "socksproxySet";
		this.Controls.Add(this.socksproxySet);
		this.socksProxyHost = addbox("Host:", "socksProxyHost", 114);
		this.socksProxyPort = addbox("Port:", "socksProxyPort", 140);
		this.socksuser = addbox("User:", "socksuser", 166);
		this.sockspwd = addbox("Password:", "sockspwd", 192);
		this.sockspwd.PasswordChar = '*';
		Label l = new Label();
		l.Location = new Point(25, 221);
		l.Size = new Size(90, 20);
		l.Text = "Type:";
		this.Controls.Add(l);
		this.sockstype = new System.Windows.Forms.ComboBox();
		this.sockstype.DropDownStyle = ComboBoxStyle.DropDownList;
		this.sockstype.Items.AddRange(new object[] {"Socks4", "Socks5"});
		this.sockstype.Location = new Point(120, 218);
		this.sockstype.Size = new Size(80, 21);
		this.sockstype.Name = "sockstype";
		this.Controls.Add(this.sockstype);
		this.Ok_Button = new System.Windows.Forms.Button();
		this.Ok_Button.Location = new Point(130, 255);
		this.Ok_Button.Size = new Size(75, 23);
		this.Ok_Button.Text = "OK";
		this.Ok_Button.Click += new System.EventHandler(this.ok_click);
		this.cancel_Button = new System.Windows.Forms.Button();
		this.cancel_Button.Location = new Point(215, 255);
		this.cancel_Button.Size = new Size(75, 23);
		this.cancel_Button.Text = "Cancel";
		this.cancel_Button.Click += new System.EventHandler(this.cancel_click);
		this.Controls.Add(this.Ok_Button);
		this.Controls.Add(this.cancel_Button);
		this.AcceptButton = this.Ok_Button;
		this.CancelButton = this.cancel_Button;
		this.ClientSize = new Size(300, 288);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Name = "proxy";
		this.Text = "Proxy Settings";
		this.ResumeLayout(false);
	}

	/// <summary>
	/// The message for a proxy switched on without a numeric port, or null when the entries are good.
	/// </summary>
	public virtual string check()
	{
		int port;
		// An unchecked proxy's port is not tested, so it may be empty or text; a value such as 0
		// or -1 still passes, since only the integer form is checked.
		if ((proxySet.Checked && !int.TryParse(proxyPort.Text.Trim(), out port)) || (socksproxySet.Checked && !int.TryParse(socksProxyPort.Text.Trim(), out port)))
		{
			return "Please enter the proxy port as a number.";
		}
		return null;
	}

	public virtual void ok_click(object source, System.EventArgs e)
	{
		try
		{
			string error = check();
			if (error != null)
			{
				MessageBox.Show(error, constants.appname, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			constants.proxySet = proxySet.Checked ? "true" : "false";
			constants.proxyHost = proxyHost.Text.Trim();
			constants.proxyPort = proxyPort.Text.Trim();
			constants.socksproxySet = socksproxySet.Checked ? "true" : "false";
			constants.socksProxyHost = socksProxyHost.Text.Trim();
			constants.socksProxyPort = socksProxyPort.Text.Trim();
			// User name and password are kept untrimmed, unlike host and port.
			constants.socksuser = socksuser.Text;
			constants.sockspwd = sockspwd.Text;
			constants.socktype = sockstype.SelectedItem.ToString();
			// Constants are updated before the registry is written, so if the write throws, the
			// new values are live for this run but the dialog stays open.
			RegistryKey reg = Registry.CurrentUser.CreateSubKey(constants.basekey);
			reg.SetValue("proxySet", constants.proxySet);
			reg.SetValue("proxyHost", constants.proxyHost);
			reg.SetValue("proxyPort", constants.proxyPort);
			reg.SetValue("socksproxySet", constants.socksproxySet);
			reg.SetValue("socksProxyHost", constants.socksProxyHost);
			reg.SetValue("socksProxyPort", constants.socksProxyPort);
			reg.SetValue("socksuser", constants.socksuser);
			reg.SetValue("sockspwd", constants.sockspwd);
			reg.SetValue("sockstype", constants.socktype);
			this.DialogResult = DialogResult.OK;
		}
		catch (Exception)
		{
		}
	}

	public virtual void cancel_click(object source, System.EventArgs e)
	{
		this.DialogResult = DialogResult.Cancel;
	}
}
