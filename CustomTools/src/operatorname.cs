/*
 * Edits a name in a modal dialog, with the text box prefilled from the shared
 * constants.operatorname. OK rejects blank input, writes the text to the "operatorname" value
 * under constants.basekey in the current user's registry, then updates the shared field and closes
 * with OK. Any error is shown in a message box. Cancel closes with Cancel and changes nothing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32;

public class operatorname : System.Windows.Forms.Form
{
    public System.Windows.Forms.TextBox url;
    public System.Windows.Forms.Label l1;
    public System.Windows.Forms.Button Ok_Button;
    public System.Windows.Forms.Button cancel_Button;
    /// <summary>
    /// Created empty here and released in Dispose; none of the controls are added to it.
    /// </summary>
    public System.ComponentModel.Container components = new System.ComponentModel.Container();

    public operatorname()
    {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
        // This runs after InitializeComponent so it replaces the icon loaded from resources.
        this.Icon = new Icon(constants.icon_application);

        this.MaximizeBox = false;
        // Widths follow the form width less 15, so a 300-wide form gives 285-wide controls.
        this.l1.Width = this.Width - 15;
        this.l1.Height = 30;
        this.url.Width = this.Width - 15;
        this.url.Text = constants.operatorname;
    }


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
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

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(operatorname));
        this.l1 = new System.Windows.Forms.Label();
        this.Ok_Button = new System.Windows.Forms.Button();
        this.cancel_Button = new System.Windows.Forms.Button();
        this.url = new System.Windows.Forms.TextBox();
        this.SuspendLayout();
        // 
        // l1
        // 
        this.l1.AccessibleDescription = resources.GetString("l1.AccessibleDescription");
        this.l1.AccessibleName = resources.GetString("l1.AccessibleName");
        this.l1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("l1.Anchor")));
        this.l1.AutoSize = ((bool)(resources.GetObject("l1.AutoSize")));
        this.l1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("l1.Dock")));
        this.l1.Enabled = ((bool)(resources.GetObject("l1.Enabled")));
        this.l1.Font = ((System.Drawing.Font)(resources.GetObject("l1.Font")));
        this.l1.Image = ((System.Drawing.Image)(resources.GetObject("l1.Image")));
        this.l1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("l1.ImageAlign")));
        this.l1.ImageIndex = ((int)(resources.GetObject("l1.ImageIndex")));
        this.l1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("l1.ImeMode")));
        this.l1.Location = ((System.Drawing.Point)(resources.GetObject("l1.Location")));
        this.l1.Name = "l1";
        this.l1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("l1.RightToLeft")));
        this.l1.Size = ((System.Drawing.Size)(resources.GetObject("l1.Size")));
        this.l1.TabIndex = ((int)(resources.GetObject("l1.TabIndex")));
        this.l1.Text = resources.GetString("l1.Text");
        this.l1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("l1.TextAlign")));
        this.l1.Visible = ((bool)(resources.GetObject("l1.Visible")));
        // 
        // Ok_Button
        // 
        this.Ok_Button.AccessibleDescription = resources.GetString("Ok_Button.AccessibleDescription");
        this.Ok_Button.AccessibleName = resources.GetString("Ok_Button.AccessibleName");
        this.Ok_Button.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Ok_Button.Anchor")));
        this.Ok_Button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Ok_Button.BackgroundImage")));
        this.Ok_Button.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Ok_Button.Dock")));
        this.Ok_Button.Enabled = ((bool)(resources.GetObject("Ok_Button.Enabled")));
        this.Ok_Button.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Ok_Button.FlatStyle")));
        this.Ok_Button.Font = ((System.Drawing.Font)(resources.GetObject("Ok_Button.Font")));
        this.Ok_Button.Image = ((System.Drawing.Image)(resources.GetObject("Ok_Button.Image")));
        this.Ok_Button.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Ok_Button.ImageAlign")));
        this.Ok_Button.ImageIndex = ((int)(resources.GetObject("Ok_Button.ImageIndex")));
        this.Ok_Button.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Ok_Button.ImeMode")));
        this.Ok_Button.Location = ((System.Drawing.Point)(resources.GetObject("Ok_Button.Location")));
        this.Ok_Button.Name = "Ok_Button";
        this.Ok_Button.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Ok_Button.RightToLeft")));
        this.Ok_Button.Size = ((System.Drawing.Size)(resources.GetObject("Ok_Button.Size")));
        this.Ok_Button.TabIndex = ((int)(resources.GetObject("Ok_Button.TabIndex")));
        this.Ok_Button.Text = resources.GetString("Ok_Button.Text");
        this.Ok_Button.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Ok_Button.TextAlign")));
        this.Ok_Button.Visible = ((bool)(resources.GetObject("Ok_Button.Visible")));
        this.Ok_Button.Click += new System.EventHandler(ok_click);
        // 
        // cancel_Button
        // 
        this.cancel_Button.AccessibleDescription = resources.GetString("cancel_Button.AccessibleDescription");
        this.cancel_Button.AccessibleName = resources.GetString("cancel_Button.AccessibleName");
        this.cancel_Button.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cancel_Button.Anchor")));
        this.cancel_Button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cancel_Button.BackgroundImage")));
        this.cancel_Button.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cancel_Button.Dock")));
        this.cancel_Button.Enabled = ((bool)(resources.GetObject("cancel_Button.Enabled")));
        this.cancel_Button.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cancel_Button.FlatStyle")));
        this.cancel_Button.Font = ((System.Drawing.Font)(resources.GetObject("cancel_Button.Font")));
        this.cancel_Button.Image = ((System.Drawing.Image)(resources.GetObject("cancel_Button.Image")));
        this.cancel_Button.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cancel_Button.ImageAlign")));
        this.cancel_Button.ImageIndex = ((int)(resources.GetObject("cancel_Button.ImageIndex")));
        this.cancel_Button.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cancel_Button.ImeMode")));
        this.cancel_Button.Location = ((System.Drawing.Point)(resources.GetObject("cancel_Button.Location")));
        this.cancel_Button.Name = "cancel_Button";
        this.cancel_Button.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cancel_Button.RightToLeft")));
        this.cancel_Button.Size = ((System.Drawing.Size)(resources.GetObject("cancel_Button.Size")));
        this.cancel_Button.TabIndex = ((int)(resources.GetObject("cancel_Button.TabIndex")));
        this.cancel_Button.Text = resources.GetString("cancel_Button.Text");
        this.cancel_Button.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cancel_Button.TextAlign")));
        this.cancel_Button.Visible = ((bool)(resources.GetObject("cancel_Button.Visible")));
        this.cancel_Button.Click += new System.EventHandler(cancel_click);
        this.url.Location = ((System.Drawing.Point)(resources.GetObject("url.Location")));
        this.url.Name = "url";
        // 
        // operatorname
        // 
        this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
        this.AccessibleName = resources.GetString("$this.AccessibleName");
        this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
        this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
        this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
        this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
        this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
        this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
        this.Controls.Add(this.url);
        this.Controls.Add(this.l1);
        this.Controls.Add(this.Ok_Button);
        this.Controls.Add(this.cancel_Button);
        this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
        this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
        this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
        this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
        this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
        this.Name = "operatorname";
        this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
        this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
        this.Text = resources.GetString("$this.Text");
        this.ResumeLayout(false);

    }
    #endregion

    public virtual void ok_click(Object Source, EventArgs e)
    {
        try
        {
            // Whitespace-only input counts as empty, but the saved value is the untrimmed text, so
            // " Ann " is stored with its spaces.
            if (url.Text.Trim() == "")
            {
                MessageBox.Show(strings.opname_required, constants.appname, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            //based key
            RegistryKey reg = Registry.CurrentUser.CreateSubKey(constants.basekey);
            reg.SetValue("operatorname", url.Text);

            // The session value is set after the registry write, so if the write throws, the
            // running session keeps its name, the error is shown and the dialog stays open.
            constants.operatorname = url.Text;


            // Setting DialogResult on a modal dialog closes it; this is reached only after both
            // stores succeed.
            this.DialogResult = DialogResult.OK;

            return;

        }
        catch (Exception ex)
        {
            // Only the exception message is shown, so the user can correct the input and press OK
            // again.
            MessageBox.Show(ex.Message, constants.appname);
        }

    }

    public virtual void cancel_click(System.Object source, System.EventArgs e)
    {
        // Closes the dialog without touching the session value or the registry.
        this.DialogResult = DialogResult.Cancel;
    }



    /// <summary>
    /// Windows Forms needs its UI thread to run in a single-threaded apartment.
    /// </summary>
    [STAThread]
    public static void main(string[] args)
    {
        Application.Run(new send_url_html());
    }
}
