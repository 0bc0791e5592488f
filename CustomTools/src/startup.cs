/*
 * Shows and changes whether a value named constants.appname exists under the current user's Run
 * key. The constructor builds the controls in InitializeComponent, then sets the label, icon and
 * check box, so these settings replace the designer and resource values. Pressing OK writes or
 * deletes that registry value to match the box and closes with DialogResult.OK only if the
 * registry call succeeds. Pressing Cancel closes with DialogResult.Cancel and touches nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Configuration;
using System.Resources;

/// <summary>
/// Dialog that turns starting with Windows on or off through the current user's Run key.
/// </summary>
public class startup : System.Windows.Forms.Form
{
       
        public CheckBox url;
        public Label l1;
        public Button Ok_Button;
        public Button cancel_Button;



        /// <summary>
        /// Required designer variable.
        /// </summary>
        public System.ComponentModel.Container components = new System.ComponentModel.Container();

        public startup()
        {
            InitializeComponent();
            // This must come after InitializeComponent, which creates l1 and fills it from
            // resources; this text then replaces the resource text.
            l1.Text=strings.startupoption;
            Icon=new System.Drawing.Icon(constants.icon_application);
            MaximizeBox=false;

            // CreateSubKey sits outside the try, so an exception from it reaches the code that
            // constructs the dialog.
            RegistryKey key;
            // CreateSubKey opens the key if it exists and creates it if it does not, so the read
            // works even on a fresh profile.
            key = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");

            try
            {
                //set value
                if(key.GetValue(""+constants.appname+"") != null)
                {
                    // The designer leaves the box checked by default, so both branches have to set
                    // it explicitly.
                    url.Checked=true;
                }
                else
                {
                    //no value
                    url.Checked=false;
                }

            }catch(Exception)
            { 
                // If the registry read fails, the box shows unchecked.
                url.Checked=false;
            }
            key.Close();
                
           
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
                // When called with disposing set to false, the components container is left alone
                // and only the base form cleans up.
                if( disposing )
                {
                        if (components != null) 
                        {
                                components.Dispose();
                        }
                }
                base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// 
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(startup));
            System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
            this.url = new System.Windows.Forms.CheckBox();
            this.l1 = new System.Windows.Forms.Label();
            this.Ok_Button = new System.Windows.Forms.Button();
            this.cancel_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // url
            // 
            this.url.AccessibleDescription = resources.GetString("url.AccessibleDescription");
            this.url.AccessibleName = resources.GetString("url.AccessibleName");
            this.url.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("url.Anchor")));
            this.url.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("url.Appearance")));
            this.url.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("url.BackgroundImage")));
            this.url.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("url.CheckAlign")));
            this.url.Checked = true;
            this.url.CheckState = System.Windows.Forms.CheckState.Checked;
            this.url.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("url.Dock")));
            this.url.Enabled = ((bool)(resources.GetObject("url.Enabled")));
            this.url.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("url.FlatStyle")));
            this.url.Font = ((System.Drawing.Font)(resources.GetObject("url.Font")));
            this.url.Image = ((System.Drawing.Image)(resources.GetObject("url.Image")));
            this.url.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("url.ImageAlign")));
            this.url.ImageIndex = ((int)(resources.GetObject("url.ImageIndex")));
            this.url.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("url.ImeMode")));
            this.url.Location = ((System.Drawing.Point)(resources.GetObject("url.Location")));
            this.url.Name = "url";
            this.url.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("url.RightToLeft")));
            this.url.Size = ((System.Drawing.Size)(resources.GetObject("url.Size")));
            this.url.TabIndex = ((int)(resources.GetObject("url.TabIndex")));
            this.url.Text = ((string)(configurationAppSettings.GetValue("url.Text", typeof(string))));
            this.url.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("url.TextAlign")));
            this.url.Visible = ((bool)(resources.GetObject("url.Visible")));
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
            this.Ok_Button.Click += new System.EventHandler(this.ok_click);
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
            this.cancel_Button.Click += new System.EventHandler(this.cancel_click);
            // 
            // startup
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
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "startup";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = ((string)(configurationAppSettings.GetValue("startup.Text", typeof(string))));
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The box's state is read only when OK is pressed, so toggling it and then cancelling
        /// leaves the registry unchanged.
        /// </summary>
        public virtual void ok_click(object Source, EventArgs e)
        {
            try
            {
                //open registry
                if(url.Checked==true)
                {

                    RegistryKey key;
                    // CreateSubKey is used instead of OpenSubKey because it returns a writable
                    // key.
                    key = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
                    // The command line adds " background", for example "basedir\exename" background,
                    // the path quoted so that a space in it does not split it. The started
                    // executable reads this argument.
                    key.SetValue(""+constants.appname+"","\""+constants.basedir+"\\"+constants.exename+"\" background");
                    key.Close();
                }
                else
                {
                    RegistryKey key;
                    key = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
                    // With no value there is nothing to delete, so unchecking twice is harmless.
                    key.DeleteValue(""+constants.appname+"", false);
                    key.Close();
                }
                
            }catch(Exception ex)
            {
                // A failed registry write is shown and the dialog stays open.
                MessageBox.Show(ex.Message, constants.appname);
                // The early return skips setting DialogResult, which keeps the dialog open.
                return;
            }
            // On a modal dialog, setting DialogResult closes it and returns this value from
            // ShowDialog.
            this.DialogResult=DialogResult.OK;
        }

        public virtual void cancel_click(Object source, EventArgs e)
        {

            try
            {
                // Nothing is written here, so the registry keeps whatever state it had when the
                // dialog opened.
                this.DialogResult=DialogResult.Cancel; 
            }catch (Exception)
            {
                        
            }


        }

        

        public static void main(string[] args)
        {
            // This starts a different form, send_url_html, not this dialog.
            Application.Run(new send_url_html());
        }

}
