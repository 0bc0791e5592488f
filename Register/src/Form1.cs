/*
 * A setup wizard that reads the install folder from the current user's registry, then moves
 * through pages on one form by rebinding the Next button's Click handler. The constructor must run
 * InitBlock before InitializeComponent, because the icon path uses basedir. Next starts at
 * firstclick, which hands over to secondclick. secondclick opens the login dialog and, once it
 * returns OK, shows the finish page through thirdclick. From then on Next, like Cancel, runs
 * cancel_method and ends the process.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Text;
using Microsoft.Win32;
using System.Configuration;
using System.Resources;

public class Form1 : System.Windows.Forms.Form
{
	/// <summary>
	/// Read once when the type is first used; these names fill the registry path and the wizard's
	/// texts.
	/// </summary>
	public static string Brand_Name = ConfigurationSettings.AppSettings["appname"];
	public static string Company_Name = ConfigurationSettings.AppSettings["Company_Name"];
	internal RegistryKey mykey;
	internal string basedir;
	internal Bitmap image1;
	internal TextBox SiteID;
	internal TextBox password;
	internal Button next;
	internal Button cancel;
	internal Button signup;
	internal Label welcome;
	internal Label welcome2;
	internal Label welcome3;
	internal Label welcome4;
	internal CheckBox savepassword;
	internal Label userlabel;
	internal Label pwdlabel;

	private void InitBlock()
	{
		// The field basekey is initialised before the constructor body runs, so the path already holds
		// both names. If that key is missing, OpenSubKey returns null and the next line throws,
		// which stops the form from being built.
		mykey = Registry.CurrentUser.OpenSubKey(basekey);
		// A missing basedir value makes GetValue return null, so ToString throws here too.
		basedir = mykey.GetValue("basedir").ToString();
	}

	/// <summary>
	/// The static names are set before this instance field, so the path is built from them. A
	/// missing app setting is joined in as empty text.
	/// </summary>
	private string basekey = "Software\\" + Company_Name + "\\" + Brand_Name + "\\";
	internal Container components = new Container();

	public Form1()
	{
		InitBlock();
		InitializeComponent();
		// This runs after InitializeComponent, so it replaces the icon taken from resources.
		this.Icon = new Icon(basedir + "\\icons\\app.ico");
	}

	/// <summary>
	/// Ends the whole process with exit code 0 rather than just closing the form; both Cancel and
	/// the Finish button land here.
	/// </summary>
	public virtual void cancel_method(object sender, EventArgs e)
	{
		Environment.Exit(0);
	}

	public virtual void signup_method(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Turns the page into the finish page: the entry controls and Cancel are removed, and Next
	/// shifts 85 pixels right, so a button at Left 200 ends at 285.
	/// </summary>
	public virtual void thirdclick(object sender, EventArgs e)
	{
		welcome.Visible = false;
		next.Text = "Finish";
		next.Left = next.Left + 85;
		Controls.Remove(cancel);
		Controls.Remove(SiteID);
		Controls.Remove(password);
		Controls.Remove(savepassword);
		userlabel.Text = "Congratulations!You have finished setting up " + Company_Name + ".";
		pwdlabel.Text = "Click finish to launch " + Company_Name + ".";
		userlabel.Width = 280;
		pwdlabel.Width = 280;
		next.Click -= thirdclick;
		next.Click += cancel_method;
		userlabel.Location = new Point(0, 30);
		pwdlabel.Location = new Point(0, 80);
	}

	public virtual void secondclick(object sender, EventArgs e)
	{
		// The form is hidden while the login dialog is open, because ShowDialog blocks until it
		// closes.
		Visible = false;
		Login_Box login_box = new Login_Box(this);
		// Closed without an account checked and stored, the wizard stays on this page, and
		// Next opens the dialog again.
		if (login_box.ShowDialog() != DialogResult.OK)
		{
			Visible = true;
			return;
		}
		Controls.Remove(welcome3);
		Controls.Remove(welcome2);
		Controls.Remove(welcome4);
		signup.Visible = false;
		userlabel.Width = 60;
		pwdlabel.Width = 60;
		userlabel.Location = new Point(0, 120);
		pwdlabel.Location = new Point(0, 160);
		SiteID.Location = new Point(80, 120);
		SiteID.BorderStyle = BorderStyle.FixedSingle;
		password.Location = new Point(80, 160);
		password.BorderStyle = BorderStyle.FixedSingle;
		password.PasswordChar = '*';
		savepassword.Location = new Point(4, 190);
		savepassword.Text = "Save Password";
		Controls.Add(SiteID);
		Controls.Add(password);
		Controls.Add(userlabel);
		Controls.Add(pwdlabel);
		Controls.Add(savepassword);
		// The handlers are swapped before thirdclick is called, so its own removal finds itself.
		// After that, Next is bound only to cancel_method.
		next.Click -= secondclick;
		next.Click += thirdclick;
		// The finish page is built as soon as the login dialog closes, with no extra click.
		thirdclick(sender, e);
		Visible = true;
	}

	/// <summary>
	/// Only rewrites the text of labels that already exist; the Sign Up button gets its handler but
	/// stays hidden.
	/// </summary>
	public virtual void firstclick(object sender, EventArgs e)
	{
		welcome.Text = "You need to be a member of " + Company_Name + " " + Brand_Name + " to Sign-In.";
		welcome2.Text = "";
		welcome3.Text = "Once you have your " + Brand_Name + " username, click next to continue. ";
		welcome4.Text = " ";
		signup.Click += signup_method;
		signup.Text = "Sign Up";
		signup.Visible = false;
		// Each page removes its own handler, so one click moves on by exactly one page.
		next.Click -= firstclick;
		next.Click += secondclick;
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

	/// <summary>
	/// Control properties come from Form1's resources; welcome.Text and the title come from app
	/// settings through AppSettingsReader, which throws if either key is missing. Next starts bound
	/// to firstclick and is the AcceptButton, so Enter also advances a page.
	/// </summary>
	private void InitializeComponent()
	{
		ResourceManager resources = new ResourceManager(typeof(Form1));
		AppSettingsReader configurationAppSettings = new AppSettingsReader();
		SiteID = new TextBox();
		password = new TextBox();
		next = new Button();
		cancel = new Button();
		signup = new Button();
		welcome = new Label();
		welcome2 = new Label();
		welcome3 = new Label();
		welcome4 = new Label();
		savepassword = new CheckBox();
		userlabel = new Label();
		pwdlabel = new Label();
		SuspendLayout();
		SiteID.AccessibleDescription = resources.GetString("SiteID.AccessibleDescription");
		SiteID.AccessibleName = resources.GetString("SiteID.AccessibleName");
		SiteID.Anchor = (AnchorStyles)resources.GetObject("SiteID.Anchor");
		SiteID.AutoSize = (bool)resources.GetObject("SiteID.AutoSize");
		SiteID.BackgroundImage = (Image)resources.GetObject("SiteID.BackgroundImage");
		SiteID.Dock = (DockStyle)resources.GetObject("SiteID.Dock");
		SiteID.Enabled = (bool)resources.GetObject("SiteID.Enabled");
		SiteID.Font = (Font)resources.GetObject("SiteID.Font");
		SiteID.ImeMode = (ImeMode)resources.GetObject("SiteID.ImeMode");
		SiteID.Location = (Point)resources.GetObject("SiteID.Location");
		SiteID.MaxLength = (int)resources.GetObject("SiteID.MaxLength");
		SiteID.Multiline = (bool)resources.GetObject("SiteID.Multiline");
		SiteID.Name = "SiteID";
		SiteID.PasswordChar = (char)resources.GetObject("SiteID.PasswordChar");
		SiteID.RightToLeft = (RightToLeft)resources.GetObject("SiteID.RightToLeft");
		SiteID.ScrollBars = (ScrollBars)resources.GetObject("SiteID.ScrollBars");
		SiteID.Size = (Size)resources.GetObject("SiteID.Size");
		SiteID.TabIndex = (int)resources.GetObject("SiteID.TabIndex");
		SiteID.Text = resources.GetString("SiteID.Text");
		SiteID.TextAlign = (HorizontalAlignment)resources.GetObject("SiteID.TextAlign");
		SiteID.Visible = (bool)resources.GetObject("SiteID.Visible");
		SiteID.WordWrap = (bool)resources.GetObject("SiteID.WordWrap");
		password.AccessibleDescription = resources.GetString("password.AccessibleDescription");
		password.AccessibleName = resources.GetString("password.AccessibleName");
		password.Anchor = (AnchorStyles)resources.GetObject("password.Anchor");
		password.AutoSize = (bool)resources.GetObject("password.AutoSize");
		password.BackgroundImage = (Image)resources.GetObject("password.BackgroundImage");
		password.Dock = (DockStyle)resources.GetObject("password.Dock");
		password.Enabled = (bool)resources.GetObject("password.Enabled");
		password.Font = (Font)resources.GetObject("password.Font");
		password.ImeMode = (ImeMode)resources.GetObject("password.ImeMode");
		password.Location = (Point)resources.GetObject("password.Location");
		password.MaxLength = (int)resources.GetObject("password.MaxLength");
		password.Multiline = (bool)resources.GetObject("password.Multiline");
		password.Name = "password";
		password.PasswordChar = (char)resources.GetObject("password.PasswordChar");
		password.RightToLeft = (RightToLeft)resources.GetObject("password.RightToLeft");
		password.ScrollBars = (ScrollBars)resources.GetObject("password.ScrollBars");
		password.Size = (Size)resources.GetObject("password.Size");
		password.TabIndex = (int)resources.GetObject("password.TabIndex");
		password.Text = resources.GetString("password.Text");
		password.TextAlign = (HorizontalAlignment)resources.GetObject("password.TextAlign");
		password.Visible = (bool)resources.GetObject("password.Visible");
		password.WordWrap = (bool)resources.GetObject("password.WordWrap");
		next.AccessibleDescription = resources.GetString("next.AccessibleDescription");
		next.AccessibleName = resources.GetString("next.AccessibleName");
		next.Anchor = (AnchorStyles)resources.GetObject("next.Anchor");
		next.BackgroundImage = (Image)resources.GetObject("next.BackgroundImage");
		next.Dock = (DockStyle)resources.GetObject("next.Dock");
		next.Enabled = (bool)resources.GetObject("next.Enabled");
		next.FlatStyle = (FlatStyle)resources.GetObject("next.FlatStyle");
		next.Font = (Font)resources.GetObject("next.Font");
		next.Image = (Image)resources.GetObject("next.Image");
		next.ImageAlign = (ContentAlignment)resources.GetObject("next.ImageAlign");
		next.ImageIndex = (int)resources.GetObject("next.ImageIndex");
		next.ImeMode = (ImeMode)resources.GetObject("next.ImeMode");
		next.Location = (Point)resources.GetObject("next.Location");
		next.Name = "next";
		next.RightToLeft = (RightToLeft)resources.GetObject("next.RightToLeft");
		next.Size = (Size)resources.GetObject("next.Size");
		next.TabIndex = (int)resources.GetObject("next.TabIndex");
		next.Text = resources.GetString("next.Text");
		next.TextAlign = (ContentAlignment)resources.GetObject("next.TextAlign");
		next.Visible = (bool)resources.GetObject("next.Visible");
		next.Click += firstclick;
		cancel.AccessibleDescription = resources.GetString("cancel.AccessibleDescription");
		cancel.AccessibleName = resources.GetString("cancel.AccessibleName");
		cancel.Anchor = (AnchorStyles)resources.GetObject("cancel.Anchor");
		cancel.BackgroundImage = (Image)resources.GetObject("cancel.BackgroundImage");
		cancel.DialogResult = DialogResult.Cancel;
		cancel.Dock = (DockStyle)resources.GetObject("cancel.Dock");
		cancel.Enabled = (bool)resources.GetObject("cancel.Enabled");
		cancel.FlatStyle = (FlatStyle)resources.GetObject("cancel.FlatStyle");
		cancel.Font = (Font)resources.GetObject("cancel.Font");
		cancel.Image = (Image)resources.GetObject("cancel.Image");
		cancel.ImageAlign = (ContentAlignment)resources.GetObject("cancel.ImageAlign");
		cancel.ImageIndex = (int)resources.GetObject("cancel.ImageIndex");
		cancel.ImeMode = (ImeMode)resources.GetObject("cancel.ImeMode");
		cancel.Location = (Point)resources.GetObject("cancel.Location");
		cancel.Name = "cancel";
		cancel.RightToLeft = (RightToLeft)resources.GetObject("cancel.RightToLeft");
		cancel.Size = (Size)resources.GetObject("cancel.Size");
		cancel.TabIndex = (int)resources.GetObject("cancel.TabIndex");
		cancel.Text = resources.GetString("cancel.Text");
		cancel.TextAlign = (ContentAlignment)resources.GetObject("cancel.TextAlign");
		cancel.Visible = (bool)resources.GetObject("cancel.Visible");
		cancel.Click += cancel_method;
		signup.AccessibleDescription = resources.GetString("signup.AccessibleDescription");
		signup.AccessibleName = resources.GetString("signup.AccessibleName");
		signup.Anchor = (AnchorStyles)resources.GetObject("signup.Anchor");
		signup.BackgroundImage = (Image)resources.GetObject("signup.BackgroundImage");
		signup.Dock = (DockStyle)resources.GetObject("signup.Dock");
		signup.Enabled = (bool)resources.GetObject("signup.Enabled");
		signup.FlatStyle = (FlatStyle)resources.GetObject("signup.FlatStyle");
		signup.Font = (Font)resources.GetObject("signup.Font");
		signup.Image = (Image)resources.GetObject("signup.Image");
		signup.ImageAlign = (ContentAlignment)resources.GetObject("signup.ImageAlign");
		signup.ImageIndex = (int)resources.GetObject("signup.ImageIndex");
		signup.ImeMode = (ImeMode)resources.GetObject("signup.ImeMode");
		signup.Location = (Point)resources.GetObject("signup.Location");
		signup.Name = "signup";
		signup.RightToLeft = (RightToLeft)resources.GetObject("signup.RightToLeft");
		signup.Size = (Size)resources.GetObject("signup.Size");
		signup.TabIndex = (int)resources.GetObject("signup.TabIndex");
		signup.Text = resources.GetString("signup.Text");
		signup.TextAlign = (ContentAlignment)resources.GetObject("signup.TextAlign");
		signup.Visible = (bool)resources.GetObject("signup.Visible");
		welcome.AccessibleDescription = resources.GetString("welcome.AccessibleDescription");
		welcome.AccessibleName = resources.GetString("welcome.AccessibleName");
		welcome.Anchor = (AnchorStyles)resources.GetObject("welcome.Anchor");
		welcome.AutoSize = (bool)resources.GetObject("welcome.AutoSize");
		welcome.Dock = (DockStyle)resources.GetObject("welcome.Dock");
		welcome.Enabled = (bool)resources.GetObject("welcome.Enabled");
		welcome.Font = (Font)resources.GetObject("welcome.Font");
		welcome.Image = (Image)resources.GetObject("welcome.Image");
		welcome.ImageAlign = (ContentAlignment)resources.GetObject("welcome.ImageAlign");
		welcome.ImageIndex = (int)resources.GetObject("welcome.ImageIndex");
		welcome.ImeMode = (ImeMode)resources.GetObject("welcome.ImeMode");
		welcome.Location = (Point)resources.GetObject("welcome.Location");
		welcome.Name = "welcome";
		welcome.RightToLeft = (RightToLeft)resources.GetObject("welcome.RightToLeft");
		welcome.Size = (Size)resources.GetObject("welcome.Size");
		welcome.TabIndex = (int)resources.GetObject("welcome.TabIndex");
		welcome.Text = configurationAppSettings.GetValue("welcome.Text", typeof(string)).ToString();
		welcome.TextAlign = (ContentAlignment)resources.GetObject("welcome.TextAlign");
		welcome.Visible = (bool)resources.GetObject("welcome.Visible");
		welcome2.AccessibleDescription = resources.GetString("welcome2.AccessibleDescription");
		welcome2.AccessibleName = resources.GetString("welcome2.AccessibleName");
		welcome2.Anchor = (AnchorStyles)resources.GetObject("welcome2.Anchor");
		welcome2.AutoSize = (bool)resources.GetObject("welcome2.AutoSize");
		welcome2.Dock = (DockStyle)resources.GetObject("welcome2.Dock");
		welcome2.Enabled = (bool)resources.GetObject("welcome2.Enabled");
		welcome2.Font = (Font)resources.GetObject("welcome2.Font");
		welcome2.Image = (Image)resources.GetObject("welcome2.Image");
		welcome2.ImageAlign = (ContentAlignment)resources.GetObject("welcome2.ImageAlign");
		welcome2.ImageIndex = (int)resources.GetObject("welcome2.ImageIndex");
		welcome2.ImeMode = (ImeMode)resources.GetObject("welcome2.ImeMode");
		welcome2.Location = (Point)resources.GetObject("welcome2.Location");
		welcome2.Name = "welcome2";
		welcome2.RightToLeft = (RightToLeft)resources.GetObject("welcome2.RightToLeft");
		welcome2.Size = (Size)resources.GetObject("welcome2.Size");
		welcome2.TabIndex = (int)resources.GetObject("welcome2.TabIndex");
		welcome2.Text = resources.GetString("welcome2.Text");
		welcome2.TextAlign = (ContentAlignment)resources.GetObject("welcome2.TextAlign");
		welcome2.Visible = (bool)resources.GetObject("welcome2.Visible");
		welcome3.AccessibleDescription = resources.GetString("welcome3.AccessibleDescription");
		welcome3.AccessibleName = resources.GetString("welcome3.AccessibleName");
		welcome3.Anchor = (AnchorStyles)resources.GetObject("welcome3.Anchor");
		welcome3.AutoSize = (bool)resources.GetObject("welcome3.AutoSize");
		welcome3.Dock = (DockStyle)resources.GetObject("welcome3.Dock");
		welcome3.Enabled = (bool)resources.GetObject("welcome3.Enabled");
		welcome3.Font = (Font)resources.GetObject("welcome3.Font");
		welcome3.Image = (Image)resources.GetObject("welcome3.Image");
		welcome3.ImageAlign = (ContentAlignment)resources.GetObject("welcome3.ImageAlign");
		welcome3.ImageIndex = (int)resources.GetObject("welcome3.ImageIndex");
		welcome3.ImeMode = (ImeMode)resources.GetObject("welcome3.ImeMode");
		welcome3.Location = (Point)resources.GetObject("welcome3.Location");
		welcome3.Name = "welcome3";
		welcome3.RightToLeft = (RightToLeft)resources.GetObject("welcome3.RightToLeft");
		welcome3.Size = (Size)resources.GetObject("welcome3.Size");
		welcome3.TabIndex = (int)resources.GetObject("welcome3.TabIndex");
		welcome3.Text = resources.GetString("welcome3.Text");
		welcome3.TextAlign = (ContentAlignment)resources.GetObject("welcome3.TextAlign");
		welcome3.Visible = (bool)resources.GetObject("welcome3.Visible");
		welcome4.AccessibleDescription = resources.GetString("welcome4.AccessibleDescription");
		welcome4.AccessibleName = resources.GetString("welcome4.AccessibleName");
		welcome4.Anchor = (AnchorStyles)resources.GetObject("welcome4.Anchor");
		welcome4.AutoSize = (bool)resources.GetObject("welcome4.AutoSize");
		welcome4.Dock = (DockStyle)resources.GetObject("welcome4.Dock");
		welcome4.Enabled = (bool)resources.GetObject("welcome4.Enabled");
		welcome4.Font = (Font)resources.GetObject("welcome4.Font");
		welcome4.Image = (Image)resources.GetObject("welcome4.Image");
		welcome4.ImageAlign = (ContentAlignment)resources.GetObject("welcome4.ImageAlign");
		welcome4.ImageIndex = (int)resources.GetObject("welcome4.ImageIndex");
		welcome4.ImeMode = (ImeMode)resources.GetObject("welcome4.ImeMode");
		welcome4.Location = (Point)resources.GetObject("welcome4.Location");
		welcome4.Name = "welcome4";
		welcome4.RightToLeft = (RightToLeft)resources.GetObject("welcome4.RightToLeft");
		welcome4.Size = (Size)resources.GetObject("welcome4.Size");
		welcome4.TabIndex = (int)resources.GetObject("welcome4.TabIndex");
		welcome4.Text = resources.GetString("welcome4.Text");
		welcome4.TextAlign = (ContentAlignment)resources.GetObject("welcome4.TextAlign");
		welcome4.Visible = (bool)resources.GetObject("welcome4.Visible");
		savepassword.AccessibleDescription = resources.GetString("savepassword.AccessibleDescription");
		savepassword.AccessibleName = resources.GetString("savepassword.AccessibleName");
		savepassword.Anchor = (AnchorStyles)resources.GetObject("savepassword.Anchor");
		savepassword.Appearance = (Appearance)resources.GetObject("savepassword.Appearance");
		savepassword.BackgroundImage = (Image)resources.GetObject("savepassword.BackgroundImage");
		savepassword.CheckAlign = (ContentAlignment)resources.GetObject("savepassword.CheckAlign");
		savepassword.Dock = (DockStyle)resources.GetObject("savepassword.Dock");
		savepassword.Enabled = (bool)resources.GetObject("savepassword.Enabled");
		savepassword.FlatStyle = (FlatStyle)resources.GetObject("savepassword.FlatStyle");
		savepassword.Font = (Font)resources.GetObject("savepassword.Font");
		savepassword.Image = (Image)resources.GetObject("savepassword.Image");
		savepassword.ImageAlign = (ContentAlignment)resources.GetObject("savepassword.ImageAlign");
		savepassword.ImageIndex = (int)resources.GetObject("savepassword.ImageIndex");
		savepassword.ImeMode = (ImeMode)resources.GetObject("savepassword.ImeMode");
		savepassword.Location = (Point)resources.GetObject("savepassword.Location");
		savepassword.Name = "savepassword";
		savepassword.RightToLeft = (RightToLeft)resources.GetObject("savepassword.RightToLeft");
		savepassword.Size = (Size)resources.GetObject("savepassword.Size");
		savepassword.TabIndex = (int)resources.GetObject("savepassword.TabIndex");
		savepassword.Text = resources.GetString("savepassword.Text");
		savepassword.TextAlign = (ContentAlignment)resources.GetObject("savepassword.TextAlign");
		savepassword.Visible = (bool)resources.GetObject("savepassword.Visible");
		userlabel.AccessibleDescription = resources.GetString("userlabel.AccessibleDescription");
		userlabel.AccessibleName = resources.GetString("userlabel.AccessibleName");
		userlabel.Anchor = (AnchorStyles)resources.GetObject("userlabel.Anchor");
		userlabel.AutoSize = (bool)resources.GetObject("userlabel.AutoSize");
		userlabel.Dock = (DockStyle)resources.GetObject("userlabel.Dock");
		userlabel.Enabled = (bool)resources.GetObject("userlabel.Enabled");
		userlabel.Font = (Font)resources.GetObject("userlabel.Font");
		userlabel.Image = (Image)resources.GetObject("userlabel.Image");
		userlabel.ImageAlign = (ContentAlignment)resources.GetObject("userlabel.ImageAlign");
		userlabel.ImageIndex = (int)resources.GetObject("userlabel.ImageIndex");
		userlabel.ImeMode = (ImeMode)resources.GetObject("userlabel.ImeMode");
		userlabel.Location = (Point)resources.GetObject("userlabel.Location");
		userlabel.Name = "userlabel";
		userlabel.RightToLeft = (RightToLeft)resources.GetObject("userlabel.RightToLeft");
		userlabel.Size = (Size)resources.GetObject("userlabel.Size");
		userlabel.TabIndex = (int)resources.GetObject("userlabel.TabIndex");
		userlabel.Text = resources.GetString("userlabel.Text");
		userlabel.TextAlign = (ContentAlignment)resources.GetObject("userlabel.TextAlign");
		userlabel.Visible = (bool)resources.GetObject("userlabel.Visible");
		pwdlabel.AccessibleDescription = resources.GetString("pwdlabel.AccessibleDescription");
		pwdlabel.AccessibleName = resources.GetString("pwdlabel.AccessibleName");
		pwdlabel.Anchor = (AnchorStyles)resources.GetObject("pwdlabel.Anchor");
		pwdlabel.AutoSize = (bool)resources.GetObject("pwdlabel.AutoSize");
		pwdlabel.Dock = (DockStyle)resources.GetObject("pwdlabel.Dock");
		pwdlabel.Enabled = (bool)resources.GetObject("pwdlabel.Enabled");
		pwdlabel.Font = (Font)resources.GetObject("pwdlabel.Font");
		pwdlabel.Image = (Image)resources.GetObject("pwdlabel.Image");
		pwdlabel.ImageAlign = (ContentAlignment)resources.GetObject("pwdlabel.ImageAlign");
		pwdlabel.ImageIndex = (int)resources.GetObject("pwdlabel.ImageIndex");
		pwdlabel.ImeMode = (ImeMode)resources.GetObject("pwdlabel.ImeMode");
		pwdlabel.Location = (Point)resources.GetObject("pwdlabel.Location");
		pwdlabel.Name = "pwdlabel";
		pwdlabel.RightToLeft = (RightToLeft)resources.GetObject("pwdlabel.RightToLeft");
		pwdlabel.Size = (Size)resources.GetObject("pwdlabel.Size");
		pwdlabel.TabIndex = (int)resources.GetObject("pwdlabel.TabIndex");
		pwdlabel.Text = resources.GetString("pwdlabel.Text");
		pwdlabel.TextAlign = (ContentAlignment)resources.GetObject("pwdlabel.TextAlign");
		pwdlabel.Visible = (bool)resources.GetObject("pwdlabel.Visible");
		AcceptButton = next;
		AccessibleDescription = resources.GetString("$this.AccessibleDescription");
		AccessibleName = resources.GetString("$this.AccessibleName");
		AutoScaleBaseSize = (Size)resources.GetObject("$this.AutoScaleBaseSize");
		AutoScroll = (bool)resources.GetObject("$this.AutoScroll");
		AutoScrollMargin = (Size)resources.GetObject("$this.AutoScrollMargin");
		AutoScrollMinSize = (Size)resources.GetObject("$this.AutoScrollMinSize");
		BackColor = SystemColors.Control;
		BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
		CancelButton = cancel;
		ClientSize = (Size)resources.GetObject("$this.ClientSize");
		Controls.Add(signup);
		Controls.Add(welcome);
		Controls.Add(welcome2);
		Controls.Add(welcome3);
		Controls.Add(welcome4);
		Controls.Add(next);
		Controls.Add(cancel);
		Enabled = (bool)resources.GetObject("$this.Enabled");
		Font = (Font)resources.GetObject("$this.Font");
		FormBorderStyle = FormBorderStyle.FixedDialog;
		Icon = (Icon)resources.GetObject("$this.Icon");
		ImeMode = (ImeMode)resources.GetObject("$this.ImeMode");
		Location = (Point)resources.GetObject("$this.Location");
		MaximizeBox = false;
		MaximumSize = (Size)resources.GetObject("$this.MaximumSize");
		MinimizeBox = false;
		MinimumSize = (Size)resources.GetObject("$this.MinimumSize");
		Name = "Form1";
		RightToLeft = (RightToLeft)resources.GetObject("$this.RightToLeft");
		StartPosition = (FormStartPosition)resources.GetObject("$this.StartPosition");
		Text = configurationAppSettings.GetValue("Form1.Text", typeof(string)).ToString();
		ResumeLayout(false);
	}

	[STAThread]
	public static void Main(string[] args)
	{
		// Run returns once the form closes; Environment.Exit in cancel_method ends the process
		// before that.
		Application.Run(new Form1());
	}
}
