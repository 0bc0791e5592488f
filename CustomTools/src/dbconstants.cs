/// <summary>
/// A plain holder that carries one message record into DataAccess: six keys, a name, a path, a
/// content text, a type and an integer id, each behind a get/set property with no checks. save
/// sends every string field, and update sends them plus MsgID. fetch and delete read only Path, so
/// an object filled with just a path is enough for a lookup or a removal.
/// </summary>
public class dbconstants
{
    /// <summary>
    /// Stays 0 unless set; only update sends it.
    /// </summary>
    private int msgid;
    private string msgkey1;
    private string msgkey2;
    private string msgkey3;
    private string msgkey4;
    private string msgkey5;
    private string msgkey6;
    private string fname;
    private string msgpath;
    private string content;
    private string type;

    public dbconstants()
    {
           
    }
    /// <summary>
    /// Key1 to Key6 are bound in this order, ahead of the name, in both save and update.
    /// </summary>
    public string Key1
    {
        get
        {
            return this.msgkey1;
        }
        set
        {
            this.msgkey1 = value;
        }
    }
    
    public string Key2
    {
        get
        {
            return this.msgkey2;
        }
        set
        {
            this.msgkey2 = value;
        }
    }
		
    public string Key3
    {
        get
        {
            return this.msgkey3;
        }
        set
        {
            this.msgkey3 = value;
        }
    }

   
    public string Key4
    {
        get
        {
            return this.msgkey4;
        }
        set
        {
            this.msgkey4 = value;
        }
    }

    public string Key5
    {
        get
        {
            return this.msgkey5;
        }
        set
        {
            this.msgkey5 = value;
        }
    }

    public string Key6
    {
        get
        {
            return this.msgkey6;
        }
        set
        {
            this.msgkey6 = value;
        }
    }
   
    public string ItemName
    {
        get
        {
            return this.fname;
        }
        set
        {
            this.fname = value;
        }
    }

    /// <summary>
    /// The only field every DataAccess call sends; fetch and delete pick records by it alone.
    /// </summary>
    public string Path
    {
        get
        {
            return this.msgpath;
        }
        set
        {
            this.msgpath = value;
        }
    }

    public string Message
    {
        get
        {
            return this.content;
        }
        set
        {
            this.content = value;
        }
    }

    public string ItemType
    {
        get
        {
            return this.type;
        }
        set
        {
            this.type = value;
        }
    }
    public int MsgID
    {
        get
        {
            return this.msgid;
        }
        set
        {
            this.msgid = value;
        }
    }
}
