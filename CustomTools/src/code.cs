/*
 * Builds the HTML snippet for the current site id in a read-only box, with a button that copies it
 * and one that closes the window. The constructor picks the title and snippet from which.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The Get Code window: the HTML the site owner puts on the site for this site id, with a button
/// that copies it. 1 is the status icon (links to the chat), 2 the e-mail signature link, 3 the
/// tracking code that reports the visitor's pages.
/// </summary>
public class code : System.Windows.Forms.Form
{
	public int which;
	public TextBox snippet;
	public Button copy_Button;
	public Button close_Button;
	public code(int which)
	{
		this.which = which;
		InitializeComponent();
		try
		{
			this.Icon = new Icon(constants.icon_application);
		}
		catch (Exception e)
		{
		}
		// The parts are joined with no separator, so directorypath must end with a slash before
		// chat.php and includes/ are appended.
		string baseurl = "http://www." + constants.server + constants.directorypath;
		if (which == 1)
		{
			this.Text = strings.statuscode;
			snippet.Text = "<a href=\"" + baseurl + "chat.php?siteid=" + constants.siteid + "\" target=\"_blank\"><img src=\"" + baseurl + "includes/statusicon.php?siteid=" + constants.siteid + "\" border=\"0\" alt=\"Live Help\"></a>";
		}
		else if (which == 2)
		{
			this.Text = strings.emailsig;
			snippet.Text = "<a href=\"" + baseurl + "chat.php?siteid=" + constants.siteid + "\">Chat with us live</a>";
		}
		else
		{
			// Any which other than 1 or 2 lands here, so 0 or 4 also give the tracking code.
			this.Text = strings.trackercode;
			snippet.Text = "<script type=\"text/javascript\" src=\"" + baseurl + "includes/track.js?siteid=" + constants.siteid + "\"></script>";
		}
	}
	private void InitializeComponent()
	{
		this.snippet = new TextBox();
		this.copy_Button = new Button();
		this.close_Button = new Button();
		this.SuspendLayout();
		this.snippet.Location = new Point(8, 8);
		this.snippet.Multiline = true;
		this.snippet.ReadOnly = true;
		this.snippet.ScrollBars = ScrollBars.Vertical;
		this.snippet.Size = new Size(416, 96);
		this.copy_Button.Location = new Point(256, 112);
		this.copy_Button.Size = new Size(80, 24);
		this.copy_Button.Text = "Copy";
		this.copy_Button.Click += new EventHandler(this.copy_click);
		this.close_Button.Location = new Point(344, 112);
		this.close_Button.Size = new Size(80, 24);
		this.close_Button.Text = "Close";
		this.close_Button.Click += new EventHandler(this.close_click);
		this.Controls.Add(this.snippet);
		this.Controls.Add(this.copy_Button);
		this.Controls.Add(this.close_Button);
		this.CancelButton = this.close_Button;
		this.ClientSize = new Size(432, 144);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.StartPosition = FormStartPosition.CenterScreen;
		this.ResumeLayout(false);
	}
	public virtual void copy_click(object source, EventArgs e)
	{
		try
		{
			// Passing true keeps the text on the clipboard after this program exits.
			Clipboard.SetDataObject(snippet.Text, true);
		}
		catch (Exception ex)
		{
		}
	}
	public virtual void close_click(object source, EventArgs e)
	{
		this.Close();
	}
}
