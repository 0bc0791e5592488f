using System;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// Sorts Form1's visitor list by a clicked column and moves the entries of user with their rows,
/// because the two lists are index-aligned. A second click on the same column reverses the order.
/// </summary>
public class visitorsorter
{
	private int column = -1;
	private bool ascending = true;

	public virtual void sort(ColumnClickEventArgs e, ArrayList user, Form1 form)
	{
		if (e.Column == column)
		{
			ascending = !ascending;
		}
		else
		{
			column = e.Column;
			ascending = true;
		}
		ListView list = form.visitors;
		int count = Math.Min(list.Items.Count, user.Count);
		ListViewItem[] items = new ListViewItem[count];
		object[] visitors = new object[count];
		for (int i = 0; i < count; i++)
		{
			items[i] = list.Items[i];
			visitors[i] = user[i];
		}
		// Insertion sort: stable, and the lists are short.
		for (int i = 1; i < count; i++)
		{
			ListViewItem item = items[i];
			object vis = visitors[i];
			int j = i - 1;
			while (j >= 0 && compare(items[j], item) > 0)
			{
				items[j + 1] = items[j];
				visitors[j + 1] = visitors[j];
				j--;
			}
			items[j + 1] = item;
			visitors[j + 1] = vis;
		}
		list.BeginUpdate();
		try
		{
			for (int i = count - 1; i >= 0; i--)
			{
				list.Items.RemoveAt(i);
			}
			for (int i = 0; i < count; i++)
			{
				list.Items.Insert(i, items[i]);
				user[i] = visitors[i];
			}
		}
		finally
		{
			list.EndUpdate();
		}
	}

	/// <summary>
	/// Column 2 holds a time and column 3 the page count; the others compare as text.
	/// </summary>
	private int compare(ListViewItem a, ListViewItem b)
	{
		string x = column < a.SubItems.Count ? a.SubItems[column].Text : "";
		string y = column < b.SubItems.Count ? b.SubItems[column].Text : "";
		int result;
		DateTime dx, dy;
		int nx, ny;
		if (column == 2 && DateTime.TryParse(x, out dx) && DateTime.TryParse(y, out dy))
		{
			result = dx.CompareTo(dy);
		}
		else if (column == 3 && int.TryParse(x, out nx) && int.TryParse(y, out ny))
		{
			result = nx.CompareTo(ny);
		}
		else
		{
			result = String.Compare(x, y, true);
		}
		return ascending ? result : -result;
	}
}
