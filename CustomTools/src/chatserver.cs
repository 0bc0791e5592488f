/*
 * Relays chat-server events into the operator window held in parent and sends operator commands
 * back through the shared connection in constants.mainsock. Visitors are kept in two parallel
 * lists, parent.user (visitor objects) and parent.visitors (list rows), and a visitor's index must
 * match in both. Methods find a visitor by its session id, and new visitors are inserted at index
 * 0 in both lists so the indices stay matched. Most failures are caught and silently ignored, and
 * updaterecords writes its errors to the log.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;
using System.Runtime.InteropServices;
using CustomTools;
public class chatserver
{
    /// <summary>
    /// Set by the one-argument constructor; with the parameterless constructor it stays null and
    /// every method that reaches parent throws.
    /// </summary>
    public Form1 parent;

    [DllImport("user32", EntryPoint = "FindWindow", CharSet = CharSet.Auto)]
    public static extern int FindWindow(string lpClassName, string lpWindowName);
    [DllImport("user32", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
    public static extern int SendMessage(int hWnd, int Msg, int wParam, int lParam);
    public virtual void restore()
    {
        parent.restore_method(null, null);
    }
    public virtual void logout()
    {
        parent.logout_common();
    }
    /// <summary>
    /// Holds SSLProxyTcpClient objects; removeallsockets and cleanupsocketarray cast every entry to
    /// that type.
    /// </summary>
    public ArrayList sock = new ArrayList();
    public int i = 0;
    public chatserver()
    {
    }
    public chatserver(Form1 parent)
    {
        this.parent = parent;
    }
    /// <summary>
    /// Finds the visitor whose sessid matches and shows the typing notice only if that visitor's
    /// row is selected, relying on user index a matching row a. The loop does not break, so every
    /// matching entry is checked.
    /// </summary>
    public virtual void showtyping(string ip, string sessid)
    {
        try
        {
            for (int a = 0; a < parent.user.Count; a++)
            {
                if (((visitor)parent.user[a]).sessid.CompareTo(sessid) == 0)
                {
                    if (parent.visitors.Items[a].Selected == true)
                    {
                        constants.mainform.partytyping.Text = ip + strings.partytyping;
                    }
                }
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Mirror of showtyping: clears the typing label only when the matching visitor's row is
    /// selected.
    /// </summary>
    public virtual void showendtyping(string ip, string sessid)
    {
        try
        {
            for (int a = 0; a < parent.user.Count; a++)
            {
                if (((visitor)parent.user[a]).sessid.CompareTo(sessid) == 0)
                {
                    if (parent.visitors.Items[a].Selected == true)
                    {
                        constants.mainform.partytyping.Text = "";
                    }
                }
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Handles the end of a chat: column 4 shows the after-chat status, a termination note is
    /// appended to the visitor's record, the chat view is refreshed and a sound plays, for each
    /// matching entry.
    /// </summary>
    public virtual void showafterchat(string ip, string sessid)
    {
        try
        {
            for (int a = 0; a < parent.user.Count; a++)
            {
                if (((visitor)parent.user[a]).sessid.CompareTo(sessid) == 0)
                {
                    parent.visitors.Items[a].SubItems[4].Text = strings.afterchat;
                    ((visitor)parent.user[a]).writetofile(strings.chatterminated);
                    ((visitor)parent.user[a]).showchat(parent);
                    new sound(constants.chatterminated);
                }
            }
        }
        catch (Exception ex)
        {
        }
    }
    public virtual void removeallsockets()
    {
        // Walks backwards so RemoveAt never shifts an entry that has not yet been visited. If
        // Close throws, RemoveAt is skipped and that client stays in the list.
        for (int a = sock.Count - 1; a >= 0; a--)
        {
            try
            {
                ((SSLProxyTcpClient)sock[a]).Close();
                sock.RemoveAt(a);
            }
            catch (Exception ex)
            {

            }
        }
    }
    /// <summary>
    /// Only removes the client from the list; unlike removeallsockets it does not close it.
    /// </summary>
    public virtual void cleanupsocketarray(SSLProxyTcpClient g)
    {
        for (int a = 0; a < sock.Count; a++)
        {
            if ((SSLProxyTcpClient)sock[a] == g)
            {
                try
                {
                    sock.RemoveAt(a);
                }
                catch (Exception ex)
                {

                }
            }
        }
    }
    public virtual void updaterecords(string sessid, string ip, string message)
    {
        try
        {
            bool found = false;
            // Scans only the first constants.noofusers entries, so that counter must track
            // parent.user.Count; an index error is caught and logged below.
            for (int y = 0; y < constants.noofusers; y++)
            {
                if (((visitor)(parent.user[y])).sessid.CompareTo(sessid) == 0)
                {
                    // The text is HTML-encoded before being wrapped in font markup, so tags typed
                    // by the visitor show as text in the record. An empty message is not written,
                    // but the status, popup and sound still follow.
                    if (message.Length != 0)
                    {
                        ((visitor)(parent.user[y])).writetofile("<font size=\"2\" color=\"#000000\" face=\"Arial,Helvetica,Geneva,Swiss,SunSans-Regular\">" + System.Net.WebUtility.HtmlEncode(message) + "</font><br>");
                    }
                    if (parent.visitors.Items[y].Selected == true)
                    {
                        ((visitor)(parent.user[y])).appendchat(parent);
                    }
                    parent.visitors.Items[y].SubItems[4].Text = strings.chat1;
                    parent.show_popup(message, strings.chat1, y, false);
                    new sound(constants.newmessage, true);

                    // The tray is switched to the new-message icon and straight back to the icon
                    // saved in s.
                    Icon s = parent.tray.Icon;
                    parent.changetray(strings.chat1, new Icon(constants.icon_newmessage));
                    parent.changetray(strings.chat1, s);
                    found = true;
                    // Stops at the first matching session id.
                    break;

                }
            }
            if (found == false)
            {
                // An unknown session id sending a message gets a visitor built from placeholder
                // values, with the message as its first record line.
                visitor a = new visitor();
                a.ip = ip;
                a.sessid = sessid;
                a.browser = strings.unknown_browser;
                a.navigation = strings.unknown_page;
                a.page = strings.unknown_page;
                a.lastvisittime = DateTime.UtcNow.ToLocalTime().ToString();
                a.status = strings.online;
                a.totalpages++;
                a.refer = strings.unknown_refer;
                a.myhistory = "";
                a.navigationtime = DateTime.UtcNow.ToLocalTime().ToString();
                a.writetofile("<font size=\"2\" color=\"#000000\" face=\"Arial,Helvetica,Geneva,Swiss,SunSans-Regular\">" + System.Net.WebUtility.HtmlEncode(message) + "</font><br>");
                // Inserting at 0 in both lists keeps them aligned: with three visitors, the old
                // index 0 becomes 1 and the new visitor takes 0.
                parent.user.Insert(0, a);
                constants.noofusers++;
                constants.totalusers++;
                parent.converse.Focus();
                ListViewItem l = new ListViewItem(ip);
                l.Tag = sessid;
                l.SubItems.Add(strings.unknown_page);
                l.SubItems.Add(DateTime.UtcNow.ToLocalTime().ToString());
                l.SubItems.Add("1");
                l.SubItems.Add(strings.startingtochat);
                l.SubItems.Add(strings.unknown_refer);
                l.SubItems.Add(strings.unknown_browser);
                l.ImageIndex = 0;

                parent.visitors.Items.Insert(0, l);
                try
                {
                    // A failure to set the sub-item images is ignored so the new row still
                    // appears.
                    setsubitemimages.SetLVSubImages(parent.visitors, 1, 1, 3);
                }
                catch (Exception)
                {
                }
                Icon s = parent.tray.Icon;
                parent.changetray(strings.newvisitor, new Icon(constants.icon_newuser));
                new sound(constants.newvisitor);
                parent.changetray("New Visitor", s);
            }
            return;
        }
        catch (Exception b)
        {
            // Any other failure is written to the log as stack trace followed by message.
            log.writetolog(b.StackTrace + b.Message);
        }


    }
    public void changestatustoaway()
    {
        parent.changestatustoaway();
    }
    public void updatequeue(string queuesize)
    {
        try
        {
            // The label becomes getnextchat text, then queued_start, the size as received (for
            // example "3"), then queued_end.
            parent.getnextchat.Text = strings.getnextchat + strings.queued_start + queuesize + strings.queued_end;
        }
        catch (Exception ex)
        {
        }
    }
    public void getnextchat()
    {
        try
        {
            // The writer is flushed but not disposed; disposing it would close the shared network
            // stream as well.
            StreamWriter sw = new StreamWriter(new BufferedStream(constants.mainsock.GetStream()));
            string tmp = "/sendnextchat\n";
            // Trim drops the newline in tmp, so the frame is the command line followed by an
            // /endofmessage line.
            sw.WriteLine(tmp.Trim() + "\n/endofmessage");
            sw.Flush();
        }
        catch (Exception ex)
        {
            MessageBox.Show(strings.couldnotconnect, constants.appname);
        }
    }
    public virtual void sendmessagetoselectedoperator(string op, string message)
    {

        CustomTools.SSLProxyTcpClient client = constants.mainsock;
        string message_b = message;
        // The message is echoed in blue to the operator pane before sending, so it shows there
        // even when the send fails.
        message = "<font size=\"2\" color=\"#0000FF\" face=\"Arial,Helvetica,Geneva,Swiss,SunSans-Regular\">" + message + "</font><br>";
        parent.fillOperator(message);
        // The raw text is restored so the frame carries the message without the font markup.
        message = message_b;
        try
        {
            StreamWriter sw = new StreamWriter(new BufferedStream(client.GetStream()));

            // Frame layout: <opmessage>, the target operator on its own line, the message, then
            // </opmessage>; Trim removes whitespace around the joined text before the closing tag.
            message = "<opmessage>\n" + op + "\n" + message;
            message = message.Trim();
            sw.WriteLine(message + "\n</opmessage>");
            sw.Flush();
        }
        catch (Exception ex)
        {
            // Said in the operator pane, as sendmessagetovisitor says it in a visitor's chat.
            parent.fillOperator("<p><font size=\"2\" face=\"Arial\" color=\"black\">This message was not sent: you are not connected.</font></p>");
        }
    }
    /// <summary>
    /// Records a page view: an existing visitor's history is extended, and an unknown session id
    /// gets a new row and visitor.
    /// </summary>
    public virtual void inform_operator(string ip, string page, string browser, string refer, string visitorhistory, string extrafields, string sessid)
    {

        bool found = false;

        for (int y = 0; y < constants.noofusers; y++)
        {
            if (((visitor)(parent.user[y])).sessid.CompareTo(sessid) == 0)
            {
                try
                {
                    ((visitor)parent.user[y]).navigation = ((visitor)parent.user[y]).navigation + "\n" + page;
                    LibWrap.GetSystemTime(constants.systemtime);
                    ((visitor)parent.user[y]).ip = ip;
                    ((visitor)parent.user[y]).page = page;
                    ((visitor)parent.user[y]).lastvisittime = DateTime.UtcNow.ToLocalTime().ToString();
                    ((visitor)parent.user[y]).status = strings.online;
                    ((visitor)parent.user[y]).navigationtime = ((visitor)parent.user[y]).navigationtime + "\n" + DateTime.UtcNow.ToLocalTime().ToString();
                    ((visitor)parent.user[y]).totalpages++;
                    ((visitor)parent.user[y]).extra = extrafields;
                    parent.visitors.Items[y].Text = ip;
                    parent.visitors.Items[y].SubItems[1].Text = page;
                    parent.visitors.Items[y].SubItems[2].Text = DateTime.UtcNow.ToLocalTime().ToString();
                    parent.visitors.Items[y].SubItems[3].Text = ((visitor)parent.user[y]).totalpages.ToString();
                    // Column 4 is set to new-page only when it holds none of the three chat
                    // statuses, so an active chat status is not overwritten.
                    if (parent.visitors.Items[y].SubItems[4].Text.CompareTo(strings.chat1) != 0 && parent.visitors.Items[y].SubItems[4].Text.CompareTo(strings.chat2) != 0 && parent.visitors.Items[y].SubItems[4].Text.CompareTo(strings.chat3) != 0)
                    {
                        parent.visitors.Items[y].SubItems[4].Text = strings.newpage;
                        setsubitemimages.changeStatus(parent.visitors, y, 4, 4);
                    }

                    Icon s = parent.tray.Icon;
                    parent.changetray(strings.newpage, new Icon(constants.icon_newuser));
                    parent.changetray(strings.newpage, s);
                }
                catch (Exception ex)
                {

                }
                // found is set even if the update above threw, so a failed update never adds a
                // duplicate row.
                found = true;
                break;
            }
        }
        if (found == false)
        {
            try
            {
                // The row's columns are IP, page, time, page count, status, referrer and browser,
                // the same order updaterecords uses.
                ListViewItem l = new ListViewItem(ip);
                LibWrap.GetSystemTime(constants.systemtime);
                l.Tag = sessid;
                l.SubItems.Add(page);
                l.SubItems.Add(DateTime.UtcNow.ToLocalTime().ToString());
                l.SubItems.Add("1");
                l.SubItems.Add(strings.online);
                l.SubItems.Add(refer);
                l.SubItems.Add(browser);
                l.ImageIndex = 0;
                parent.visitors.Items.Insert(0, l);
                try
                {
                    setsubitemimages.SetLVSubImages(parent.visitors, 1, 1, 3);
                }
                catch (Exception)
                {
                }
                visitor a = new visitor();
                a.browser = browser;
                a.ip = ip;
                a.sessid = sessid;
                a.navigation = page;
                a.page = page;
                a.navigationtime = DateTime.UtcNow.ToLocalTime().ToString();
                a.lastvisittime = DateTime.UtcNow.ToLocalTime().ToString();
                a.totalpages = 1;
                a.refer = refer;
                a.extra = extrafields;
                try
                {
                    a.myhistory = visitorhistory;
                }
                catch (Exception ex)
                {
                }
                // Inserted at 0, matching the row inserted above, so both lists stay aligned.
                parent.user.Insert(0, a);
                constants.noofusers++;
                constants.totalusers++;

                Icon s = parent.tray.Icon;
                parent.changetray(strings.newvisitor, new Icon(constants.icon_newuser));
                new sound(constants.newvisitor);
                parent.changetray(strings.newvisitor, s);

            }
            catch (Exception ex)
            {

            }
        }

    }
    private void timer1_timer(object source, System.EventArgs e)
    {
        try
        {
            int hwnd;
            // Looks up a top-level window of the standard dialog class titled "Accept Call?" and
            // sends it message 0x10.
            hwnd = FindWindow("#32770", "Accept Call?");
            SendMessage(hwnd, 0x10, 0, 0);
        }
        catch (Exception ex)
        {

        }
    }
    /// <summary>
    /// Named in lower case, so the runtime does not treat it as a program entry point; it does
    /// nothing.
    /// </summary>
    public static void main(string[] args)
    {

    }
}
