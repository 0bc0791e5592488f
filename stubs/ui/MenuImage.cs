// Stand-in for Chris.Beckett.MenuImageLib.MenuImage, an outside component that gives menu items an
// image from an ImageList by drawing them itself. Plain here: SetMenuImage records the item's image
// index and draws the item (image, text, check mark, shortcut) only when the item is owner-drawn;
// items the code leaves to system drawing keep their plain look.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Chris.Beckett.MenuImageLib
{
	public class MenuImage : Component
	{
		private ImageList imageList;
		private Hashtable images = new Hashtable();

		public MenuImage()
		{
		}

		public MenuImage(IContainer container)
		{
			container.Add(this);
		}

		public ImageList ImageList
		{
			get { return imageList; }
			set { imageList = value; }
		}

		public virtual void SetMenuImage(Component item, string imageIndex)
		{
			MenuItem menu = (MenuItem)item;
			if (!images.ContainsKey(menu))
			{
				menu.MeasureItem += new MeasureItemEventHandler(measure);
				menu.DrawItem += new DrawItemEventHandler(draw);
			}
			images[menu] = imageIndex;
		}

		private Image image(MenuItem menu)
		{
			string index = (string)images[menu];
			if (imageList == null || index == null || int.Parse(index) >= imageList.Images.Count)
				return null;
			return imageList.Images[int.Parse(index)];
		}

		private static string shortcut(MenuItem menu)
		{
			if (!menu.ShowShortcut || menu.Shortcut == Shortcut.None)
				return "";
			return new KeysConverter().ConvertToString((Keys)menu.Shortcut);
		}

		private void measure(object sender, MeasureItemEventArgs e)
		{
			MenuItem menu = (MenuItem)sender;
			SizeF size = e.Graphics.MeasureString(menu.Text + "    " + shortcut(menu), SystemInformation.MenuFont);
			e.ItemHeight = Math.Max(SystemInformation.MenuHeight, 20);
			e.ItemWidth = (int)size.Width + 28;
		}

		private void draw(object sender, DrawItemEventArgs e)
		{
			MenuItem menu = (MenuItem)sender;
			Rectangle r = e.Bounds;
			bool selected = (e.State & DrawItemState.Selected) != 0;
			e.Graphics.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Menu, r);
			Image img = image(menu);
			Rectangle box = new Rectangle(r.X + 2, r.Y + (r.Height - 16) / 2, 16, 16);
			if (menu.Checked)
				ControlPaint.DrawMenuGlyph(e.Graphics, box, MenuGlyph.Checkmark);
			else if (img != null)
				e.Graphics.DrawImage(img, box);
			Brush text = !menu.Enabled ? SystemBrushes.GrayText : selected ? SystemBrushes.HighlightText : SystemBrushes.MenuText;
			using (StringFormat format = new StringFormat())
			{
				format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
				format.LineAlignment = StringAlignment.Center;
				RectangleF area = new RectangleF(r.X + 24, r.Y, r.Width - 28, r.Height);
				e.Graphics.DrawString(menu.Text, SystemInformation.MenuFont, text, area, format);
				format.Alignment = StringAlignment.Far;
				e.Graphics.DrawString(shortcut(menu), SystemInformation.MenuFont, text, area, format);
			}
		}
	}
}
