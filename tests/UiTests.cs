using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The main window's spell check (Form1's own path over the Word stand-in and Hunspell) and its
// column layout saved on exit and put back on the next start (SaveListView.ListViewSettings), and
// the toolbar's Tell a friend, opened in the browser stand-in (stubs/bin/IExplore.exe, on PATH).
[Collection("setup")]
public class UiTests
{
	SetupFixture setup;

	public UiTests(SetupFixture setup)
	{
		this.setup = setup;
		new constants();
	}

	[Fact]
	public void Tell_a_friend_opens_its_page_in_the_web_browser()
	{
		string log = Path.Combine(setup.basedir, "iexplore.log");
		Environment.SetEnvironmentVariable("IEXPLORE_LOG", log);
		using (Form1 f = new Form1())
		{
			ToolBar bar = (ToolBar) typeof(Form1).GetField("toolBar1", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(f);
			ToolBarButton tell = null;
			foreach (ToolBarButton b in bar.Buttons)
				if ((string) b.Tag == "tell")
					tell = b;
			typeof(Form1).GetMethod("toolBar1_buttonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] {bar, new ToolBarButtonClickEventArgs(tell)});
		}
		for (int i = 0; i < 100 && !File.Exists(log); i++)
			Thread.Sleep(100);
		Assert.Equal("http://www." + constants.server + "/back/tell_a_friend.html\n", File.ReadAllText(log));
	}

	[Fact]
	public void Misspelt_word_turns_red_when_a_space_is_typed()
	{
		using (Form1 f = new Form1())
		{
			f.Show();
			f.message.Text = "Helo there ";
			f.message.Select(0, 4);
			Assert.Equal(Color.Red.ToArgb(), f.message.SelectionColor.ToArgb());
			f.message.Select(5, 5);
			Assert.Equal(Color.Black.ToArgb(), f.message.SelectionColor.ToArgb());
		}
	}

	[Fact]
	public void Column_widths_and_order_come_back_after_save()
	{
		using (Form1 f = new Form1())
		{
			f.Show();
			f.visitors.Columns[1].Width = 123;
			f.visitors.Columns[2].DisplayIndex = 0;
			f.savemainwindowstate();
			f.visitors.Columns[1].Width = 50;
			f.visitors.Columns[2].DisplayIndex = 2;
			f.loadwindowstate();
			Assert.Equal(123, f.visitors.Columns[1].Width);
			Assert.Equal(0, f.visitors.Columns[2].DisplayIndex);
		}
	}
}
