// Stands in for the chat service's server: the operator connection (TCP 47643), the web pages
// (HTTP 80: includes/*.php, files of www/), plus a visitor side and an admin side for tests and
// people. It is not that server; it speaks stubs/server/PROTOCOL.md and routes for real: sessions,
// visitors, chats, the queue, invitations, blocks, notes and transcripts, all held in memory.
// Start: mono stubs/server/bin/Debug/net48/Server.exe [tcpport [httpport]]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

class Account { public string site, pass, name, id; }

// One signed-in operator connection. Frames to it are written whole under its own lock.
class Session
{
	public Account acc;
	public int status;
	TcpClient tcp;
	StreamWriter w;
	readonly object wl = new object();
	public Session(TcpClient t, StreamWriter sw) { tcp = t; w = sw; }
	public string Who { get { return acc == null ? "(not signed in)" : acc.id; } }
	public void Send(params string[] lines)
	{
		lock (wl)
		{
			try
			{
				foreach (string l in lines) w.Write(l + "\n");
				w.Flush();
				Server.Log(Who + " <= " + string.Join(" | ", lines));
			}
			catch (Exception) { Close(); }
		}
	}
	public void Close() { try { tcp.Close(); } catch (Exception) { } }
}

class Visitor
{
	public string site, sessid, ip = "", page = "", browser = "", refer = "", extra = "", history = "";
	public bool gone;
	public string chatop;                      // opid of the operator chatting with the visitor
	public string reqname = "", reqop, first = ""; // chat request: name, operator asked for, first message
	public string invop, invtype;              // pending invitation
	public DateTime invuntil;
	public List<string> events = new List<string>(); // everything sent to the visitor
}

static class Server
{
	static readonly object L = new object();
	static string root, www;
	static List<Account> accounts = new List<Account>();
	static Dictionary<string, Session> sessions = new Dictionary<string, Session>(); // opid -> session
	static List<Visitor> visitors = new List<Visitor>();
	static List<Visitor> queue = new List<Visitor>();
	static HashSet<string> blocked = new HashSet<string>();
	static Dictionary<string, string> notes = new Dictionary<string, string>(), transcripts = new Dictionary<string, string>();

	public static void Log(string s) { Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + s); }

	static int Main(string[] args)
	{
		int tcpport = args.Length > 0 ? int.Parse(args[0]) : 47643, httpport = args.Length > 1 ? int.Parse(args[1]) : 80;
		root = AppDomain.CurrentDomain.BaseDirectory;
		while (root != null && !File.Exists(Path.Combine(root, "accounts.txt")))
			root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
		if (root == null) { Console.Error.WriteLine("accounts.txt not found above " + AppDomain.CurrentDomain.BaseDirectory); return 1; }
		www = Path.GetFullPath(Path.Combine(root, "www"));
		foreach (string l in File.ReadAllLines(Path.Combine(root, "accounts.txt")))
		{
			string[] f = l.Split('\t');
			if (f.Length >= 4 && !l.StartsWith("#"))
				accounts.Add(new Account { site = f[0].Trim(), pass = f[1].Trim(), name = f[2].Trim(), id = f[3].Trim() });
		}
		TcpListener tl = new TcpListener(IPAddress.Any, tcpport);
		tl.Start();
		HttpListener hl = new HttpListener();
		hl.Prefixes.Add("http://*:" + httpport + "/");
		hl.Start();
		Log("stand-in chat server: operators on TCP " + tcpport + ", web on HTTP " + httpport + ", " + accounts.Count + " accounts, files " + www);
		new Thread(delegate () { while (true) { TcpClient c = tl.AcceptTcpClient(); new Thread(Operator).Start(c); } }) { IsBackground = true }.Start();
		while (true)
		{
			HttpListenerContext ctx = hl.GetContext();
			ThreadPool.QueueUserWorkItem(Http, ctx);
		}
	}

	// ---- shared helpers (called under L) ----
	static Account Find(string site, string pass) { return accounts.FirstOrDefault(a => a.site == site && a.pass == pass); }
	static Visitor Vis(string sessid) { return visitors.FirstOrDefault(v => v.sessid == sessid); }
	static Session Op(string opid) { Session s; return opid != null && sessions.TryGetValue(opid, out s) ? s : null; }
	static IEnumerable<Session> SiteOps(string site) { return sessions.Values.Where(s => s.acc.site == site).ToList(); }
	static int QueueSize(string site) { return queue.Count(v => v.site == site); }
	static bool Blocked(string site, string ip, string sessid) { return blocked.Contains(site + "\tip " + ip) || blocked.Contains(site + "\tsession " + sessid); }
	static string One(string s) { return (s ?? "").Replace("\r", "").Replace("\n", " "); }
	static string Esc(string s) { return (s ?? "").Replace("\r", "").Replace("\n", "\\n"); }
	static string[] Lines(string s) { return (s ?? "").Replace("\r", "").Split('\n'); }
	static string[] Frame(string first, IEnumerable<string> middle, params string[] last) { return new[] { first }.Concat(middle).Concat(last).ToArray(); }

	static string[] Contact(Visitor v)
	{
		return new[] { "contactonline", One(v.ip), One(v.page), One(v.browser), One(v.refer), One(v.history), One(v.extra), One(v.sessid) };
	}
	static void OperatorOnline(Session me)
	{
		foreach (Session s in SiteOps(me.acc.site)) if (s != me) s.Send("<operatoronline>");
	}
	static void QueueChanged(string site)
	{
		foreach (Session s in SiteOps(site)) s.Send("/queuemanager", QueueSize(site).ToString());
	}
	// The chat of v goes to operator s, who gets messagestarts with the given lines.
	static void Hand(Visitor v, Session s, IEnumerable<string> text)
	{
		v.chatop = s.acc.id;
		v.events.Add("accepted " + s.acc.name);
		s.Send(Frame("messagestarts", new[] { One(v.ip), One(v.sessid) }.Concat(text), "messageends"));
		if (queue.Remove(v)) QueueChanged(v.site);
	}

	// ---- operator connection ----
	static string Read(StreamReader r)
	{
		string l = r.ReadLine();
		if (l == null) throw new IOException("closed");
		return l.TrimEnd('\r');
	}
	static List<string> Until(StreamReader r, string end)
	{
		List<string> f = new List<string>();
		for (string l = Read(r); l.Trim() != end; l = Read(r)) f.Add(l);
		return f;
	}
	static string At(List<string> f, int i) { return i < f.Count ? f[i].Trim() : ""; }

	static void Operator(object o)
	{
		TcpClient c = (TcpClient)o;
		Session me = null;
		Log("operator connection from " + c.Client.RemoteEndPoint);
		try
		{
			c.SendTimeout = 10000;
			NetworkStream ns = c.GetStream();
			StreamReader r = new StreamReader(ns, new UTF8Encoding(false));
			me = new Session(c, new StreamWriter(ns, new UTF8Encoding(false)));
			while (true)
			{
				string cmd = Read(r).Trim();
				if (cmd == "/login")
				{
					List<string> f = Until(r, "/endofmessage");
					lock (L) if (me.acc == null) Login(me, At(f, 0), At(f, 1), At(f, 2));
					continue;
				}
				if (me.acc == null) continue; // nothing but /login before sign-in
				if (cmd != "ping") Log(me.Who + " => " + cmd);
				if (cmd == "/logout") { Until(r, "/endofmessage"); break; }
				else if (cmd == "chatmessage") { List<string> f = Until(r, "/endofmessage"); lock (L) ChatMessage(me, f); }
				else if (cmd == "/sendnextchat") { Until(r, "/endofmessage"); lock (L) NextChat(me); }
				else if (cmd == "<opmessage>") { List<string> f = Until(r, "</opmessage>"); lock (L) OpMessage(me, f); }
				else if (cmd == "/transferchat") { Read(r); string sessid = Read(r).Trim(), opid = Read(r).Trim(); lock (L) Transfer(me, sessid, opid); }
				else if (cmd == "/acceptchat" || cmd == "/rejectchat") { List<string> f = Until(r, "/endofmessage"); lock (L) Answer(me, At(f, 0), string.Join("\n", f.Skip(1)), cmd == "/acceptchat"); }
			}
		}
		catch (Exception) { }
		c.Close();
		if (me != null && me.acc != null) lock (L) SignOut(me);
	}

	static void Login(Session me, string site, string pass, string status)
	{
		Account a = Find(site, pass);
		if (a == null) { me.Send("/loginfailed", "wrong site id or password", "/endofmessage"); return; }
		me.acc = a;
		int.TryParse(status, out me.status);
		Session old = Op(a.id);
		if (old != null) { old.Send("/duplicatelogin"); old.Close(); }
		sessions[a.id] = me;
		me.Send("/loginok", a.id, a.name, "/endofmessage");
		OperatorOnline(me);
		if (QueueSize(a.site) > 0) me.Send("/queuemanager", QueueSize(a.site).ToString());
	}

	static void SignOut(Session me)
	{
		if (Op(me.acc.id) != me) return; // replaced by a newer sign-in, or already out
		sessions.Remove(me.acc.id);
		Log(me.Who + " signed out");
		OperatorOnline(me);
	}

	static void ChatMessage(Session me, List<string> f)
	{
		Visitor v = Vis(At(f, 1));
		string text = string.Join("\n", f.Skip(2));
		if (v == null || v.gone || v.site != me.acc.site || (v.chatop != null && v.chatop != me.acc.id)) return;
		if (text == "/typingnotification") v.events.Add("typing");
		else if (text == "/typingendnotification") v.events.Add("typingend");
		else if (text == "/finish") { if (v.chatop != null) { v.events.Add("finish"); v.chatop = null; } }
		else
		{
			if (v.chatop == null) { v.chatop = me.acc.id; if (queue.Remove(v)) QueueChanged(v.site); }
			v.events.Add(text.StartsWith("pushhtmlpagetouser") ? "push " + Esc(text.Substring(18)) : "message " + Esc(text));
		}
	}

	static void NextChat(Session me)
	{
		Visitor v = queue.FirstOrDefault(x => x.site == me.acc.site && (x.reqop == null || x.reqop == me.acc.id));
		if (v != null) Hand(v, me, Lines(v.first));
	}

	static void Answer(Session me, string sessid, string text, bool accept)
	{
		Visitor v = queue.FirstOrDefault(x => x.sessid == sessid && x.site == me.acc.site && (x.reqop == null || x.reqop == me.acc.id));
		if (v == null) return; // taken by another operator, or gone
		if (accept) { Hand(v, me, Lines(v.first)); return; }
		if (text.Trim().Length > 0) v.events.Add("message " + Esc(text));
		v.events.Add("rejected");
		queue.Remove(v);
		QueueChanged(v.site);
	}

	static void OpMessage(Session me, List<string> f)
	{
		Session t = Op(At(f, 0));
		if (t != null && t.acc.site == me.acc.site) t.Send(Frame("<opmessage>", f.Skip(1), "</opmessage>"));
	}

	static void Transfer(Session me, string sessid, string opid)
	{
		Visitor v = Vis(sessid);
		Session t = Op(opid);
		if (v == null || v.chatop != me.acc.id || t == null || t == me || t.acc.site != me.acc.site) return;
		Hand(v, t, new[] { "Chat transferred by " + me.acc.name + ": " }.Concat(Lines(v.first)));
	}

	// ---- HTTP ----
	static Dictionary<string, string> Params(HttpListenerRequest q)
	{
		Dictionary<string, string> d = new Dictionary<string, string>();
		string s = q.RawUrl.Contains("?") ? q.RawUrl.Substring(q.RawUrl.IndexOf('?') + 1) : "";
		if (q.HasEntityBody) using (StreamReader r = new StreamReader(q.InputStream, Encoding.UTF8)) s += "&" + r.ReadToEnd();
		foreach (string part in s.Split('&'))
		{
			if (part.Length == 0) continue;
			int i = part.IndexOf('=');
			d[Dec(i < 0 ? part : part.Substring(0, i))] = i < 0 ? "" : Dec(part.Substring(i + 1));
		}
		return d;
	}
	static string Dec(string s) { return Uri.UnescapeDataString(s.Replace('+', ' ')); }
	static string P(Dictionary<string, string> p, string k) { string v; return p.TryGetValue(k, out v) ? v : ""; }

	static void Http(object o)
	{
		HttpListenerContext ctx = (HttpListenerContext)o;
		int code = 200;
		string type = "text/plain; charset=utf-8";
		byte[] body;
		try
		{
			Dictionary<string, string> p = Params(ctx.Request);
			string path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath), answer = null;
			Log("http " + ctx.Request.HttpMethod + " " + ctx.Request.Url.Host + ctx.Request.RawUrl);
			if (path.StartsWith("/includes/")) answer = Includes(path.Substring(10), p);
			else if (path.StartsWith("/visitor/")) answer = VisitorSide(path.Substring(9), p, ctx.Request.RemoteEndPoint.Address.ToString());
			else if (path.StartsWith("/admin/")) answer = Admin(path.Substring(7), p);
			if (answer != null) body = Encoding.UTF8.GetBytes(answer + "\n");
			else
			{
				string file = Path.GetFullPath(Path.Combine(www, path.TrimStart('/')));
				if (file.StartsWith(www + Path.DirectorySeparatorChar) && File.Exists(file))
				{
					body = File.ReadAllBytes(file);
					string ext = Path.GetExtension(file).ToLowerInvariant();
					type = ext == ".gif" ? "image/gif" : ext == ".html" || ext == ".htm" ? "text/html; charset=utf-8" : ext == ".exe" ? "application/octet-stream" : type;
				}
				else { code = 404; body = Encoding.UTF8.GetBytes("failed\nno such page\n"); }
			}
		}
		catch (Exception e) { code = 500; body = Encoding.UTF8.GetBytes("failed\n" + e.Message + "\n"); }
		try
		{
			ctx.Response.StatusCode = code;
			ctx.Response.ContentType = type;
			ctx.Response.ContentLength64 = body.Length;
			ctx.Response.OutputStream.Write(body, 0, body.Length);
			ctx.Response.Close();
		}
		catch (Exception) { }
	}

	static string Includes(string page, Dictionary<string, string> p)
	{
		if (page == "getoperatoremotions.php")
			return string.Join("\n", Directory.GetFiles(Path.Combine(www, "smilies")).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
		if (page == "version.php")
			return File.ReadAllLines(Path.Combine(www, "version.txt")).First(l => l.Trim().Length > 0 && !l.StartsWith("#")).Trim();
		lock (L)
		{
			Account a = Find(P(p, "siteid"), P(p, "password"));
			if (a == null) return "failed\nwrong site id or password";
			string key = a.site + "\t" + P(p, "sessid");
			switch (page)
			{
				case "login.php": return "ok\n" + a.name + "\n" + a.id;
				case "getoperators.php":
					return string.Join("\n", accounts.Where(x => x.site == a.site).Select(x => x.id + "\t" + x.name + "\t" + (Op(x.id) != null ? Op(x.id).status : 3)));
				case "setstatus.php":
					Session s = Op(a.id);
					int st;
					if (s == null) return "failed\nnot signed in";
					if (!int.TryParse(P(p, "status"), out st) || st < 0 || st > 2) return "failed\nno such status";
					s.status = st;
					OperatorOnline(s);
					return "Status Successfully Updated";
				case "invite.php":
					Visitor v = Vis(P(p, "sessid"));
					int min;
					if (v == null || v.gone || v.site != a.site) return "failed\nno such visitor";
					if (v.chatop != null) return "failed\nthe visitor is in a chat";
					v.invop = a.id;
					v.invtype = P(p, "type") == "popup" ? "popup" : "chat";
					v.invuntil = int.TryParse(P(p, "timeout"), out min) && min > 0 ? DateTime.Now.AddMinutes(min) : DateTime.MaxValue;
					v.events.Add("invite " + v.invtype + " " + a.name);
					return "ok";
				case "block.php":
					blocked.Add(a.site + "\t" + (P(p, "mode") == "1" ? "session " : "ip ") + P(p, "id"));
					return "ok";
				case "notes.php":
					if (!p.ContainsKey("note")) return notes.ContainsKey(key) ? notes[key] : "";
					notes[key] = P(p, "note");
					return "ok";
				case "uploadtranscripts.php":
					transcripts[key] = P(p, "transcript");
					return "ok";
			}
			return null;
		}
	}

	static string VisitorSide(string cmd, Dictionary<string, string> p, string remote)
	{
		string sessid = P(p, "sessid");
		lock (L)
		{
			Visitor v = Vis(sessid);
			if (cmd == "arrive")
			{
				string site = P(p, "site"), ip = P(p, "ip") != "" ? P(p, "ip") : v != null ? v.ip : remote;
				if (site == "" || sessid == "") return "failed\nsite and sessid are needed";
				if (Blocked(site, ip, sessid)) return "blocked";
				if (v == null) { v = new Visitor { sessid = sessid, history = P(p, "history") }; visitors.Add(v); }
				v.site = site; v.ip = ip; v.gone = false;
				v.page = P(p, "page");
				if (p.ContainsKey("browser")) v.browser = P(p, "browser");
				if (p.ContainsKey("refer")) v.refer = P(p, "refer");
				if (p.ContainsKey("extra")) v.extra = P(p, "extra");
				v.history += (v.history.Length > 0 ? "^" : "") + v.page + "|" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
				foreach (Session s in SiteOps(site)) s.Send(Contact(v));
				return "ok";
			}
			if (v == null || (v.gone && cmd != "read")) return "failed\nno such visitor";
			if (Blocked(v.site, v.ip, v.sessid) && cmd != "read" && cmd != "leave") return "blocked";
			Session op = Op(v.chatop);
			switch (cmd)
			{
				case "chat":
					if (v.chatop != null) return "failed\nalready in a chat";
					if (queue.Contains(v)) return "failed\nalready waiting";
					string want = P(p, "operator");
					Session t = Op(want);
					if (want != "" && (t == null || t.acc.site != v.site)) return "failed\nthat operator is not online";
					v.reqname = P(p, "name"); v.first = P(p, "message"); v.reqop = want == "" ? null : want;
					queue.Add(v);
					if (t != null) t.Send("initiatechat", "yes", v.sessid);
					else foreach (Session s in SiteOps(v.site)) if (s.status == 0) s.Send("initiatechat", "no", v.sessid);
					QueueChanged(v.site);
					return "ok";
				case "type":
				case "say":
					if (v.chatop == null) return "failed\nnot in a chat";
					if (op == null) return "failed\nthe operator is offline";
					if (cmd == "type") op.Send(P(p, "typing") == "1" ? "typingnotification" : "typingendnotification", One(v.ip), One(v.sessid));
					else op.Send(Frame("messagestarts", new[] { One(v.ip), One(v.sessid) }.Concat(Lines(P(p, "message"))), "messageends"));
					return "ok";
				case "leave":
					if (op != null) op.Send("endchat", One(v.ip), One(v.sessid));
					v.chatop = null; v.invop = null; v.gone = true;
					if (queue.Remove(v)) QueueChanged(v.site);
					return "ok";
				case "answer":
					string by = v.invop, kind = v.invtype;
					v.invop = null;
					if (by == null) return "failed\nno invitation";
					if (DateTime.Now > v.invuntil) return "failed\nthe invitation has expired";
					if (P(p, "accept") != "1") return "ok";
					if (Op(by) == null) return "failed\nthe operator is offline";
					if (v.chatop != null) return "failed\nalready in a chat";
					Hand(v, Op(by), new[] { "Accepted your " + kind + " invitation" });
					return "ok";
				case "read":
					return string.Join("\n", v.events);
			}
			return null;
		}
	}

	static string Admin(string cmd, Dictionary<string, string> p)
	{
		lock (L)
		{
			Session s = Op(P(p, "opid"));
			switch (cmd)
			{
				case "alert":
					string site = P(p, "site");
					foreach (Session t in sessions.Values.Where(x => site == "" || x.acc.site == site).ToList())
						t.Send(Frame("systemalertstarts", Lines(P(p, "text")), "systemalertends", One(P(p, "title")), One(P(p, "url"))));
					return "ok";
				case "away":
				case "duplicate":
					if (s == null) return "failed\nnot signed in";
					if (cmd == "away") { s.status = 2; s.Send("/changestatustoaway"); }
					else { sessions.Remove(s.acc.id); s.Send("/duplicatelogin"); s.Close(); }
					OperatorOnline(s);
					return "ok";
				case "state":
					List<string> o = new List<string>();
					foreach (Session t in sessions.Values) o.Add("session " + t.acc.id + " " + t.acc.name + " site " + t.acc.site + " status " + t.status);
					foreach (Visitor v in visitors)
						o.Add("visitor " + v.sessid + " site " + v.site + " ip " + v.ip + (v.gone ? " gone" : " page " + v.page) + " chat " + (v.chatop ?? "-") + " invitation " + (v.invop ?? "-"));
					foreach (Visitor v in queue) o.Add("queue " + v.site + " " + v.sessid + " operator " + (v.reqop ?? "-") + " name " + One(v.reqname) + " message " + Esc(v.first));
					foreach (string b in blocked) o.Add("blocked " + b.Replace('\t', ' '));
					foreach (KeyValuePair<string, string> n in notes) o.Add("note " + n.Key.Replace('\t', ' ') + " " + Esc(n.Value));
					foreach (KeyValuePair<string, string> n in transcripts) o.Add("transcript " + n.Key.Replace('\t', ' ') + " " + Esc(n.Value));
					return string.Join("\n", o);
			}
			return null;
		}
	}
}
