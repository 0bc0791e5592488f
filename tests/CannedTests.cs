/*
 * Each test gets its own copy of the setup fixture's basedir: the constructor copies it and
 * Dispose deletes it, so database rows, files and folders that one test adds, renames or moves
 * never reach another test. Db builds the OleDb connection to a .mdb file in that copy and calls a
 * DataAccess method by name, so the database tests read results the way the forms store them. The
 * UI tests open CannedMngr through Manager, which selects a category node, then fill and click
 * child forms by control name through Find, and use Boxes to count the message boxes a click
 * raises.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DAL;
using Xunit;

// The canned-message manager over a copy of the installed basedir: the keys database through DAL and
// the Jet stand-in (the stored queries shipped in setup/basedir/hotkeyDB), search by key, Add Item and
// Add Category. The OleDb types are reached by reflection: System.Data has types of the same names.
[Collection("setup")]
public class CannedTests : IDisposable
{
	/// <summary>
	/// xUnit builds a new instance for every test, so every test gets a fresh folder name.
	/// </summary>
	string dir = Path.Combine(Path.GetTempPath(), "canned-" + Guid.NewGuid().ToString("N"));

	public CannedTests(SetupFixture setup)
	{
		// dir does not exist yet, so cp -r makes dir itself the copy of basedir rather than a
		// folder inside it; WaitForExit keeps the test from starting before the copy is complete.
		Process.Start(new ProcessStartInfo("cp", "-r \"" + setup.basedir + "\" \"" + dir + "\"") { UseShellExecute = false }).WaitForExit();
	}

	public void Dispose()
	{
		// The delete is recursive, so it also removes the files and folders that the tests
		// created.
		Directory.Delete(dir, true);
	}

	/// <summary>
	/// db lets a test point at a file that is not there ("missing.mdb"), so the connection fails,
	/// and dal lets several calls share one DataAccess. fetch and showgrd results are cast to
	/// DataSet by the callers.
	/// </summary>
	object Db(string method, object arg, DataAccess dal = null, string db = "hotKeyDB.mdb")
	{
		Type t = typeof(DataAccess).Assembly.GetType("System.Data.OleDb.OleDbConnection");
		// The data source is built with backslashes under the copy's hotkeyDB folder. The
		// connection is only constructed here, and DataAccess receives it unopened.
		object con = Activator.CreateInstance(t, "Provider = Microsoft.Jet.OLEDB.4.0; Data Source=" + dir + "\\hotkeyDB\\" + db);
		try
		{
			// The arguments go in the order (arg, connection). A fresh DataAccess is used when
			// none is passed.
			return typeof(DataAccess).GetMethod(method).Invoke(dal ?? new DataAccess(), new object[] { arg, con });
		}
		catch (System.Reflection.TargetInvocationException e)
		{
			// Invoke wraps any exception from the method, so the inner one is rethrown and
			// Assert.ThrowsAny sees DataAccess's own failure.
			throw e.InnerException;
		}
	}

	static T Find<T>(Control c, string name) where T : Control
	{
		// The search also looks inside nested controls and takes the first match. When no control
		// has the name, indexing [0] throws and the test fails.
		return (T)c.Controls.Find(name, true)[0];
	}

	// Runs act; a message box that opens meanwhile is closed (it would wait for a click) and counted.
	static int Boxes(Action act)
	{
		int n = 0;
		// This is a WinForms timer, so its ticks run on the UI thread while messages are pumped,
		// including inside the modal loop of a message box that act opens.
		Timer t = new Timer { Interval = 300 };
		t.Tick += (o, e) =>
		{
			foreach (Form f in Application.OpenForms)
				if (f.GetType().Name == "MessageBoxForm")
				{
					n++;
					f.Close();
					// One box is closed per tick. A second box would be found on a later tick.
					return;
				}
		};
		t.Start();
		act();
		// Disposing stops the timer, so a box that opens after act returns is not counted.
		t.Dispose();
		return n;
	}

	manager.CannedMngr Manager(string select)
	{
		// Show creates the form's controls and fills the tree before the search below.
		manager.CannedMngr cm = new manager.CannedMngr(new RichTextBox(), dir, null);
		cm.Show();
		TreeView tv = Find<TreeView>(cm, "CMngr");
		// Only the children of the root node are compared, so this selects a category and not an
		// item. If no name matches, the selection is left as it is. The add forms work under the
		// selected node.
		foreach (TreeNode n in tv.Nodes[0].Nodes)
			if (n.Text == select)
				tv.SelectedNode = n;
		return cm;
	}

	[Fact]
	public void Keys_are_saved_fetched_edited_found_and_deleted()
	{
		dbconstants c = new dbconstants { Key1 = "Sale", Key2 = "offer", Key3 = "", Key4 = "", Key5 = "", Key6 = "",
			ItemName = "Sale", Path = "Canned Manager\\HTML\\Sale.txt", Message = "20% off", ItemType = "HTML" };
		Db("save", c);
		// The record is fetched back by its Path. Row 0 carries the MsgID that update needs,
		// because the path is changed before the update.
		DataRow row = ((DataSet)Db("fetch", new dbconstants { Path = c.Path })).Tables["keys"].Rows[0];
		Assert.Equal("offer", row["Key2"]);
		c.MsgID = int.Parse(row["MsgID"].ToString());
		c.Key3 = "summer";
		c.Path = "Canned Manager\\HTML\\Summer.txt";
		Db("update", c);
		// The key was stored as "summer", so finding it by "SUMMER" shows that the search ignores
		// case.
		DataTable found = ((DataSet)Db("showgrd", "SUMMER")).Tables["data"];
		Assert.Equal(1, found.Rows.Count);
		Assert.Equal("Canned Manager\\HTML\\Summer.txt", found.Rows[0]["Path"]);
		Assert.Equal("HTML", found.Rows[0]["ItemType"]);
		// The record is deleted by the path it has after the update, and the search that follows
		// checks that no row is left.
		Db("delete", new dbconstants { Path = c.Path });
		Assert.Equal(0, ((DataSet)Db("showgrd", "summer")).Tables["data"].Rows.Count);

		// One DataAccess answers each query with its own rows.
		DataAccess dal = new DataAccess();
		// The same fetch is made twice on one DataAccess and must give one row both times, so rows
		// from one call are not added to the next.
		Assert.Equal(1, ((DataSet)Db("fetch", new dbconstants { Path = "Canned Manager\\HTML\\Thanks.txt" }, dal)).Tables["keys"].Rows.Count);
		Assert.Equal(1, ((DataSet)Db("fetch", new dbconstants { Path = "Canned Manager\\HTML\\Thanks.txt" }, dal)).Tables["keys"].Rows.Count);
		Assert.Equal(1, ((DataSet)Db("showgrd", "hello", dal)).Tables["data"].Rows.Count);
		Assert.Equal(0, ((DataSet)Db("showgrd", "nosuchkey", dal)).Tables["data"].Rows.Count);

		// A database that cannot be opened is an error to the caller, not a quiet success.
		foreach (string method in new[] { "save", "fetch", "update", "delete" })
			Assert.ThrowsAny<Exception>(() => Db(method, c, null, "missing.mdb"));
	}

	[Fact]
	public void Search_by_key_lists_the_item_and_inserts_its_text_and_says_when_none()
	{
		RichTextBox chat = new RichTextBox();
		using (manager.search.search s = new manager.search.search(null, chat, dir))
		{
			s.Show();
			ListView list = Find<ListView>(s, "lstvw_data");
			Find<TextBox>(s, "txtkey").Text = "nosuchkey";
			// A key with no match shows exactly one box and leaves the list empty.
			Assert.Equal(1, Boxes(() => Find<Button>(s, "btngo").PerformClick()));
			Assert.Equal(0, list.Items.Count);
			// The stored key is "hello" (see the showgrd call above), so the capital H tests
			// case-blind matching in the form too.
			Find<TextBox>(s, "txtkey").Text = "Hello";
			Assert.Equal(0, Boxes(() => Find<Button>(s, "btngo").PerformClick()));
			Assert.Equal(1, list.Items.Count);
			// SubItems[1] holds the item's path and SubItems[2] holds its category.
			Assert.Equal("Canned Manager\\Frequently Used Responses\\Greeting.txt", list.Items[0].SubItems[1].Text);
			Assert.Equal("Frequently Used Responses", list.Items[0].SubItems[2].Text);
			list.Items[0].Selected = true;
			Find<Button>(s, "btnsend").PerformClick();
			// Send puts the text of the selected item's file into the chat box. Trim ignores
			// whitespace around it.
			Assert.Equal("Hello, how may I help you today?", chat.Text.Trim());
		}
	}

	[Fact]
	public void Add_item_needs_two_keys_and_a_valid_url_then_writes_file_node_and_keys()
	{
		// WebPages is selected, which is why the content must be a URL before check accepts it.
		using (manager.CannedMngr cm = Manager("WebPages"))
		using (manager.UI.file f = new manager.UI.file(cm, dir))
		{
			Find<TextBox>(f, "txtfilename").Text = "Prices";
			Find<TextBox>(f, "txtcontent").Text = "our prices";
			Find<TextBox>(f, "txtk1").Text = "price";
			// check returns the first message that applies, or null when the input is valid. Here
			// the key rule fails before the URL rule is tested.
			Assert.Equal("Please Enter Atleast two key values", f.check());
			// The second key goes in txtk5, so any two key boxes count, not only the first two.
			Find<TextBox>(f, "txtk5").Text = "cost";
			Assert.Equal("Please enter a valid URL", f.check());
			Find<TextBox>(f, "txtcontent").Text = "http://www.localhost/prices.html";
			Assert.Null(f.check());
			// additem writes the content to the name plus .txt under the selected category's
			// folder, adds the node as the last child of that category, and stores the keys
			// searchable by "cost".
			f.additem();
			Assert.Equal("http://www.localhost/prices.html", File.ReadAllText(dir + "/Canned Manager/WebPages/Prices.txt"));
			Assert.Equal("Prices", Find<TreeView>(cm, "CMngr").SelectedNode.LastNode.Text);
			DataTable found = ((DataSet)Db("showgrd", "cost")).Tables["data"];
			Assert.Equal("Canned Manager\\WebPages\\Prices.txt", found.Rows[0]["Path"]);
			// Once the item is added, the same name is refused.
			Assert.Equal("Item already exists", f.check());
		}
	}

	[Fact]
	public void Add_category_refuses_blank_and_existing_names()
	{
		using (manager.CannedMngr cm = Manager("HTML"))
		using (manager.UI.subform f = new manager.UI.subform(cm, dir))
		{
			f.txtfolder.Text = " ";
			// A single space counts as blank.
			Assert.Equal("Category Name cannot be blank", f.check());
			f.txtfolder.Text = "Thanks";
			// HTML holds the item Thanks (Thanks.txt), so an item's name also blocks a category of
			// that name.
			Assert.Equal("Category already exists", f.check());
			f.txtfolder.Text = "Promo";
			Assert.Null(f.check());
			f.addcategory();
			Assert.True(Directory.Exists(dir + "/Canned Manager/HTML/Promo"));
			Assert.Equal("Promo", Find<TreeView>(cm, "CMngr").SelectedNode.LastNode.Text);
			Assert.Equal("Category already exists", f.check());
		}
	}

	[Fact]
	public void Edit_category_renames_its_folder_and_refuses_a_blank_or_taken_name()
	{
		string html = dir + "/Canned Manager/HTML/";
		// The folders exist before Manager loads the tree, so both show as nodes under HTML.
		Directory.CreateDirectory(html + "Promo");
		Directory.CreateDirectory(html + "Sale");
		using (manager.CannedMngr cm = Manager("HTML"))
		{
			TreeView tv = Find<TreeView>(cm, "CMngr");
			TreeNode promo = null;
			foreach (TreeNode n in tv.SelectedNode.Nodes)
				if (n.Text == "Promo")
					promo = n;
			tv.SelectedNode = promo;
			// edit acts on the tree's selected node, which is Promo here.
			manager.UI.Edit.edit f = new manager.UI.Edit.edit(cm, dir);
			f.Show();
			f.txtfolder.Text = "";
			Assert.Equal(1, Boxes(() => Find<Button>(f, "btnok").PerformClick()));
			// After the refusal the form stays open for another try.
			Assert.True(f.Visible);
			f.txtfolder.Text = "Sale";
			Assert.Equal(1, Boxes(() => Find<Button>(f, "btnok").PerformClick()));
			Assert.Equal("Promo", promo.Text);
			// The refusal for a taken name leaves both the node text and the folder unchanged.
			Assert.True(Directory.Exists(html + "Promo"));
			f = new manager.UI.Edit.edit(cm, dir);
			f.Show();
			f.txtfolder.Text = "Offers";
			// A valid rename shows no box, changes the node text and moves the folder.
			Assert.Equal(0, Boxes(() => Find<Button>(f, "btnok").PerformClick()));
			Assert.Equal("Offers", promo.Text);
			Assert.True(Directory.Exists(html + "Offers"));
			Assert.False(Directory.Exists(html + "Promo"));
		}
	}

	// Opens Edit on the item of that name, with the name and content typed in.
	manager.UI.Edit.editfile Edit(manager.CannedMngr cm, string item, string name, string content)
	{
		TreeView tv = Find<TreeView>(cm, "CMngr");
		// The search goes two levels down, category then item, and the last match becomes the
		// selection that editfile edits.
		foreach (TreeNode n in tv.Nodes[0].Nodes)
			foreach (TreeNode i in n.Nodes)
				if (i.Text == item)
					tv.SelectedNode = i;
		manager.UI.Edit.editfile f = new manager.UI.Edit.editfile(cm, dir);
		f.Show();
		Find<TextBox>(f, "txtfilename").Text = name;
		Find<TextBox>(f, "txtcontent").Text = content;
		return f;
	}

	[Fact]
	public void Edit_writes_the_new_text_keeps_or_renames_the_file_and_a_refused_edit_changes_nothing()
	{
		string fur = dir + "/Canned Manager/Frequently Used Responses/";
		using (manager.CannedMngr cm = Manager("Frequently Used Responses"))
		{
			// Same name, new text: the file is rewritten in place and its keys keep the same path.
			using (manager.UI.Edit.editfile f = Edit(cm, "Greeting", "Greeting", "Good day!"))
				Assert.Equal(0, Boxes(() => Find<Button>(f, "btnok").PerformClick()));
			Assert.Equal("Good day!", File.ReadAllText(fur + "Greeting.txt"));
			DataTable found = ((DataSet)Db("showgrd", "greeting")).Tables["data"];
			Assert.Equal("Canned Manager\\Frequently Used Responses\\Greeting.txt", found.Rows[0]["Path"]);
			// The rename moves the file and updates the path on the keys record. That record is
			// still found by "hello", Greeting's key.
			using (manager.UI.Edit.editfile f = Edit(cm, "Greeting", "Welcome", "Welcome!"))
				Assert.Equal(0, Boxes(() => Find<Button>(f, "btnok").PerformClick()));
			Assert.False(File.Exists(fur + "Greeting.txt"));
			Assert.Equal("Welcome!", File.ReadAllText(fur + "Welcome.txt"));
			Assert.Equal("Canned Manager\\Frequently Used Responses\\Welcome.txt", ((DataSet)Db("showgrd", "hello")).Tables["data"].Rows[0]["Path"]);
			// A name that another item has is refused and the form stays open.
			File.WriteAllText(fur + "Bye.txt", "Bye!");
			using (manager.UI.Edit.editfile f = Edit(cm, "Welcome", "Bye", "Hi!"))
			{
				Assert.Equal(1, Boxes(() => Find<Button>(f, "btnok").PerformClick()));
				Assert.True(f.Visible);
			}
			Assert.Equal("Welcome!", File.ReadAllText(fur + "Welcome.txt"));
			Assert.Equal("Bye!", File.ReadAllText(fur + "Bye.txt"));
			// A database that fails the update says so.
			using (manager.UI.Edit.editfile f = Edit(cm, "Welcome", "Welcome", "Hi!"))
			{
				// With the database file moved away the update cannot open it. The file is moved
				// back inside the using block, so the Db calls that follow find it again.
				File.Move(dir + "/hotkeyDB/hotKeyDB.mdb", dir + "/hotkeyDB/away.mdb");
				Assert.Equal(1, Boxes(() => Find<Button>(f, "btnok").PerformClick()));
				File.Move(dir + "/hotkeyDB/away.mdb", dir + "/hotkeyDB/hotKeyDB.mdb");
			}
		}
		using (manager.CannedMngr cm = Manager("WebPages"))
		using (manager.UI.Edit.editfile f = Edit(cm, "Tell a friend", "Tell a friend", "not a url"))
		{
			// A WebPages item with text that is not a URL is refused: the form stays open, and the
			// file and keys record stay as before.
			Assert.Equal(1, Boxes(() => Find<Button>(f, "btnok").PerformClick()));
			Assert.True(f.Visible);
			Assert.Equal("http://www.localhost/back/tell_a_friend.html", File.ReadAllText(dir + "/Canned Manager/WebPages/Tell a friend.txt"));
			Assert.Equal("Canned Manager\\WebPages\\Tell a friend.txt", ((DataSet)Db("showgrd", "friend")).Tables["data"].Rows[0]["Path"]);
		}
	}
}
