/*
 * Holds the program's shared state as static fields: config-file settings, server ports, proxy and
 * popup options, sound and icon paths, the signed-in socket, and flags that the network threads
 * and forms read and write. Static field initializers run first, in textual order. The static
 * constructor then builds the URLs and the registry key path from the config values. Creating an
 * instance runs InitBlock, which loads per-user settings from that registry key. Two small helpers
 * turn chat HTML into plain text and escape high characters as numeric entities.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Web;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

public class constants
{
	
	 
	/// <summary>
	/// AppSettings returns null for a missing key, and concatenating null adds nothing, so the URLs
	/// built from server would then have an empty host part.
	/// </summary>
	public static string server = System.Configuration.ConfigurationSettings.AppSettings["server"];
	public const int screensaverrunning = 114;
	public static string serverip = System.Configuration.ConfigurationSettings.AppSettings["serverip"];
	public static string controlserver = System.Configuration.ConfigurationSettings.AppSettings["controlserver"];
	// folders
	public static string directorypath = System.Configuration.ConfigurationSettings.AppSettings["directorypath"];
	// do i work local or at the customeres
	public static bool worklocal = false;
	public static int sslserverport = 47647;
	public static int plainserverport = 47643;
	/// <summary>
	/// Starts equal to plainserverport rather than the SSL port.
	/// </summary>
	public static int serverport = 47643;
    public static string operatorip;


    public static bool runin98 = false;
    public static string siteid;
    public static string password;
    // The name chat lines carry: the operator's own name (Tools > Customize > Operator name) when
    // set, else the account's name that sign-in stores.
    public static string opname { get { return operatorname == null || operatorname.Trim() == "" ? accountname : operatorname; } set { accountname = value; } }
    /// <summary>
    /// Written only by the opname setter, which never touches operatorname; while operatorname
    /// holds text, setting opname does not change what the getter returns.
    /// </summary>
    static string accountname;
    public static string ip;
    public static string connectstatus = "You are Presently Offline";
    public static Microsoft.Win32.RegistryKey mykey;
    public static string basedir;
    public static string savepassword = "no";
    public static bool doconnect = true;
    public static SystemTime systemtime = new SystemTime();
    public static int noofusers = 0;
    public static int totalusers = 0;
    public static int modechangetime;
    public static int purgetime;
    public static int invitetime;
    /// <summary>
    /// Field initializers run in textual order, so server above already has its config value when
    /// this is built.
    /// </summary>
    public static string lasturl = "http://www." + server + "/";
    public static string operatorname;
    public static string rejectmessage;
    public static string welcomemessage;
    public static string proxySet = "false";
    public static string proxyHost = "";
    public static string proxyPort = "";
    public static string socksProxyHost = "";
    public static string socksProxyPort = "";
    public static string socksproxySet = "false";
    public static string socksuser = "";
    public static string sockspwd = "";
    public static string socktype = "Socks4";
    public static string htmltext = "";
    public static string htmlimage = "";
    public static string imagetag1 = "<img src=\"";
    public static string imagetag2 = "\">";
    public static string savedtext = "";
    public static visitor selecteduser = null;
    public static bool selecteduserchatting = false;
    public static bool loggedout = false;
    public static string author = System.Configuration.ConfigurationSettings.AppSettings["author"];
    public static string appname = System.Configuration.ConfigurationSettings.AppSettings["appname"];
    public static string exename = System.Configuration.ConfigurationSettings.AppSettings["exename"];
    public static string setupfilename = System.Configuration.ConfigurationSettings.AppSettings["setupfilename"];
    public static string status = "";
    public static string version = "3.20";
    public static string fullversion = "3.20.0000";
    public static string typeofversion = "trial";
    public static string isssl = "plaintext";
    public static int type = 2;
    public static System.Collections.ArrayList operators = new System.Collections.ArrayList();
    
    /// <summary>
    /// The signed-in socket; a connection_server's ping loop keeps running only while its own
    /// socket is this one.
    /// </summary>
    public static CustomTools.SSLProxyTcpClient mainsock;
    

    public static string chatterminated;
    public static string newmessage;
    public static string newvisitor;
    public static string tringtring;
    public static string disconnect;
    public static string opmessage;
    public static string mute;
		
    // screen saver
    public static int screensaveractive = 16;
    [DllImport("user32", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    public static extern int SystemParametersInfo(int uiAction, int uiParam, ref bool pvParam, int fWinIni);
    public static bool[] bActive = new bool[1];
    public static bool bScreenSaverrunning = false;
    public static bool followscreen = false;
	
    public static bool checkforaway = true;
    public static bool checkback = false;
    /// <summary>
    /// Cleared when a ping write fails; while it is false, every ping loop stops at its next check.
    /// </summary>
    public static bool ping = false;
    public static string smileypath;
    public static string smileylist;
    public static connection_server c;
    public static string basekey;
    public static string controlskeyname = "window";
    public static Form1 mainform;
    public static bool opupdating = false;
    public static int laststatus = -1;
    public static bool show_popup_always = false;
    public static bool show_popup_never = false;
    public static bool show_popup_conditional = true;

    public static string downloadurl;
    public static string icon_newmessage;
    public static string icon_online;
    public static string icon_offline;
    public static string icon_away;
    public static string icon_backin15;
    public static string icon_newuser;
    public static string icon_application;
    public static string icon_logo;
    public static string icon_skin;
    public static string icon_close;
		

    public static string HTMLtoTEXT(string html)
    {
        try
        {

            // The <br> tag is turned into a newline before the general tag strip, which would
            // otherwise remove it. Only that exact lower-case form counts, so <BR> or <br/>
            // disappear with no line break; for example, a<br><b>b</b> becomes a, a newline, then
            // b.
            html = Regex.Replace(html, "<br>", "\n");
            html = Regex.Replace(html, "<[^>]*>", "");
            
            htmltounicode x = new htmltounicode();
            html = x.characterentitytonative(html);

            
            return html;
        }
        catch (Exception e)
        {
            // Any failure, including a null input, yields null instead of an exception, so callers
            // must check the result.
            return null;
        }
    }
    
    public static string tounicode(string str)
    {
        try
        {
            // Encoded sb is the final encoded string
            String sb = "";

            // Iterate through each character of the array
            for (int i = 0; i < str.Length; i++)
            {
                int ch = (int)(str[i]);
                // Characters with codes above 159 become decimal entities, so é (233) becomes
                // &#233; while A (65) stays as it is. A character outside the basic plane is two
                // UTF-16 units, and each unit gets its own entity.
                if (ch > 159)
                    sb += "&#" + ch + ";";
                else
                    sb += str[i];
            }
            return sb;
        }
        catch (Exception e)
        {
            // A null input fails on str.Length and ends here with null.
            return null;
        }

    }

    
    static constants()
    {
        sslserverport = 47647;
        plainserverport = 47643;
        serverport = 47643;
        siteid = "";
        
        proxySet = "false";
        proxyHost = "";
        proxyPort = "";
        socksProxyHost = "";
        socksProxyPort = "";
        socksproxySet = "false";
        socksuser = "";
        sockspwd = "";
        socktype = "Socks4";
        htmlimage = "";
        imagetag1 = "<img src=\"";
        imagetag2 = "\">";
        savedtext = "";
        selecteduser = null;
        selecteduserchatting = false;
        loggedout = false;
        smileypath = "http://www." + server + directorypath + "smilies/";
        smileylist = "http://www." + server + directorypath + "includes/getoperatoremotions.php";
        basekey = "Software\\" + author + "\\" + appname + "\\";
        opupdating = false;
        laststatus = -1;
        show_popup_always = false;
        show_popup_never = false;
        show_popup_conditional = true;
        downloadurl = "http://www." + server + "/" + setupfilename;
    }
    
    public static bool is_chatting(string status)
    {
        
        // True only if status equals one of the three chat texts in strings; CompareTo returns 0
        // for equal strings, and a null status throws.
        if (status.CompareTo(strings.chat1) == 0 || status.CompareTo(strings.chat2) == 0 || status.CompareTo(strings.chat3) == 0)
        {
            return true;
        }
        return false;
    }

    public constants()
    {
        // Each new instance reloads every registry setting into the shared static fields.
        InitBlock();
    }

    /// <summary>
    /// Near its end it replaces appname with strings.appname; basekey was built earlier from the
    /// config value, so the registry path does not change.
    /// </summary>
    public void InitBlock()
    {
        //registry settings
        mykey = Registry.CurrentUser.OpenSubKey(basekey);
        // OpenSubKey returns null when the key is absent and GetValue returns null for a missing
        // value; either makes these reads throw, and the exception leaves the constructor.
        basedir = mykey.GetValue("basedir").ToString();
        
        // These three values must be stored as whole-number text, or int.Parse throws.
        modechangetime = int.Parse(mykey.GetValue("modechangetime").ToString());
        purgetime = int.Parse(mykey.GetValue("purgetime").ToString());
        invitetime = int.Parse(mykey.GetValue("invitetime").ToString());
        operatorname = mykey.GetValue("operatorname").ToString();
        rejectmessage = mykey.GetValue("rejectmessage").ToString();
        welcomemessage = mykey.GetValue("welcomemessage").ToString();

        //sound location string
        chatterminated = mykey.GetValue("chatterminated").ToString();
        newmessage = mykey.GetValue("newmessage").ToString();
        newvisitor = mykey.GetValue("newvisitor").ToString();
        tringtring = mykey.GetValue("tringtring").ToString();
        disconnect = mykey.GetValue("disconnect").ToString();
        opmessage = mykey.GetValue("opmessage").ToString();
        mute = mykey.GetValue("mute").ToString();

        //general setings

        appname = strings.appname;

        // icons for tooltips and system tray icon.

        icon_newmessage = basedir + "\\icons\\newmessage.ico";
        // Every icon path hangs off basedir from the registry, so the files must sit in its icons
        // folder.
        icon_online = basedir + "\\icons\\online.ico";
        icon_offline = basedir + "\\icons\\offline.ico";
        icon_away = basedir + "\\icons\\away.ico";
        icon_backin15 = basedir + "\\icons\\back.ico";
        // Points at the same back.ico file as icon_backin15.
        icon_newuser = basedir + "\\icons\\back.ico";
        icon_application = basedir + "\\icons\\app.ico";
        icon_logo = basedir + "\\icons\\sm-logo.gif";
        icon_skin = basedir + "\\icons\\skin.bmp";
        icon_close = basedir + "\\icons\\close.bmp";
    }
}
