// Stand-in for System.Data.OleDb.OleDbCommand, OleDbParameter, OleDbParameterCollection and OleDbType
// of the Jet OLE DB provider, which Mono does not implement. A StoredProcedure command runs the stored
// query of that name, which the database keeps in its table queries(name, sql); the command's parameters
// are bound by name (@msgpath...) through Mono.Data.Sqlite. Only what DAL/DataAccess uses.
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public enum OleDbType
	{
		Integer = 3,
		VarChar = 200
	}

	public class OleDbParameter
	{
		internal string name;

		public OleDbParameter(string name, object value)
		{
			this.name = name;
			Value = value;
		}

		// The type and size are Jet's; SQLite keeps each value with its own type.
		public OleDbParameter(string name, OleDbType dataType)
		{
			this.name = name;
		}

		public OleDbParameter(string name, OleDbType dataType, int size) : this(name, dataType)
		{
		}

		public virtual object Value { get; set; }
	}

	public class OleDbParameterCollection
	{
		internal List<OleDbParameter> list = new List<OleDbParameter>();

		public virtual OleDbParameter Add(OleDbParameter value)
		{
			list.Add(value);
			return value;
		}
	}

	public class OleDbCommand
	{
		private string text;
		private OleDbConnection connection;
		private OleDbParameterCollection parameters = new OleDbParameterCollection();

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			this.text = cmdText;
			this.connection = connection;
		}

		public virtual CommandType CommandType { get; set; } = CommandType.Text;

		public virtual OleDbParameterCollection Parameters
		{
			get { return parameters; }
		}

		public virtual int ExecuteNonQuery()
		{
			using (SqliteCommand cmd = sqlcommand())
			{
				return cmd.ExecuteNonQuery();
			}
		}

		// The SQLite command for this one: the stored query's text (or the command text) and the
		// parameters by name.
		internal SqliteCommand sqlcommand()
		{
			string sql = text;
			if (CommandType == CommandType.StoredProcedure)
			{
				using (SqliteCommand q = new SqliteCommand("SELECT sql FROM queries WHERE name = @name", connection.sqlite))
				{
					q.Parameters.AddWithValue("@name", text);
					sql = q.ExecuteScalar() as string;
				}
				if (sql == null)
				{
					throw new InvalidOperationException("The database has no stored query " + text);
				}
			}
			SqliteCommand cmd = new SqliteCommand(sql, connection.sqlite);
			foreach (OleDbParameter p in parameters.list)
			{
				cmd.Parameters.AddWithValue(p.name, p.Value == null ? DBNull.Value : p.Value);
			}
			return cmd;
		}
	}
}
