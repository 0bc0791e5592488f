/*
 * Shows constants.rejectmessage for editing; OK stores the text unchanged in constants and under
 * the value name rejectmessage in the current user's basekey registry key, then closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

/// <summary>
/// Edits the message a visitor gets when a chat request is refused (registry value "rejectmessage").
/// </summary>
public class rejectmessage : System.Windows.Forms.Form
{
	public System.Windows.Forms.Label l1;
	public System.Windows.Forms.TextBox url;
	public System.Windows.Forms.Button Ok_Button;
	public System.Windows.Forms.Button cancel_Button;

	public rejectmessage()
	{
		InitializeComponent();
		this.Icon = new System.Drawing.Icon(constants.icon_application);
		url.Text = constants.rejectmessage;
	}

	private void InitializeComponent()
	{
		this.l1 = new System.Windows.Forms.Label();
		this.url = new System.Windows.Forms.TextBox();
		this.Ok_Button = new System.Windows.Forms.Button();
		this.cancel_Button = new System.Windows.Forms.Button();
		this.SuspendLayout();
		this.l1.Location = new Point(5, 8);
		this.l1.Size = new Size(285, 30);
		this.l1.Text = "The message a visitor gets when you refuse the chat:";
		this.url.Location = new Point(5, 42);
		this.url.Size = new Size(285, 60);
		this.url.Multiline = true;
		this.url.ScrollBars = ScrollBars.Vertical;
		this.url.Name = "url";
		this.url.TabIndex = 0;
		this.Ok_Button.Location = new Point(130, 112);
		this.Ok_Button.Size = new Size(75, 23);
		this.Ok_Button.Text = "OK";
		this.Ok_Button.TabIndex = 1;
		this.Ok_Button.Click += new System.EventHandler(this.ok_click);
		this.cancel_Button.Location = new Point(215, 112);
		this.cancel_Button.Size = new Size(75, 23);
		this.cancel_Button.Text = "Cancel";
		this.cancel_Button.TabIndex = 2;
		this.cancel_Button.Click += new System.EventHandler(this.cancel_click);
		this.ClientSize = new Size(300, 145);
		this.Controls.AddRange(new Control[] {this.l1, this.url, this.Ok_Button, this.cancel_Button});
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Name = "rejectmessage";
		this.Text = "Reject Message";
		this.ResumeLayout(false);
	}

	public virtual void ok_click(object source, System.EventArgs e)
	{
		try
		{
			constants.rejectmessage = url.Text;
			RegistryKey reg = Registry.CurrentUser.CreateSubKey(constants.basekey);
			reg.SetValue("rejectmessage", url.Text);
			// DialogResult is set only after the registry write, so a failed write keeps the
			// dialog open though constants already holds the new text.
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
