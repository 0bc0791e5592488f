// Stand-in for CustomUIControls.TaskbarNotifier, an outside WinForms control: a small popup at
// the bottom right of the screen with a title and a clickable content text. The original slides in
// with a skin bitmap; this plain one shows at once, stays timeToStay ms and then closes.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomUIControls
{
	public class TaskbarNotifier : Form
	{
		public event EventHandler ContentClick;
		public bool ContentClickable = true;
		private Label title = new Label();
		private Label content = new Label();
		private Timer timer = new Timer();

		public TaskbarNotifier()
		{
			FormBorderStyle = FormBorderStyle.FixedSingle;
			ControlBox = false;
			ShowInTaskbar = false;
			TopMost = true;
			StartPosition = FormStartPosition.Manual;
			BackColor = Color.FromArgb(241, 241, 241);
			ClientSize = new Size(220, 100);
			title.SetBounds(8, 6, 204, 18);
			title.Font = new Font(Font, FontStyle.Bold);
			content.SetBounds(8, 28, 204, 66);
			content.Click += new EventHandler(content_Click);
			Controls.Add(title);
			Controls.Add(content);
			timer.Tick += new EventHandler(timer_Tick);
		}

		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		/// <summary>Shows the popup; timeToShow and timeToHide (the slide times) are not used.</summary>
		public virtual void Show(string strTitle, string strContent, int nTimeToShow, int nTimeToStay, int nTimeToHide)
		{
			title.Text = strTitle;
			content.Text = strContent;
			content.Cursor = ContentClickable ? Cursors.Hand : Cursors.Default;
			Rectangle area = Screen.PrimaryScreen.WorkingArea;
			Location = new Point(area.Right - Width - 4, area.Bottom - Height - 4);
			Show();
			timer.Interval = Math.Max(1, nTimeToStay);
			timer.Start();
		}

		private void content_Click(object sender, EventArgs e)
		{
			if (ContentClickable && ContentClick != null)
				ContentClick(this, e);
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			timer.Stop();
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
