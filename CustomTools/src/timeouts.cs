/*
 * Dialog that edits three whole-minute timeouts, starting from the values in constants. OK runs
 * check on the trimmed texts, shows the first complaint in a message box and keeps the dialog
 * open. If there is no complaint, it parses the texts into constants and writes them to the
 * constants.basekey key. Cancel leaves both untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

/// <summary>
/// Edits the minutes after which a quiet visitor shows offline (modechangetime), is dropped from
/// the list (purgetime), and after which an unanswered invitation lapses (invitetime). The new
/// values are used at once, the registry keeps them for the next start.
/// </summary>
public class timeouts : System.Windows.Forms.Form
{
	public System.Windows.Forms.TextBox modechangetime;
	public System.Windows.Forms.TextBox purgetime;
	public System.Windows.Forms.TextBox invitetime;
	public System.Windows.Forms.Button Ok_Button;
	public System.Windows.Forms.Button cancel_Button;

	public timeouts()
	{
		InitializeComponent();
		this.Icon = new System.Drawing.Icon(constants.icon_application);
		modechangetime.Text = constants.modechangetime.ToString();
		purgetime.Text = constants.purgetime.ToString();
		invitetime.Text = constants.invitetime.ToString();
	}

	private TextBox addrow(string label, string name, int y)
	{
		Label l = new Label();
		l.Location = new Point(5, y + 3);
		l.Size = new Size(270, 20);
		l.Text = label;
		TextBox t = new TextBox();
		t.Location = new Point(280, y);
		t.Size = new Size(50, 20);
		t.Name = name;
		this.Controls.Add(l);
		this.Controls.Add(t);
		return t;
	}

	private void InitializeComponent()
	{
		this.SuspendLayout();
		this.modechangetime = addrow("Show a quiet visitor offline after (minutes):", "modechangetime", 10);
		this.purgetime = addrow("Remove a quiet visitor after (minutes):", "purgetime", 38);
		this.invitetime = addrow("An invitation waits for an answer (minutes):", "invitetime", 66);
		this.Ok_Button = new System.Windows.Forms.Button();
		this.Ok_Button.Location = new Point(170, 100);
		this.Ok_Button.Size = new Size(75, 23);
		this.Ok_Button.Text = "OK";
		this.Ok_Button.Click += new System.EventHandler(this.ok_click);
		this.cancel_Button = new System.Windows.Forms.Button();
		this.cancel_Button.Location = new Point(255, 100);
		this.cancel_Button.Size = new Size(75, 23);
		this.cancel_Button.Text = "Cancel";
		this.cancel_Button.Click += new System.EventHandler(this.cancel_click);
		this.Controls.Add(this.Ok_Button);
		this.Controls.Add(this.cancel_Button);
		this.AcceptButton = this.Ok_Button;
		this.CancelButton = this.cancel_Button;
		this.ClientSize = new Size(340, 133);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Name = "timeouts";
		this.Text = "Timeouts";
		this.ResumeLayout(false);
	}

	/// <summary>
	/// The first broken rule, as its message, or null when all three values are good.
	/// </summary>
	public virtual string check(string offline, string deletion, string invite)
	{
		// The rules are tested in order and the first failure wins. All three must parse as int,
		// offline must be 1..1440, deletion must be greater than offline, and invite must be
		// 1..60. Example: 30, 30, 5 fails the deletion rule because d <= o.
		int o, d, i;
		if (!int.TryParse(offline, out o)) return strings.pleaseenternumber1;
		if (!int.TryParse(deletion, out d)) return strings.pleaseenternumber2;
		if (!int.TryParse(invite, out i)) return strings.pleaseenternumber3;
		if (o < 1) return strings.offlinetimeerror;
		if (o > 1440) return strings.offlinetimeerror2;
		// Deletion has no upper limit of its own, but its lowest allowed value is o + 1, so at
		// least 2.
		if (d <= o) return strings.deletiontime;
		if (i < 1) return strings.invitetimeerror;
		if (i > 60) return strings.invitetimeerror2;
		return null;
	}

	public virtual void ok_click(object source, System.EventArgs e)
	{
		try
		{
			string error = check(modechangetime.Text.Trim(), purgetime.Text.Trim(), invitetime.Text.Trim());
			if (error != null)
			{
				MessageBox.Show(error, constants.appname, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// check has already proved these trimmed texts parse, so int.Parse cannot throw here.
			constants.modechangetime = int.Parse(modechangetime.Text.Trim());
			constants.purgetime = int.Parse(purgetime.Text.Trim());
			constants.invitetime = int.Parse(invitetime.Text.Trim());
			RegistryKey reg = Registry.CurrentUser.CreateSubKey(constants.basekey);
			// The values are written as string (REG_SZ) values, not as numbers.
			reg.SetValue("modechangetime", constants.modechangetime.ToString());
			reg.SetValue("purgetime", constants.purgetime.ToString());
			reg.SetValue("invitetime", constants.invitetime.ToString());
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
