// Stand-in for System.Data.OleDb.OleDbDataAdapter of the Jet OLE DB provider, which Mono does not
// implement: Fill runs the command (see OleDbCommand.cs) through Mono.Data.Sqlite's SqliteDataAdapter.
// Only what DAL/DataAccess uses.
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbDataAdapter
	{
		private OleDbCommand command;

		public OleDbDataAdapter(OleDbCommand selectCommand)
		{
			command = selectCommand;
		}

		public virtual int Fill(DataSet dataSet, string srcTable)
		{
			using (SqliteCommand cmd = command.sqlcommand())
			using (SqliteDataAdapter da = new SqliteDataAdapter(cmd))
			{
				return da.Fill(dataSet, srcTable);
			}
		}
	}
}
