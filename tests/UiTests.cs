using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

// The main window's spell check (Form1's own path over the Word stand-in and Hunspell) and its
// column layout saved on exit and put back on the next start (SaveListView.ListViewSettings).
[Collection("setup")]
public class UiTests
{
	public UiTests(SetupFixture setup)
	{
		new constants();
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
