/*
 * Shows a visitor's note fetched from notes.php and, on Save, sends the edited text back on the
 * same URL with an added note parameter. noteurl builds the address from the ids given at
 * construction, and newclient gives both requests a UTF-8 WebClient.
 */
using System;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// The operator's note on a visitor, kept at the server (includes/notes.php): shows the stored
/// note and saves the edited text.
/// </summary>
public class note : System.Windows.Forms.Form
{
	public string sessid;
	public string siteid;
	public string password;
	public Label l1;
	public TextBox notetext;
	public Button save_Button;
	public Button cancel_Button;
	public note(string sessid, string siteid, string password)
	{
		this.sessid = sessid;
		this.siteid = siteid;
		this.password = password;
		InitializeComponent();
		try
		{
			this.Icon = new Icon(constants.icon_application);
			// Trailing line breaks are cut from the reply; on any failure the box stays empty and
			// the form still opens.
			notetext.Text = newclient().DownloadString(noteurl()).TrimEnd('\r', '\n');
		}
		catch (Exception e)
		{
		}
	}
	private void InitializeComponent()
	{
		this.l1 = new Label();
		this.notetext = new TextBox();
		this.save_Button = new Button();
		this.cancel_Button = new Button();
		this.SuspendLayout();
		this.l1.Location = new Point(8, 8);
		this.l1.Size = new Size(376, 16);
		this.l1.Text = "Note on this visitor (session " + sessid + "):";
		this.notetext.Location = new Point(8, 28);
		this.notetext.Multiline = true;
		this.notetext.ScrollBars = ScrollBars.Vertical;
		this.notetext.Size = new Size(376, 120);
		this.save_Button.Location = new Point(216, 156);
		this.save_Button.Size = new Size(80, 24);
		this.save_Button.Text = "Save";
		this.save_Button.Click += new EventHandler(this.save_click);
		this.cancel_Button.Location = new Point(304, 156);
		this.cancel_Button.Size = new Size(80, 24);
		this.cancel_Button.Text = "Cancel";
		this.cancel_Button.DialogResult = DialogResult.Cancel;
		this.cancel_Button.Click += new EventHandler(this.cancel_click);
		this.Controls.Add(this.l1);
		this.Controls.Add(this.notetext);
		this.Controls.Add(this.save_Button);
		this.Controls.Add(this.cancel_Button);
		this.CancelButton = this.cancel_Button;
		this.ClientSize = new Size(392, 188);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = "Visitor Note";
		this.ResumeLayout(false);
	}
	public virtual WebClient newclient()
	{
		WebClient wc = new WebClient();
		wc.Encoding = Encoding.UTF8;
		return wc;
	}
	public virtual string noteurl()
	{
		return "http://www." + constants.server + constants.directorypath + "includes/notes.php?siteid=" + Uri.EscapeDataString(siteid) + "&password=" + Uri.EscapeDataString(password) + "&sessid=" + Uri.EscapeDataString(sessid);
	}
	// The note is not modal, so Cancel closes it itself.
	public virtual void cancel_click(object source, EventArgs e)
	{
		this.Close();
	}
	public virtual void save_click(object source, EventArgs e)
	{
		try
		{
			newclient().DownloadString(noteurl() + "&note=" + Uri.EscapeDataString(notetext.Text));
			// Closing waits for the save request to return, so a failed save leaves the form open
			// with the text kept.
			this.Close();
		}
		catch (Exception ex)
		{
		}
	}
}
