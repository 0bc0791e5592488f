// Stand-in for CustomUIControls.ImageListPopup, an outside WinForms control: a borderless popup
// that shows the images of an ImageList in a grid; a click on an image raises ItemClick with its
// index. It hides when it loses focus or on Escape. EnableDragDrop is kept but not acted on.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomUIControls
{
	public delegate void ImageListPopupEventHandler(object sender, ImageListPopupEventArgs e);

	public class ImageListPopupEventArgs : EventArgs
	{
		public int SelectedItem;

		public ImageListPopupEventArgs(int selectedItem)
		{
			SelectedItem = selectedItem;
		}
	}

	public class ImageListPopup : Form
	{
		public event ImageListPopupEventHandler ItemClick;
		public Color BackgroundColor = Color.White;
		public Color BackgroundOverColor = Color.LightBlue;
		public Color HLinesColor = Color.Gray;
		public Color VLinesColor = Color.Gray;
		public Color BorderColor = Color.Black;
		public bool EnableDragDrop;
		private ImageList images;
		private int cellWidth, cellHeight, columns, rows;
		private int over = -1;

		public ImageListPopup()
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			TopMost = true;
			StartPosition = FormStartPosition.Manual;
			KeyPreview = true;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
		}

		public virtual bool Init(ImageList imageList, int nHSpace, int nVSpace, int nColumns, int nRows)
		{
			images = imageList;
			columns = nColumns;
			rows = nRows;
			cellWidth = imageList.ImageSize.Width + nHSpace;
			cellHeight = imageList.ImageSize.Height + nVSpace;
			ClientSize = new Size(columns * cellWidth + 1, rows * cellHeight + 1);
			return true;
		}

		public virtual void Show(int x, int y)
		{
			Location = new Point(x, y);
			over = -1;
			Show();
			Activate();
		}

		private int itemAt(int x, int y)
		{
			int col = x / cellWidth, row = y / cellHeight;
			if (images == null || col >= columns || row >= rows)
				return -1;
			int index = row * columns + col;
			return index < images.Images.Count ? index : -1;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackgroundColor);
			if (images == null)
				return;
			using (Pen h = new Pen(HLinesColor), v = new Pen(VLinesColor), b = new Pen(BorderColor))
			{
				for (int i = 0; i < images.Images.Count && i < columns * rows; i++)
				{
					Rectangle cell = new Rectangle((i % columns) * cellWidth, (i / columns) * cellHeight, cellWidth, cellHeight);
					if (i == over)
						using (Brush brush = new SolidBrush(BackgroundOverColor))
							g.FillRectangle(brush, cell);
					g.DrawImage(images.Images[i], cell.X + (cellWidth - images.ImageSize.Width) / 2, cell.Y + (cellHeight - images.ImageSize.Height) / 2, images.ImageSize.Width, images.ImageSize.Height);
				}
				for (int r = 1; r < rows; r++)
					g.DrawLine(h, 0, r * cellHeight, ClientSize.Width, r * cellHeight);
				for (int c = 1; c < columns; c++)
					g.DrawLine(v, c * cellWidth, 0, c * cellWidth, ClientSize.Height);
				g.DrawRectangle(b, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			int i = itemAt(e.X, e.Y);
			if (i != over)
			{
				over = i;
				Invalidate();
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			int i = itemAt(e.X, e.Y);
			if (e.Button == MouseButtons.Left && i >= 0 && ItemClick != null)
				ItemClick(this, new ImageListPopupEventArgs(i));
			base.OnMouseUp(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
				Hide();
			base.OnKeyDown(e);
		}

		protected override void OnDeactivate(EventArgs e)
		{
			Hide();
			base.OnDeactivate(e);
		}
	}
}
