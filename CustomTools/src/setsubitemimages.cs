using System;
using System.Windows.Forms;

/// <summary>
/// Images in the cells of the visitor list. On Windows a cell past the first column gets its image
/// through the list view's sub-item image style; WinForms has an image only for the first column
/// (the row's ImageIndex), so only column 0 is shown and other columns are left as they are.
/// </summary>
public class setsubitemimages
{
	public static void SetLVSubImages(ListView lv, int row, int column, int imageIndex)
	{
		changeStatus(lv, row, column, imageIndex);
	}

	/// <summary>
	/// Sets the image of the cell at row and column.
	/// </summary>
	public static void changeStatus(ListView lv, int row, int column, int imageIndex)
	{
		if (column == 0)
			lv.Items[row].ImageIndex = imageIndex;
	}
}
