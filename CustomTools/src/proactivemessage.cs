/*
 * Collects a message for visitor v and hands it to v.sendmessage, prefixed with the operator name,
 * trimmed, and with each \n turned into <br>.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Writes and sends a message to a visitor who is browsing but not chatting. The text goes out
/// like an operator's chat line; an empty text is not sent.
/// </summary>
public class proactivemessage : System.Windows.Forms.Form
{
	public visitor v;
	public Label l1;
	public TextBox text;
	public Button send_Button;
	public Button cancel_Button;
	public proactivemessage(visitor v)
	{
		this.v = v;
		InitializeComponent();
		try
		{
			this.Icon = new Icon(constants.icon_application);
		}
		catch (Exception e)
		{
		}
	}
	private void InitializeComponent()
	{
		this.l1 = new Label();
		this.text = new TextBox();
		this.send_Button = new Button();
		this.cancel_Button = new Button();
		this.SuspendLayout();
		this.l1.Location = new Point(8, 8);
		this.l1.Size = new Size(376, 32);
		this.l1.Text = strings.proactprompt2 + v.ip + strings.proactprompt3;
		this.text.Location = new Point(8, 44);
		this.text.Multiline = true;
		this.text.ScrollBars = ScrollBars.Vertical;
		this.text.Size = new Size(376, 80);
		this.send_Button.Location = new Point(216, 132);
		this.send_Button.Size = new Size(80, 24);
		this.send_Button.Text = strings.proactprompt4;
		this.send_Button.Click += new EventHandler(this.send_click);
		this.cancel_Button.Location = new Point(304, 132);
		this.cancel_Button.Size = new Size(80, 24);
		this.cancel_Button.Text = strings.proactprompt5;
		this.cancel_Button.DialogResult = DialogResult.Cancel;
		this.Controls.Add(this.l1);
		this.Controls.Add(this.text);
		this.Controls.Add(this.send_Button);
		this.Controls.Add(this.cancel_Button);
		this.CancelButton = this.cancel_Button;
		this.ClientSize = new Size(392, 164);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = strings.proactprompt1;
		this.ResumeLayout(false);
	}
	public virtual void send_click(object source, EventArgs e)
	{
		try
		{
			// Whitespace-only text counts as empty: a notice is shown and the form stays open.
			if (text.Text.Trim().Length == 0)
			{
				MessageBox.Show(strings.proactprompt6, constants.appname);
				return;
			}
			l1.Text = strings.sendingproactmessage;
			v.sendmessage(" " + constants.opname + " : " + text.Text.Trim().Replace("\n", "<br>"));
			this.Close();
		}
		catch (Exception ex)
		{
		}
	}
}
