/*
 * Dialog that edits six sound file paths. The constructor fills one text box per event from the
 * values held in constants. Each "..." button opens a file picker for the box stored in its Tag.
 * OK copies every box back into constants and writes the same text under the matching value name
 * of the constants.basekey key in HKEY_CURRENT_USER. Cancel closes without touching either store.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

/// <summary>
/// Chooses the wave files played when a chat ends (chatterminated), a message comes in
/// (newmessage), a visitor arrives (newvisitor), a chat is requested (tringtring), the connection
/// drops (disconnect) and another operator writes (opmessage). Each text box is named after its
/// registry value; "..." picks a file.
/// </summary>
public class soundfiles : System.Windows.Forms.Form
{
	public System.Windows.Forms.TextBox chatterminated;
	public System.Windows.Forms.TextBox newmessage;
	public System.Windows.Forms.TextBox newvisitor;
	public System.Windows.Forms.TextBox tringtring;
	public System.Windows.Forms.TextBox disconnect;
	public System.Windows.Forms.TextBox opmessage;
	public System.Windows.Forms.Button Ok_Button;
	public System.Windows.Forms.Button cancel_Button;

	public soundfiles()
	{
		InitializeComponent();
		this.Icon = new System.Drawing.Icon(constants.icon_application);
		// Boxes start with the current paths, so a box left alone writes its old value back on OK.
		chatterminated.Text = constants.chatterminated;
		newmessage.Text = constants.newmessage;
		newvisitor.Text = constants.newvisitor;
		tringtring.Text = constants.tringtring;
		disconnect.Text = constants.disconnect;
		opmessage.Text = constants.opmessage;
	}

	/// <summary>
	/// Builds one row at vertical offset y. The button's Tag holds the row's text box, so
	/// browse_click finds its box from the sender alone. Example: y = 38 puts the label at 41 and
	/// the button at 37, lining them up with the box at 38.
	/// </summary>
	private TextBox addrow(string label, string name, int y)
	{
		Label l = new Label();
		l.Location = new Point(5, y + 3);
		l.Size = new Size(115, 20);
		l.Text = label;
		TextBox t = new TextBox();
		t.Location = new Point(125, y);
		t.Size = new Size(250, 20);
		t.Name = name;
		Button b = new Button();
		b.Location = new Point(380, y - 1);
		b.Size = new Size(30, 22);
		b.Text = "...";
		b.Tag = t;
		b.Click += new System.EventHandler(this.browse_click);
		this.Controls.Add(l);
		this.Controls.Add(t);
		this.Controls.Add(b);
		return t;
	}

	private void InitializeComponent()
	{
		this.SuspendLayout();
		this.chatterminated = addrow("Chat ended:", "chatterminated", 10);
		this.newmessage = addrow("New message:", "newmessage", 38);
		this.newvisitor = addrow("New visitor:", "newvisitor", 66);
		this.tringtring = addrow("Chat request:", "tringtring", 94);
		this.disconnect = addrow("Disconnected:", "disconnect", 122);
		this.opmessage = addrow("Operator message:", "opmessage", 150);
		this.Ok_Button = new System.Windows.Forms.Button();
		this.Ok_Button.Location = new Point(250, 185);
		this.Ok_Button.Size = new Size(75, 23);
		this.Ok_Button.Text = "OK";
		this.Ok_Button.Click += new System.EventHandler(this.ok_click);
		this.cancel_Button = new System.Windows.Forms.Button();
		this.cancel_Button.Location = new Point(335, 185);
		this.cancel_Button.Size = new Size(75, 23);
		this.cancel_Button.Text = "Cancel";
		this.cancel_Button.Click += new System.EventHandler(this.cancel_click);
		this.Controls.Add(this.Ok_Button);
		this.Controls.Add(this.cancel_Button);
		this.AcceptButton = this.Ok_Button;
		this.CancelButton = this.cancel_Button;
		this.ClientSize = new Size(420, 218);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Name = "soundfiles";
		this.Text = "Sounds";
		this.ResumeLayout(false);
	}

	public virtual void browse_click(object source, System.EventArgs e)
	{
		try
		{
			TextBox t = (TextBox)((Button)source).Tag;
			OpenFileDialog open = new OpenFileDialog();
			open.Filter = "Wave files (*.wav)|*.wav|All files (*.*)|*.*";
			// The picker starts in the folder of the current path only when that file exists;
			// otherwise the dialog's default folder is used.
			if (File.Exists(t.Text))
			{
				open.InitialDirectory = Path.GetDirectoryName(t.Text);
			}
			// Cancelling the picker leaves the box unchanged, and any exception is swallowed.
			if (open.ShowDialog(this) == DialogResult.OK)
			{
				t.Text = open.FileName;
			}
		}
		catch (Exception)
		{
		}
	}

	public virtual void ok_click(object source, System.EventArgs e)
	{
		try
		{
			// constants already hold the new paths even if the registry write below throws; the
			// empty catch then leaves DialogResult unset, so the form stays open.
			constants.chatterminated = chatterminated.Text;
			constants.newmessage = newmessage.Text;
			constants.newvisitor = newvisitor.Text;
			constants.tringtring = tringtring.Text;
			constants.disconnect = disconnect.Text;
			constants.opmessage = opmessage.Text;
			RegistryKey reg = Registry.CurrentUser.CreateSubKey(constants.basekey);
			reg.SetValue("chatterminated", chatterminated.Text);
			reg.SetValue("newmessage", newmessage.Text);
			reg.SetValue("newvisitor", newvisitor.Text);
			reg.SetValue("tringtring", tringtring.Text);
			reg.SetValue("disconnect", disconnect.Text);
			reg.SetValue("opmessage", opmessage.Text);
			// Setting DialogResult closes the modal form and makes ShowDialog return OK.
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
