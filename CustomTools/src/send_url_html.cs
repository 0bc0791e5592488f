/*
 * Lets the operator choose a URL to send, either typed in edit1 or picked from saved text files
 * under basedir\Canned Manager\WebPages, and leaves the result in constants.lasturl. On load,
 * ShowDirectory fills presaved recursively; the send button runs sendlink, which validates the
 * choice and sets check, and the dialog closes with OK only when check is true. Layout and text of
 * every control come from the form's resource file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Resources;

public class send_url_html : Form 
{
	public TextBox edit1;
	public Button button2;
	public Button button3;
	ComboBox presaved;
	Label label1;
	public Label label3;

	public send_url_html()
	{
        InitializeComponent();
        Icon = new Icon(constants.icon_application);
	}
	/// <summary>
	/// Set by sendlink; button2_click closes with OK only while this is true.
	/// </summary>
	public bool check = true;
	public Container components = new Container();
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	public void sendlink()
	{
        // The whole text must match: http or https, a host that starts and ends with a letter or
        // digit, then an optional path of letters, digits and the listed punctuation, so
        // surrounding spaces make it fail.
        Regex reg = new Regex("^(ht)tp(s?)\\:\\/\\/[0-9a-zA-Z]([-.\\w]*[0-9a-zA-Z])*(:(0-9)*)*(\\/?)([a-zA-Z0-9\\-\\.\\?\\,\\'\\/\\\\\\+&amp;%\\$#_]*)?$");

        try
        {
            // Exactly one source must be used. A list selection wins only when the typed text is
            // not a valid URL, and a valid typed URL is refused while an item is selected.
            if (presaved.SelectedIndex == -1 && !reg.IsMatch(edit1.Text))
            {
                MessageBox.Show("Please write a valid URL or select from list", constants.appname);
                check = false;
            }
            else if (presaved.SelectedIndex != -1 && reg.IsMatch(edit1.Text))
            {
                MessageBox.Show("Please write a valid URL or select from list", constants.appname);
                check = false;
            }
            else if (presaved.SelectedIndex == -1 && reg.IsMatch(edit1.Text))
            {
                // lasturl changes only on success, so a refused choice leaves the previous value
                // in place.
                constants.lasturl = edit1.Text;
                check = true;
            }
            else
            {
                // Item names are paths relative to Canned Manager without ".txt", so this rebuilds
                // the file path that ShowDirectory trimmed.
                string filename = presaved.SelectedItem.ToString();
                filename = constants.basedir + "\\Canned Manager\\" + filename + ".txt";
                StreamReader sr = File.OpenText(filename);
                string line = "";
                line = sr.ReadToEnd();
                sr.Close();
                // The file's whole content becomes the URL and is not checked against the pattern.
                constants.lasturl = line;
                check = true;

            }

        }
        catch (Exception ex)
        {
            // An unreadable saved entry is said, and the dialog stays open.
            MessageBox.Show(ex.Message, constants.appname);
            check = false;
        }
	}
	private void button2_click(Object source, EventArgs e)
	{
        try
        {
            sendlink();
            if (check == true)
            {

                DialogResult = DialogResult.OK;
            }
        }
        catch (Exception) { }
       
		
	}

	private void button3_click(Object source, EventArgs e)
	{
	    
		DialogResult=DialogResult.Cancel;
	}

	private void sendhtml_click(Object source, EventArgs e) 
	{
		
	}

	private void label1_click(Object source, EventArgs e) 
	{
		
	}
	#region InitializeComponent
	private void InitializeComponent()
	{
		
		ResourceManager resources = new ResourceManager(typeof(send_url_html));
		edit1 = new System.Windows.Forms.TextBox();
		button2 = new System.Windows.Forms.Button();
		button3 = new System.Windows.Forms.Button();
		label3 = new System.Windows.Forms.Label();
		presaved = new System.Windows.Forms.ComboBox();
		label1 = new System.Windows.Forms.Label();
		SuspendLayout();
		this.edit1.AccessibleDescription = resources.GetString("edit1.AccessibleDescription");
		this.edit1.AccessibleName = resources.GetString("edit1.AccessibleName");
		this.edit1.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("edit1.Anchor");
		this.edit1.AutoSize = (bool)resources.GetObject("edit1.AutoSize");
		this.edit1.BackgroundImage = (Image)resources.GetObject("edit1.BackgroundImage");
		this.edit1.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("edit1.Dock");
		this.edit1.Enabled = (bool)resources.GetObject("edit1.Enabled");
		this.edit1.Font = (Font)resources.GetObject("edit1.Font");
		this.edit1.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("edit1.ImeMode");
		this.edit1.Location = (System.Drawing.Point)resources.GetObject("edit1.Location");
		this.edit1.MaxLength = (int)resources.GetObject("edit1.MaxLength");
		this.edit1.Multiline = (bool)resources.GetObject("edit1.Multiline");
		this.edit1.Name = "edit1";
		this.edit1.PasswordChar = (char)resources.GetObject("edit1.PasswordChar");
		this.edit1.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("edit1.RightToLeft");
		this.edit1.ScrollBars = (System.Windows.Forms.ScrollBars)resources.GetObject("edit1.ScrollBars");
		this.edit1.Size = (System.Drawing.Size)resources.GetObject("edit1.Size");
		this.edit1.TabIndex = (int)resources.GetObject("edit1.TabIndex");
		this.edit1.Text = resources.GetString("edit1.Text");
		this.edit1.TextAlign = (System.Windows.Forms.HorizontalAlignment)resources.GetObject("edit1.TextAlign");
		this.edit1.Visible = (bool)resources.GetObject("edit1.Visible");
		this.edit1.WordWrap = (bool)resources.GetObject("edit1.WordWrap");
		this.button2.AccessibleDescription = resources.GetString("button2.AccessibleDescription");
		this.button2.AccessibleName = resources.GetString("button2.AccessibleName");
		this.button2.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("button2.Anchor");
		this.button2.BackgroundImage = (Image)resources.GetObject("button2.BackgroundImage");
		this.button2.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("button2.Dock");
		this.button2.Enabled = (bool)resources.GetObject("button2.Enabled");
		this.button2.FlatStyle = (System.Windows.Forms.FlatStyle)resources.GetObject("button2.FlatStyle");
		this.button2.Font = (Font)resources.GetObject("button2.Font");
		this.button2.Image = (Image)resources.GetObject("button2.Image");
		this.button2.ImageAlign = (System.Drawing.ContentAlignment)resources.GetObject("button2.ImageAlign");
		this.button2.ImageIndex = (int)resources.GetObject("button2.ImageIndex");
		this.button2.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("button2.ImeMode");
		this.button2.Location = (System.Drawing.Point)resources.GetObject("button2.Location");
		this.button2.Name = "button2";
		this.button2.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("button2.RightToLeft");
		this.button2.Size = (System.Drawing.Size)resources.GetObject("button2.Size");
		this.button2.TabIndex = (int)resources.GetObject("button2.TabIndex");
		this.button2.Text = resources.GetString("button2.Text");
		this.button2.TextAlign = (System.Drawing.ContentAlignment)resources.GetObject("button2.TextAlign");
		this.button2.Visible = (bool)resources.GetObject("button2.Visible");
		this.button2.Click += new EventHandler(this.button2_click);
		this.button3.AccessibleDescription = resources.GetString("button3.AccessibleDescription");
		this.button3.AccessibleName = resources.GetString("button3.AccessibleName");
		this.button3.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("button3.Anchor");
		this.button3.BackgroundImage = (Image)resources.GetObject("button3.BackgroundImage");
		this.button3.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("button3.Dock");
		this.button3.Enabled = (bool)resources.GetObject("button3.Enabled");
		this.button3.FlatStyle = (System.Windows.Forms.FlatStyle)resources.GetObject("button3.FlatStyle");
		this.button3.Font = (Font)resources.GetObject("button3.Font");
		this.button3.Image = (Image)resources.GetObject("button3.Image");
		this.button3.ImageAlign = (System.Drawing.ContentAlignment)resources.GetObject("button3.ImageAlign");
		this.button3.ImageIndex = (int)resources.GetObject("button3.ImageIndex");
		this.button3.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("button3.ImeMode");
		this.button3.Location = (System.Drawing.Point)resources.GetObject("button3.Location");
		this.button3.Name = "button3";
		this.button3.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("button3.RightToLeft");
		this.button3.Size = (System.Drawing.Size)resources.GetObject("button3.Size");
		this.button3.TabIndex = (int)resources.GetObject("button3.TabIndex");
		this.button3.Text = resources.GetString("button3.Text");
		this.button3.TextAlign = (System.Drawing.ContentAlignment)resources.GetObject("button3.TextAlign");
		this.button3.Visible = (bool)resources.GetObject("button3.Visible");
		this.button3.Click += new EventHandler(this.button3_click);
		this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
		this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
		this.label3.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("label3.Anchor");
		this.label3.AutoSize = (bool)resources.GetObject("label3.AutoSize");
		this.label3.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("label3.Dock");
		this.label3.Enabled = (bool)resources.GetObject("label3.Enabled");
		this.label3.Font = (Font)resources.GetObject("label3.Font");
		this.label3.Image = (Image)resources.GetObject("label3.Image");
		this.label3.ImageAlign = (System.Drawing.ContentAlignment)resources.GetObject("label3.ImageAlign");
		this.label3.ImageIndex = (int)resources.GetObject("label3.ImageIndex");
		this.label3.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("label3.ImeMode");
		this.label3.Location = (System.Drawing.Point)resources.GetObject("label3.Location");
		this.label3.Name = "label3";
		this.label3.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("label3.RightToLeft");
		this.label3.Size = (System.Drawing.Size)resources.GetObject("label3.Size");
		this.label3.TabIndex = (int)resources.GetObject("label3.TabIndex");
		this.label3.Text = resources.GetString("label3.Text");
		this.label3.TextAlign = (System.Drawing.ContentAlignment)resources.GetObject("label3.TextAlign");
		this.label3.Visible = (bool)resources.GetObject("label3.Visible");
		this.presaved.AccessibleDescription = resources.GetString("presaved.AccessibleDescription");
		this.presaved.AccessibleName = resources.GetString("presaved.AccessibleName");
		this.presaved.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("presaved.Anchor");
		this.presaved.BackgroundImage = (Image)resources.GetObject("presaved.BackgroundImage");
		this.presaved.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("presaved.Dock");
		this.presaved.Enabled = (bool)resources.GetObject("presaved.Enabled");
		this.presaved.Font = (Font)resources.GetObject("presaved.Font");
		this.presaved.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("presaved.ImeMode");
		this.presaved.IntegralHeight = (bool)resources.GetObject("presaved.IntegralHeight");
		this.presaved.ItemHeight = (int)resources.GetObject("presaved.ItemHeight");
		this.presaved.Location = (System.Drawing.Point)resources.GetObject("presaved.Location");
		this.presaved.MaxDropDownItems = (int)resources.GetObject("presaved.MaxDropDownItems");
		this.presaved.MaxLength = (int)resources.GetObject("presaved.MaxLength");
		this.presaved.Name = "presaved";
		this.presaved.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("presaved.RightToLeft");
		this.presaved.Size = (System.Drawing.Size)resources.GetObject("presaved.Size");
		this.presaved.TabIndex = (int)resources.GetObject("presaved.TabIndex");
		this.presaved.Text = resources.GetString("presaved.Text");
		this.presaved.Visible = (bool)resources.GetObject("presaved.Visible");
		this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
		this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
		this.label1.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("label1.Anchor");
		this.label1.AutoSize = (bool)resources.GetObject("label1.AutoSize");
		this.label1.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("label1.Dock");
		this.label1.Enabled = (bool)resources.GetObject("label1.Enabled");
		this.label1.Font = (Font)resources.GetObject("label1.Font");
		this.label1.Image = (Image)resources.GetObject("label1.Image");
		this.label1.ImageAlign = (System.Drawing.ContentAlignment)resources.GetObject("label1.ImageAlign");
		this.label1.ImageIndex = (int)resources.GetObject("label1.ImageIndex");
		this.label1.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("label1.ImeMode");
		this.label1.Location = (System.Drawing.Point)resources.GetObject("label1.Location");
		this.label1.Name = "label1";
		this.label1.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("label1.RightToLeft");
		this.label1.Size = (System.Drawing.Size)resources.GetObject("label1.Size");
		this.label1.TabIndex = (int)resources.GetObject("label1.TabIndex");
		this.label1.Text = resources.GetString("label1.Text");
		this.label1.TextAlign = (System.Drawing.ContentAlignment)resources.GetObject("label1.TextAlign");
		this.label1.Visible = (bool)resources.GetObject("label1.Visible");
		this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
		this.AccessibleName = resources.GetString("$this.AccessibleName");
		this.AutoScaleBaseSize = (Size)resources.GetObject("$this.AutoScaleBaseSize");
		this.AutoScroll = (bool)resources.GetObject("$this.AutoScroll");
		this.AutoScrollMargin = (Size)resources.GetObject("$this.AutoScrollMargin");
		this.AutoScrollMinSize = (Size)resources.GetObject("$this.AutoScrollMinSize");
		this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
		this.ClientSize = (Size)resources.GetObject("$this.ClientSize");
		this.Controls.Add(this.label1);
		this.Controls.Add(this.presaved);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.button3);
		this.Controls.Add(this.button2);
		this.Controls.Add(this.edit1);
		this.Enabled = (bool)resources.GetObject("$this.Enabled");
		this.Font = (Font)resources.GetObject("$this.Font");
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = (Icon)resources.GetObject("$this.Icon");
		this.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("$this.ImeMode");
		this.Location = (System.Drawing.Point)resources.GetObject("$this.Location");
		this.MaximizeBox = false;
		this.MaximumSize = (Size)resources.GetObject("$this.MaximumSize");
		this.MinimumSize = (Size)resources.GetObject("$this.MinimumSize");
		this.Name = "send_url_html";
		this.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("$this.RightToLeft");
		this.StartPosition = (System.Windows.Forms.FormStartPosition)resources.GetObject("$this.StartPosition");
		this.Text = resources.GetString("$this.Text");
		this.Click += new EventHandler(this.sendhtml_click);
		this.Load += new EventHandler(this.send_url_html_Load);
		ResumeLayout(false);
	}
	#endregion

	public static void main(string[] args)
	{
		// Runs this dialog alone as the application's main form.
		Application.Run(new send_url_html());
	}

    public void ShowDirectory(DirectoryInfo dir)
    {
        // Each recursion level catches its own errors, so a failure in one subfolder keeps items
        // already added and lets sibling folders still be listed.
        try
        {
            foreach (System.IO.FileInfo f in dir.GetFiles())
            {
                string fileName = f.FullName;
                string subFileName = "\\Canned Manager\\";
                // The prefix is cut by length, not matched, so it holds only for files under
                // basedir\Canned Manager, which the load handler's starting folder ensures.
                int length1 = constants.basedir.Length + subFileName.Length;

                // Strips basedir plus "\Canned Manager\", so basedir\Canned
                // Manager\WebPages\help.txt becomes "WebPages\help.txt".
                fileName = f.FullName.Substring(length1, f.FullName.Length - length1);
                // Drops a four-character extension, so "WebPages\help.txt" becomes
                // "WebPages\help".
                fileName = fileName.Substring(0, fileName.Length - (4));
               presaved.Items.Add(fileName);
            }

            // Recursion lists nested files under names that include their subfolders.
            foreach (System.IO.DirectoryInfo d in dir.GetDirectories())
                ShowDirectory(d);
        }
        catch (Exception) { }
    }

    private void send_url_html_Load(object sender, EventArgs e)
    {
        try
        {
            // Only the WebPages subfolder is listed, yet names keep the WebPages\ prefix because
            // ShowDirectory strips only up to Canned Manager.
            DirectoryInfo di = new DirectoryInfo(constants.basedir + "\\Canned Manager\\WebPages");

            if (di.Exists)
            {
                ShowDirectory(di);
            }
            // Focus starts in edit1 so a URL can be typed at once.
            this.ActiveControl = edit1;

        }
        catch (Exception) { }
    }
}
