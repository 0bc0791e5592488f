using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Help > About: the program's name, its version (constants.version) and the copyright line.
/// </summary>
public class About : System.Windows.Forms.Form
{
	public System.Windows.Forms.Label name;
	public System.Windows.Forms.Label version;
	public System.Windows.Forms.Label copyright;
	public System.Windows.Forms.Button Ok_Button;

	public About()
	{
		InitializeComponent();
		this.Icon = new System.Drawing.Icon(constants.icon_application);
	}

	private void InitializeComponent()
	{
		this.name = new System.Windows.Forms.Label();
		this.version = new System.Windows.Forms.Label();
		this.copyright = new System.Windows.Forms.Label();
		this.Ok_Button = new System.Windows.Forms.Button();
		this.SuspendLayout();
		this.name.Location = new Point(10, 12);
		this.name.Size = new Size(280, 20);
		this.name.Font = new Font(this.Font, FontStyle.Bold);
		this.name.Text = constants.appname;
		this.version.Location = new Point(10, 36);
		this.version.Size = new Size(280, 20);
		this.version.Text = strings.version + " " + constants.version;
		this.copyright.Location = new Point(10, 60);
		this.copyright.Size = new Size(280, 32);
		this.copyright.Text = strings.copyright;
		this.Ok_Button.Location = new Point(215, 100);
		this.Ok_Button.Size = new Size(75, 23);
		this.Ok_Button.Text = strings.ok;
		this.Ok_Button.DialogResult = DialogResult.OK;
		this.Controls.AddRange(new Control[] {this.name, this.version, this.copyright, this.Ok_Button});
		this.AcceptButton = this.Ok_Button;
		this.CancelButton = this.Ok_Button;
		this.ClientSize = new Size(300, 133);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Name = "About";
		this.Text = strings.about + " " + constants.appname;
		this.ResumeLayout(false);
	}
}
