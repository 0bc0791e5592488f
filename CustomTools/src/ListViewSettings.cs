using System;
using System.Windows.Forms;

namespace SaveListView
{
	/// <summary>
	/// The column layout of a ListView (widths and display order), serialized to
	/// basedir\&lt;Name&gt;.config on exit and put back on the next start.
	/// </summary>
	[Serializable]
	public class ListViewSettings
	{
		private int[] widths;
		private int[] order;

		public ListViewSettings(ListView source)
		{
			widths = new int[source.Columns.Count];
			order = new int[source.Columns.Count];
			for (int i = 0; i < widths.Length; i++)
			{
				widths[i] = source.Columns[i].Width;
				order[i] = source.Columns[i].DisplayIndex;
			}
		}

		/// <summary>
		/// Columns beyond those saved keep their layout. The display order is set position by
		/// position, so each column lands where it was.
		/// </summary>
		public virtual void RestoreFormat(ListView target)
		{
			int n = Math.Min(widths.Length, target.Columns.Count);
			for (int i = 0; i < n; i++)
				target.Columns[i].Width = widths[i];
			for (int p = 0; p < n; p++)
			{
				int i = Array.IndexOf(order, p);
				if (i >= 0 && i < n)
					target.Columns[i].DisplayIndex = p;
			}
		}
	}
}
