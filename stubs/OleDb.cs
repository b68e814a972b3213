// Stand-in for System.Data.OleDb and the Microsoft Access (Jet) engine, which Mono lacks. The
// classes carry only the members the program calls and hand the work on to SQLite through
// Mono.Data.Sqlite. The connection string's Data Source is the database file. Jet's SQL is
// turned into SQLite's on the way: '?' placeholders bind by position whatever the parameter
// names, "delete * from" runs as "delete from", a #y-m# or #y-m-d# literal becomes the date it
// names as 'yyyy-MM-dd' text, and the column name limit is quoted as Jet lets it stand bare.
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection : IDisposable
	{
		internal SqliteConnection sqlite;

		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder builder=new DbConnectionStringBuilder();
			builder.ConnectionString=connectionString;
			sqlite=new SqliteConnection("Data Source="+builder["Data Source"]);
		}

		public void Open()
		{
			sqlite.Open();
		}

		public void Close()
		{
			sqlite.Close();
		}

		public void Dispose()
		{
			sqlite.Dispose();
		}

		public OleDbCommand CreateCommand()
		{
			return new OleDbCommand("",this);
		}
	}

	public class OleDbParameterCollection
	{
		internal List<object> values=new List<object>();

		public void AddWithValue(string parameterName,object value)
		{
			values.Add(value);
		}
	}

	public class OleDbCommand : IDisposable
	{
		private OleDbConnection connection;
		public string CommandText;
		public OleDbParameterCollection Parameters=new OleDbParameterCollection();

		public OleDbCommand(string commandText,OleDbConnection connection)
		{
			CommandText=commandText;
			this.connection=connection;
		}

		internal SqliteCommand ToSqlite()
		{
			string sql=Regex.Replace(CommandText,@"\bdelete\s+\*\s+from\b","delete from",RegexOptions.IgnoreCase);
			sql=Regex.Replace(sql,@"#(\d+)-(\d+)(-(\d+))?#",m=>"'"+new DateTime(int.Parse(m.Groups[1].Value),int.Parse(m.Groups[2].Value),m.Groups[4].Success?int.Parse(m.Groups[4].Value):1).ToString("yyyy-MM-dd")+"'");
			sql=Regex.Replace(sql,@"\blimit\b","[limit]",RegexOptions.IgnoreCase);
			SqliteCommand command=new SqliteCommand(sql,connection.sqlite);
			foreach(object value in Parameters.values)
				command.Parameters.Add(new SqliteParameter{Value=value});
			return command;
		}

		public int ExecuteNonQuery()
		{
			using(SqliteCommand command=ToSqlite())
				return command.ExecuteNonQuery();
		}

		public object ExecuteScalar()
		{
			using(SqliteCommand command=ToSqlite())
				return command.ExecuteScalar();
		}

		public OleDbDataReader ExecuteReader()
		{
			return new OleDbDataReader(ToSqlite().ExecuteReader());
		}

		public void Dispose()
		{
		}
	}

	public class OleDbDataReader
	{
		private SqliteDataReader reader;

		internal OleDbDataReader(SqliteDataReader reader)
		{
			this.reader=reader;
		}

		public bool Read()
		{
			return reader.Read();
		}

		public string GetString(int i)
		{
			return reader.GetString(i);
		}

		public void Close()
		{
			reader.Close();
		}
	}

	public class OleDbDataAdapter
	{
		private OleDbCommand selectCommand;

		public OleDbDataAdapter(OleDbCommand selectCommand)
		{
			this.selectCommand=selectCommand;
		}

		public int Fill(DataSet dataSet,string srcTable)
		{
			using(SqliteDataAdapter adapter=new SqliteDataAdapter(selectCommand.ToSqlite()))
				return adapter.Fill(dataSet,srcTable);
		}
	}
}
