/*
 * Renames a category: the dialog shows the text of the node selected in the parent's CMngr tree,
 * and on OK it renames that node and moves the matching folder under esource to the new path. The
 * folder path is esource joined to the node's FullPath, so the tree and the folder layout must
 * mirror each other. A failed move puts the old node name back, and the parent form is shown again
 * after the rename attempt.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.IO;


namespace manager.UI.Edit
{
  public class edit : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;
        private Button btnok;
        public CannedMngr parent;
        private Label lblfolder;
        public TextBox txtfolder;
        /// <summary>
        /// Root folder that node paths are joined to; the constructor sets it once.
        /// </summary>
        private string esource;

        public edit(CannedMngr parent, String esource)
        {
            this.parent = parent;
            this.esource = esource;
            InitializeComponent();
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

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(edit));
            this.btnok = new System.Windows.Forms.Button();
            this.lblfolder = new System.Windows.Forms.Label();
            this.txtfolder = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnok
            // 
            this.btnok.AccessibleDescription = resources.GetString("btnok.AccessibleDescription");
            this.btnok.AccessibleName = resources.GetString("btnok.AccessibleName");
            this.btnok.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnok.Anchor")));
            this.btnok.BackColor = System.Drawing.SystemColors.Control;
            this.btnok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnok.BackgroundImage")));
            this.btnok.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnok.Dock")));
            this.btnok.Enabled = ((bool)(resources.GetObject("btnok.Enabled")));
            this.btnok.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnok.FlatStyle")));
            this.btnok.Font = ((System.Drawing.Font)(resources.GetObject("btnok.Font")));
            this.btnok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnok.Image = ((System.Drawing.Image)(resources.GetObject("btnok.Image")));
            this.btnok.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnok.ImageAlign")));
            this.btnok.ImageIndex = ((int)(resources.GetObject("btnok.ImageIndex")));
            this.btnok.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnok.ImeMode")));
            this.btnok.Location = ((System.Drawing.Point)(resources.GetObject("btnok.Location")));
            this.btnok.Name = "btnok";
            this.btnok.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnok.RightToLeft")));
            this.btnok.Size = ((System.Drawing.Size)(resources.GetObject("btnok.Size")));
            this.btnok.TabIndex = ((int)(resources.GetObject("btnok.TabIndex")));
            this.btnok.Text = resources.GetString("btnok.Text");
            this.btnok.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnok.TextAlign")));
            this.btnok.Visible = ((bool)(resources.GetObject("btnok.Visible")));
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // lblfolder
            // 
            this.lblfolder.AccessibleDescription = resources.GetString("lblfolder.AccessibleDescription");
            this.lblfolder.AccessibleName = resources.GetString("lblfolder.AccessibleName");
            this.lblfolder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblfolder.Anchor")));
            this.lblfolder.AutoSize = ((bool)(resources.GetObject("lblfolder.AutoSize")));
            this.lblfolder.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblfolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblfolder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblfolder.Dock")));
            this.lblfolder.Enabled = ((bool)(resources.GetObject("lblfolder.Enabled")));
            this.lblfolder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblfolder.Font = ((System.Drawing.Font)(resources.GetObject("lblfolder.Font")));
            this.lblfolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblfolder.Image = ((System.Drawing.Image)(resources.GetObject("lblfolder.Image")));
            this.lblfolder.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblfolder.ImageAlign")));
            this.lblfolder.ImageIndex = ((int)(resources.GetObject("lblfolder.ImageIndex")));
            this.lblfolder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblfolder.ImeMode")));
            this.lblfolder.Location = ((System.Drawing.Point)(resources.GetObject("lblfolder.Location")));
            this.lblfolder.Name = "lblfolder";
            this.lblfolder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblfolder.RightToLeft")));
            this.lblfolder.Size = ((System.Drawing.Size)(resources.GetObject("lblfolder.Size")));
            this.lblfolder.TabIndex = ((int)(resources.GetObject("lblfolder.TabIndex")));
            this.lblfolder.Text = resources.GetString("lblfolder.Text");
            this.lblfolder.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblfolder.TextAlign")));
            this.lblfolder.Visible = ((bool)(resources.GetObject("lblfolder.Visible")));
            this.lblfolder.Click += new System.EventHandler(this.lblfolder_Click);
            // 
            // txtfolder
            // 
            this.txtfolder.AccessibleDescription = resources.GetString("txtfolder.AccessibleDescription");
            this.txtfolder.AccessibleName = resources.GetString("txtfolder.AccessibleName");
            this.txtfolder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtfolder.Anchor")));
            this.txtfolder.AutoSize = ((bool)(resources.GetObject("txtfolder.AutoSize")));
            this.txtfolder.BackColor = System.Drawing.Color.GhostWhite;
            this.txtfolder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtfolder.BackgroundImage")));
            this.txtfolder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtfolder.Dock")));
            this.txtfolder.Enabled = ((bool)(resources.GetObject("txtfolder.Enabled")));
            this.txtfolder.Font = ((System.Drawing.Font)(resources.GetObject("txtfolder.Font")));
            this.txtfolder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtfolder.ImeMode")));
            this.txtfolder.Location = ((System.Drawing.Point)(resources.GetObject("txtfolder.Location")));
            this.txtfolder.MaxLength = ((int)(resources.GetObject("txtfolder.MaxLength")));
            this.txtfolder.Multiline = ((bool)(resources.GetObject("txtfolder.Multiline")));
            this.txtfolder.Name = "txtfolder";
            this.txtfolder.PasswordChar = ((char)(resources.GetObject("txtfolder.PasswordChar")));
            this.txtfolder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtfolder.RightToLeft")));
            this.txtfolder.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtfolder.ScrollBars")));
            this.txtfolder.Size = ((System.Drawing.Size)(resources.GetObject("txtfolder.Size")));
            this.txtfolder.TabIndex = ((int)(resources.GetObject("txtfolder.TabIndex")));
            this.txtfolder.Text = resources.GetString("txtfolder.Text");
            this.txtfolder.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtfolder.TextAlign")));
            this.txtfolder.Visible = ((bool)(resources.GetObject("txtfolder.Visible")));
            this.txtfolder.WordWrap = ((bool)(resources.GetObject("txtfolder.WordWrap")));
            // 
            // edit
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.txtfolder);
            this.Controls.Add(this.lblfolder);
            this.Controls.Add(this.btnok);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "edit";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Load += new System.EventHandler(this.edit_Load);
            this.ResumeLayout(false);

        }

        private void edit_Load(object sender, System.EventArgs e)
        {
            // The box starts with the current category name, so the operator edits it in place.
            txtfolder.Text = parent.CMngr.SelectedNode.Text;
        }

        private void btnok_Click(object sender, System.EventArgs e)
        {
            // A blank name leaves both the tree node and the folder on disk untouched, and the
            // dialog open for another name.
            if (txtfolder.Text == "")
            {
                MessageBox.Show("Category Name cannot be blank");
                return;
            }
            // The dialog closes before the move, so a move error appears in a message box after
            // the dialog is gone.
            Close();
            // The old path must be taken before the node is renamed, because FullPath follows the
            // node's Text.
            string src = esource + "\\" + parent.CMngr.SelectedNode.FullPath;
            string fullpath;
            DirectoryInfo olddir = new DirectoryInfo(src);

            // Renaming the node first makes FullPath give the new folder path.
            parent.CMngr.SelectedNode.Text = txtfolder.Text;
            // For example, with esource C:\canned and a node Hello under Greetings renamed to Hi,
            // and the tree separating levels with a backslash, src is C:\canned\Greetings\Hello
            // and fullpath is C:\canned\Greetings\Hi.
            fullpath = esource + "\\" + parent.CMngr.SelectedNode.FullPath;
            // The folder is moved only when the path changed, since moving a directory onto its
            // own path throws.
            if (olddir.FullName.CompareTo(fullpath) != 0)
            {
                try
                {
                    olddir.MoveTo(fullpath);
                }
                catch (Exception ex)
                {
                    // A refused move (a folder of that name exists, or the name is not valid)
                    // gives the node its old name back.
                    parent.CMngr.SelectedNode.Text = olddir.Name;
                    MessageBox.Show(ex.Message);
                }
                parent.Show();
            }
            else
            { parent.Show(); }

        }

        private void txtfolder_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Key code 13 is Enter, which runs the same rename as the OK button.
            if (e.KeyChar == 13) btnok_Click(sender, e);
        }

        private void lblfolder_Click(object sender, System.EventArgs e)
        {

        }



    }
}
