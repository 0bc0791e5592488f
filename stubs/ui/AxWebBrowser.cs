// Stand-in for the Internet Explorer WebBrowser ActiveX control (AxSHDocVw, aximp output) and the
// parts of its HTML document (mshtml IHTMLDocument2/IHTMLWindow2) the console uses. IE is not
// available here: the control keeps what write() puts into its document and shows it as plain text
// (tags dropped, <br> and <p> as line breaks) in a read-only rich text box; Navigate("about:blank")
// clears it, any other URL is recorded in LocationURL and shown; every Navigate raises
// NavigateComplete2. Like IE's apartment-threaded control, a call from another thread runs on the
// thread that owns the control (Mono's controls are not safe to touch from two threads).
using System;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace mshtml
{
	public interface IHTMLDocument2
	{
		IHTMLWindow2 parentWindow { get; }
		void write(params object[] psarray);
		void close();
	}

	public interface IHTMLWindow2
	{
		void scrollBy(int x, int y);
		void scrollTo(int x, int y);
	}
}

namespace AxSHDocVw
{
	public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);

	public class DWebBrowserEvents2_NavigateComplete2Event
	{
		public object pDisp;
		public object uRL;

		public DWebBrowserEvents2_NavigateComplete2Event(object pDisp, object uRL)
		{
			this.pDisp = pDisp;
			this.uRL = uRL;
		}
	}

	public class AxWebBrowser : Control
	{
		public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
		private HTMLDocument document;

		public AxWebBrowser()
		{
			document = new HTMLDocument();
			document.view.Dock = DockStyle.Fill;
			Controls.Add(document.view);
		}

		/// <summary>The text box inside takes the control's context menu, not its own.</summary>
		protected override void OnContextMenuChanged(EventArgs e)
		{
			document.view.ContextMenu = ContextMenu;
			base.OnContextMenuChanged(e);
		}

		public virtual object Document
		{
			get { return document; }
		}

		public virtual string LocationURL
		{
			get { return document.url; }
		}

		public virtual void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(delegate { object o = null; Navigate(URL, ref o, ref o, ref o, ref o); }));
				return;
			}
			document.clear();
			document.url = URL;
			if (URL != "about:blank")
				document.write(URL);
			if (NavigateComplete2 != null)
				NavigateComplete2(this, new DWebBrowserEvents2_NavigateComplete2Event(this, URL));
		}

		/// <summary>
		/// The document and its window. After close() the next write starts a new document, as in
		/// IE's document.write.
		/// </summary>
		private class HTMLDocument : mshtml.IHTMLDocument2, mshtml.IHTMLWindow2
		{
			public RichTextBox view = new RichTextBox();
			public string url = "about:blank";
			private StringBuilder html = new StringBuilder();
			private bool closed;

			public HTMLDocument()
			{
				view.ReadOnly = true;
				view.BackColor = Color.White;
				view.ScrollBars = RichTextBoxScrollBars.Vertical;
			}

			public mshtml.IHTMLWindow2 parentWindow
			{
				get { return this; }
			}

			/// <summary>Runs the call on the view's own thread when made from another; true if it did.</summary>
			private bool onOwnThread(MethodInvoker call)
			{
				if (!view.InvokeRequired)
					return false;
				view.Invoke(call);
				return true;
			}

			public void clear()
			{
				if (onOwnThread(clear))
					return;
				html.Length = 0;
				closed = false;
				view.Text = "";
			}

			public void write(params object[] psarray)
			{
				if (onOwnThread(delegate { write(psarray); }))
					return;
				if (closed)
					clear();
				foreach (object o in psarray)
					html.Append(o);
				string text = Regex.Replace(html.ToString(), "<br>|</p>|<p>", "\r\n", RegexOptions.IgnoreCase);
				view.Text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
			}

			public void close()
			{
				closed = true;
			}

			/// <summary>Scrolls by whole lines: y pixels from the line now at the top.</summary>
			public void scrollBy(int x, int y)
			{
				if (onOwnThread(delegate { scrollBy(x, y); }))
					return;
				int top = view.GetLineFromCharIndex(view.GetCharIndexFromPosition(new Point(1, 1)));
				scrollTo(x, top * view.Font.Height + y);
			}

			public void scrollTo(int x, int y)
			{
				if (onOwnThread(delegate { scrollTo(x, y); }))
					return;
				int line = Math.Max(0, Math.Min(y / view.Font.Height, view.Lines.Length - 1));
				view.SelectionStart = line < 1 ? 0 : view.GetFirstCharIndexFromLine(line);
				view.SelectionLength = 0;
				view.ScrollToCaret();
			}
		}
	}
}
