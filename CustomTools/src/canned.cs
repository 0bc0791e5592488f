using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The toolbar's canned-replies window. It lists the canned items of the four folders under
/// basedir\Canned Manager as Form1's canned menus hold them, and choosing an item clicks that menu
/// item, so Form1.tn1_Click treats it as from the menu: HTML and Frequently Used Responses text
/// goes into the message box, an Images item is sent as an image, a WebPages item is pushed.
/// </summary>
public class canned : System.Windows.Forms.Form
{
	public Form1 parent;
	public TreeView items;
	public Button use_Button;
	public Button close_Button;
	public canned(Form1 parent)
	{
		this.parent = parent;
		InitializeComponent();
		try
		{
			this.Icon = new Icon(constants.icon_application);
		}
		catch (Exception e)
		{
		}
		try
		{
			parent.refresh_canned_menus();
			additems("HTML", parent.htmltext);
			additems("Images", parent.htmlimage);
			additems("WebPages", parent.menu_pushhtml);
			additems("Frequently Used Responses", parent.frequent);
		}
		catch (Exception e)
		{
		}
	}
	private void InitializeComponent()
	{
		this.items = new TreeView();
		this.use_Button = new Button();
		this.close_Button = new Button();
		this.SuspendLayout();
		this.items.Location = new Point(8, 8);
		this.items.Size = new Size(280, 288);
		this.items.DoubleClick += new EventHandler(this.use_click);
		this.use_Button.Location = new Point(120, 304);
		this.use_Button.Size = new Size(80, 24);
		this.use_Button.Text = "Use";
		this.use_Button.Click += new EventHandler(this.use_click);
		this.close_Button.Location = new Point(208, 304);
		this.close_Button.Size = new Size(80, 24);
		this.close_Button.Text = "Close";
		this.close_Button.DialogResult = DialogResult.Cancel;
		this.close_Button.Click += new EventHandler(this.close_click);
		this.Controls.Add(this.items);
		this.Controls.Add(this.use_Button);
		this.Controls.Add(this.close_Button);
		this.CancelButton = this.close_Button;
		this.ClientSize = new Size(296, 336);
		this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = strings.canned1;
		this.ResumeLayout(false);
	}
	public virtual void additems(string folder, Menu menu)
	{
		TreeNode node = new TreeNode(folder);
		addmenu(node, menu);
		items.Nodes.Add(node);
	}
	public virtual void addmenu(TreeNode node, Menu menu)
	{
		foreach (MenuItem mi in menu.MenuItems)
		{
			TreeNode child = new TreeNode(mi.Text);
			child.Tag = mi;
			addmenu(child, mi);
			node.Nodes.Add(child);
		}
	}
	public virtual void use_click(object source, EventArgs e)
	{
		try
		{
			TreeNode n = items.SelectedNode;
			if (n == null || n.Tag == null || n.Nodes.Count != 0)
				return;
			((MenuItem)n.Tag).PerformClick();
			this.Close();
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
