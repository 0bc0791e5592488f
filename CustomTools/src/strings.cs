/*
 * Holds the program's user-facing text in public static string fields so any code can read a
 * message by field name. Brand_Name and Company_Name come from appSettings; most other messages
 * are looked up by key through a ResourceManager bound to this type's resources; eleven are
 * assembled from the brand or company name. Static initializers fill the resource-backed fields
 * when the type is first used, while the assembled ones stay null until the constructor runs.
 * Creating an instance re-reads every resource message and builds the assembled ones, so an
 * instance must exist before those fields are read.
 */
using System.Configuration;
using System.Resources;

internal class strings
{
    /// <summary>
    /// Read once during type initialization. The AppSettings indexer returns null for a missing
    /// key, and string concatenation treats null as empty, so without an appname entry the
    /// constructor yields text such as "Signing in to " with nothing after it, and no error is
    /// raised.
    /// </summary>
    public static string Brand_Name = ConfigurationSettings.AppSettings["appname"];
    public static string Company_Name = ConfigurationSettings.AppSettings["Company_Name"];
    /// <summary>
    /// Neither this field nor the nine below it, nor languagechanged, has an initializer; the
    /// constructor is their only assignment, so reading any of them before an instance is created
    /// returns null.
    /// </summary>
    public static string copyright;
    public static string signingout;
    public static string signingin;
    public static string loginto;
    public static string startupoption;
    public static string clicktostart;
    public static string goduplicate;
    public static string couldnotconnect;
    public static string noconnection;
    public static string appname;
    /// <summary>
    /// Static field initializers run in the order written, so this must stay above every field that
    /// calls language.GetString; moved below them, the type initializer would hit a null reference
    /// and the whole class would fail to load with a TypeInitializationException. Being public, it
    /// also lets other code look up keys that have no field here.
    /// </summary>
    public static ResourceManager language = new ResourceManager(typeof(strings));
    public static string languagechanged;
    /// <summary>
    /// GetString uses the current thread's UI culture at the moment the type initializes, falling
    /// back through parent cultures to the neutral resources; a key missing everywhere yields null
    /// rather than an exception, so a misspelled key surfaces as a null field, not a load failure.
    /// </summary>
    public static string emotiontooltip = language.GetString("emotiontooltip");
    public static string selectuserfirst = language.GetString("selectuserfirst");
    public static string errorcalling = language.GetString("errorcalling");
    public static string internalerror = language.GetString("internalerror");
    public static string closingdown = language.GetString("closingdown");
    public static string alreadychatting = language.GetString("alreadychatting");
    public static string cantscroll = language.GetString("cantscroll");
    public static string initerror = language.GetString("initerror");
    public static string detail = language.GetString("detail");
    public static string worderror = language.GetString("worderror");
    public static string visitorfrom = language.GetString("visitorfrom");
    public static string wanttoaccept = language.GetString("wanttoaccept");
    public static string chat1 = language.GetString("chat1");
    public static string chat2 = language.GetString("chat2");
    public static string chat3 = language.GetString("chat3");
    public static string about = language.GetString("about");
    public static string version = language.GetString("version");
    public static string ok = language.GetString("ok");
    public static string sysinfo = language.GetString("sysinfo");
    public static string canned1 = language.GetString("canned1");
    public static string additem = language.GetString("additem");
    public static string deleteitem = language.GetString("deleteitem");
    public static string modifyitem = language.GetString("modifyitem");
    public static string savechanges = language.GetString("savechanges");
    public static string afterchat = language.GetString("afterchat");
    public static string chatterminated = language.GetString("chatterminated");
    public static string statuscode = language.GetString("statuscode");
    public static string emailsig = language.GetString("emailsig");
    public static string trackercode = language.GetString("trackercode");
    public static string offline = language.GetString("offline");
    /// <summary>
    /// The static value is the raw resource text; the constructor later overwrites it with
    /// constants.appname prepended, so summary1 reads differently before and after the first
    /// instance is created.
    /// </summary>
    public static string summary1 = language.GetString("summary1");
    public static string summary2 = language.GetString("summary2");
    public static string exit = language.GetString("exit");
    public static string invited = language.GetString("invited");
    public static string status_away = language.GetString("status_away");
    public static string status_back = language.GetString("status_back");
    public static string status_online = language.GetString("status_online");
    public static string status_offline = language.GetString("status_offline");
    public static string peer_away = language.GetString("peer_away");
    public static string peer_back = language.GetString("peer_back");
    public static string peer_online = language.GetString("peer_online");
    public static string peer_offline = language.GetString("peer_offline");
    public static string notloggedin = language.GetString("notloggedin");
    public static string loggedout = language.GetString("loggedout");
    public static string waiting = language.GetString("waiting");
    public static string loggedin = language.GetString("loggedin");
    public static string chattransferredto = language.GetString("chattransferredto");
    public static string howtologin = language.GetString("howtologin");
    public static string passrequired = language.GetString("passrequired");
    public static string col_ip = language.GetString("col_ip");
    public static string col_page = language.GetString("col_page");
    public static string col_time = language.GetString("col_time");
    public static string col_total = language.GetString("col_total");
    public static string col_status = language.GetString("col_status");
    public static string col_refer = language.GetString("col_refer");
    public static string col_browser = language.GetString("col_browser");
    public static string sendingproactmessage = language.GetString("sendingproactmessage");
    public static string downloadstarted = language.GetString("downloadstarted");
    public static string catnomodify = language.GetString("catnomodify");
    public static string siginserted = language.GetString("siginserted");
    public static string save_success = language.GetString("save_success");
    public static string noop = language.GetString("noop");
    public static string terminateconfirm = language.GetString("terminateconfirm");
    public static string finishchathowto = language.GetString("finishchathowto");
    public static string logout_success = language.GetString("logout_success");
    public static string transfer_confirm = language.GetString("transfer_confirm");
    public static string siteid_required = language.GetString("siteid_required");
    public static string opname_required = language.GetString("opname_required");
    public static string trialprompt = language.GetString("trialprompt");
    public static string inviteerror = language.GetString("inviteerror");
    public static string statuschangeerror = language.GetString("statuschangeerror");
    public static string proactprompt1 = language.GetString("proactprompt1");
    public static string proactprompt2 = language.GetString("proactprompt2");
    public static string proactprompt3 = language.GetString("proactprompt3");
    public static string proactprompt4 = language.GetString("proactprompt4");
    public static string proactprompt5 = language.GetString("proactprompt5");
    public static string proactprompt6 = language.GetString("proactprompt6");
    public static string pagecannotbeblank = language.GetString("pagecannotbeblank");
    public static string responsenoblank = language.GetString("responsenoblank");
    public static string htmlnoblank = language.GetString("htmlnoblank");
    public static string imagenoblank = language.GetString("imagenoblank");
    public static string pleaseenternumber1 = language.GetString("pleaseenternumber1");
    public static string pleaseenternumber2 = language.GetString("pleaseenternumber2");
    public static string pleaseenternumber3 = language.GetString("pleaseenternumber3");
    public static string offlinetimeerror = language.GetString("offlinetimeerror");
    public static string deletiontime = language.GetString("deletiontime");
    public static string offlinetimeerror2 = language.GetString("offlinetimeerror2");
    public static string invitetimeerror = language.GetString("invitetimeerror");
    public static string invitetimeerror2 = language.GetString("invitetimeerror2");
    public static string partytyping = language.GetString("partytyping");
    public static string newpage = language.GetString("newpage");
    public static string online = language.GetString("online");
    public static string unknown_page = language.GetString("unknown_page");
    public static string unknown_browser = language.GetString("unknown_browser");
    public static string unknown_refer = language.GetString("unknown_refer");
    public static string startingtochat = language.GetString("startingtochat");
    public static string newvisitor = language.GetString("newvisitor");
    public static string duplicatelogin = language.GetString("duplicatelogin");
    //Handling the waiting queue
    public static string getnextchat = language.GetString("getnextchat");
    public static string queued_start = language.GetString("queued_start");
    public static string queued_end = language.GetString("queued_end");
    public static string nullchat1 = language.GetString("nullchat1");
    /// <summary>
    /// Any key added to this list must also be reloaded in the constructor; otherwise creating an
    /// instance after a culture change leaves that field in the language it was first loaded in.
    /// </summary>
    public static string nullchat2 = language.GetString("nullchat2");

    /// <summary>
    /// Although this is an instance constructor, every assignment targets a static field, so the
    /// object carries no state of its own and each construction overwrites the values every reader
    /// of this class sees.
    /// </summary>
    public strings()
    {
        // A new manager replaces the static one, dropping any resource sets the old one had
        // cached; the lookups below then resolve against the current UI culture as it stands now,
        // so constructing after switching the UI culture loads the new language.
        language = new ResourceManager(typeof(strings));

        //messages from the resource file
        emotiontooltip = language.GetString("emotiontooltip");
        // The assignments follow a slightly different order than the declarations; this is
        // harmless because each one depends only on language, set just above.
        wanttoaccept = language.GetString("wanttoaccept");
        selectuserfirst = language.GetString("selectuserfirst");
        errorcalling = language.GetString("errorcalling");
        initerror = language.GetString("initerror");
        internalerror = language.GetString("internalerror");
        closingdown = language.GetString("closingdown");
        alreadychatting = language.GetString("alreadychatting");
        cantscroll = language.GetString("cantscroll");
        detail = language.GetString("detail");
        worderror = language.GetString("worderror");
        visitorfrom = language.GetString("visitorfrom");
        chat1 = language.GetString("chat1");
        chat2 = language.GetString("chat2");
        chat3 = language.GetString("chat3");
        about = language.GetString("about");
        version = language.GetString("version");
        ok = language.GetString("ok");
        sysinfo = language.GetString("sysinfo");
        canned1 = language.GetString("canned1");
        additem = language.GetString("additem");
        deleteitem = language.GetString("deleteitem");
        modifyitem = language.GetString("modifyitem");
        savechanges = language.GetString("savechanges");
        afterchat = language.GetString("afterchat");
        chatterminated = language.GetString("chatterminated");
        statuscode = language.GetString("statuscode");
        emailsig = language.GetString("emailsig");
        trackercode = language.GetString("trackercode");
        offline = language.GetString("offline");
        // Unlike the initializer, this prefixes constants.appname, not this class's own appname
        // field, which is only assigned at the end of this constructor. No separator is added, so
        // any space between the name and the text has to come from the resource string.
        summary1 = constants.appname + language.GetString("summary1");
        summary2 = language.GetString("summary2");
        exit = language.GetString("exit");
        invited = language.GetString("invited");
        status_away = language.GetString("status_away");
        status_back = language.GetString("status_back");
        status_online = language.GetString("status_online");
        status_offline = language.GetString("status_offline");
        peer_away = language.GetString("peer_away");
        peer_back = language.GetString("peer_back");
        peer_online = language.GetString("peer_online");
        peer_offline = language.GetString("peer_offline");
        notloggedin = language.GetString("notloggedin");
        loggedout = language.GetString("loggedout");
        waiting = language.GetString("waiting");
        loggedin = language.GetString("loggedin");
        chattransferredto = language.GetString("chattransferredto");
        howtologin = language.GetString("howtologin");
        passrequired = language.GetString("passrequired");
        col_ip = language.GetString("col_ip");
        col_page = language.GetString("col_page");
        col_time = language.GetString("col_time");
        col_total = language.GetString("col_total");
        col_status = language.GetString("col_status");
        col_refer = language.GetString("col_refer");
        col_browser = language.GetString("col_browser");
        sendingproactmessage = language.GetString("sendingproactmessage");
        downloadstarted = language.GetString("downloadstarted");
        catnomodify = language.GetString("catnomodify");
        siginserted = language.GetString("siginserted");
        save_success = language.GetString("save_success");
        noop = language.GetString("noop");
        terminateconfirm = language.GetString("terminateconfirm");
        finishchathowto = language.GetString("finishchathowto");
        logout_success = language.GetString("logout_success");
        transfer_confirm = language.GetString("transfer_confirm");
        siteid_required = language.GetString("siteid_required");
        opname_required = language.GetString("opname_required");
        trialprompt = language.GetString("trialprompt");
        inviteerror = language.GetString("inviteerror");
        statuschangeerror = language.GetString("statuschangeerror");
        proactprompt1 = language.GetString("proactprompt1");
        proactprompt2 = language.GetString("proactprompt2");
        proactprompt3 = language.GetString("proactprompt3");
        proactprompt4 = language.GetString("proactprompt4");
        proactprompt5 = language.GetString("proactprompt5");
        proactprompt6 = language.GetString("proactprompt6");
        pagecannotbeblank = language.GetString("pagecannotbeblank");
        responsenoblank = language.GetString("responsenoblank");
        htmlnoblank = language.GetString("htmlnoblank");
        imagenoblank = language.GetString("imagenoblank");
        pleaseenternumber1 = language.GetString("pleaseenternumber1");
        pleaseenternumber2 = language.GetString("pleaseenternumber2");
        pleaseenternumber3 = language.GetString("pleaseenternumber3");
        offlinetimeerror = language.GetString("offlinetimeerror");
        deletiontime = language.GetString("deletiontime");
        offlinetimeerror2 = language.GetString("offlinetimeerror2");
        invitetimeerror = language.GetString("invitetimeerror");
        invitetimeerror2 = language.GetString("invitetimeerror2");
        partytyping = language.GetString("partytyping");
        newpage = language.GetString("newpage");
        online = language.GetString("online");
        unknown_page = language.GetString("unknown_page");
        unknown_browser = language.GetString("unknown_browser");
        unknown_refer = language.GetString("unknown_refer");
        startingtochat = language.GetString("startingtochat");
        newvisitor = language.GetString("newvisitor");
        duplicatelogin = language.GetString("duplicatelogin");
        getnextchat = language.GetString("getnextchat");
        queued_start = language.GetString("queued_start");
        queued_end = language.GetString("queued_end");
        nullchat1 = language.GetString("nullchat1");
        nullchat2 = language.GetString("nullchat2");

        //messages built from the brand and company names
        copyright = "Copyright (C) 2005  " + Company_Name + ".com. All Rights Reserved.";
        // The messages from here on are fixed English text with only the brand or company name
        // spliced in; they are not looked up in the resources, so a change of UI culture leaves
        // them in English. They rely on Brand_Name and Company_Name, which the static initializers
        // have already read.
        signingout = "Signing out of " + Brand_Name;
        signingin = "Signing in to " + Brand_Name;
        loginto = "Login To " + Brand_Name;
        // Brand_Name is inserted mid-sentence, so a missing appname setting leaves two spaces in a
        // row, as in "you want  to start".
        startupoption = "Please click the box below if you want " + Brand_Name + " to start when windows starts.";
        clicktostart = "Click to start " + Brand_Name + " when windows starts.";
        goduplicate = "Another Program with The Name " + Brand_Name + " is Already running!Do You still want to start another copy?";
        couldnotconnect = "Could Not Connect To " + Brand_Name + " Message Server.";
        // Only the leading brand name varies; the advice about proxy settings and the menu path is
        // part of the literal and must be edited here, not in the resource file.
        noconnection = Brand_Name + " was unable to connect to our main servers.Please make sure your Internet Connection is configured properly.If You are using a proxy server ,then try configuring the proxy settings by going to Options->Proxy Settings in the main menu.If everything fails,try after a few minutes.Please contact our support department if nothing seems to help.";
        // Combines company and brand with one space between, e.g. company "North" and brand "Desk"
        // give "North Desk". It is separate from Brand_Name, which keeps the bare appname setting.
        appname = Company_Name + " " + Brand_Name;
        // Like the other assembled messages, this one is not translated, so it stays in English
        // whichever language was chosen, and it remains null until an instance exists.
        languagechanged = "Your language settings have been updated.Please restart " + Brand_Name + " to use the new settings.";
    }
   
}
