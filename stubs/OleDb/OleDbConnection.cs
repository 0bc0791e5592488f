// Stand-in for System.Data.OleDb.OleDbConnection of the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0),
// which Mono does not implement. The connection string's "Data Source=<basedir>\hotkeyDB\hotKeyDB.mdb"
// is opened as an SQLite database (Mono.Data.Sqlite), backslashes read as '/'. Only what DAL/DataAccess
// and its callers use.
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection
	{
		private string connectionString;
		internal SqliteConnection sqlite;

		public OleDbConnection()
		{
		}

		public OleDbConnection(string connectionString)
		{
			this.connectionString = connectionString;
		}

		public virtual void Open()
		{
			string source = null;
			foreach (string part in connectionString.Split(';'))
			{
				int eq = part.IndexOf('=');
				if (eq > 0 && part.Substring(0, eq).Trim().ToLower() == "data source")
				{
					source = part.Substring(eq + 1).Trim().Replace('\\', '/');
				}
			}
			// Like Jet, a missing database file is an error, not a new empty database.
			sqlite = new SqliteConnection("Data Source=" + source + ";FailIfMissing=True");
			sqlite.Open();
		}

		public virtual void Close()
		{
			if (sqlite != null)
			{
				sqlite.Close();
				sqlite = null;
			}
		}
	}
}
