using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Shows a system alert of the service: its title, its text and a link that opens its URL in the
/// browser. The window runs on its own thread so that the reader thread goes on.
/// </summary>
public class alertthread
{
	public string content;
	public string url;
	public string title;
	public Thread thread;
	public alertthread(string content, string url, string title)
	{
		this.content = content;
		this.url = url;
		this.title = title;
		try
		{
			thread = new Thread(new ThreadStart(showalert));
			thread.Name = "System Alert Thread";
			thread.Start();
		}
		catch (Exception e)
		{
		}
	}
	public virtual void showalert()
	{
		try
		{
			Form alert = new Form();
			Label text = new Label();
			LinkLabel link = new LinkLabel();
			Button ok = new Button();
			text.Location = new Point(8, 8);
			text.Size = new Size(384, 96);
			text.Text = content;
			link.Location = new Point(8, 112);
			link.Size = new Size(384, 16);
			link.Text = url;
			link.LinkClicked += new LinkLabelLinkClickedEventHandler(link_clicked);
			ok.Location = new Point(312, 136);
			ok.Size = new Size(80, 24);
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			alert.Controls.Add(text);
			alert.Controls.Add(link);
			alert.Controls.Add(ok);
			alert.AcceptButton = ok;
			alert.ClientSize = new Size(400, 168);
			alert.FormBorderStyle = FormBorderStyle.FixedDialog;
			alert.MaximizeBox = false;
			alert.MinimizeBox = false;
			alert.StartPosition = FormStartPosition.CenterScreen;
			alert.TopMost = true;
			alert.Text = title;
			try
			{
				alert.Icon = new Icon(constants.icon_application);
			}
			catch (Exception e)
			{
			}
			alert.ShowDialog();
		}
		catch (Exception e)
		{
		}
	}
	private void link_clicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		Register.BrowserControl.displayURL(url);
	}
}
