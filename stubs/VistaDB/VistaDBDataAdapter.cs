// Stand-in for the VistaDB embedded database: hands every call on to SQLite through Mono.Data.Sqlite.
using System.Data;
using Mono.Data.Sqlite;

namespace VistaDB
{
	/// <summary>
	/// Fills DataSet tables from a SELECT and writes their changes back
	/// </summary>
	public class VistaDBDataAdapter
	{
		internal readonly SqliteDataAdapter adapter;
		private readonly VistaDBCommand selectCommand;

		public VistaDBDataAdapter(string selectSql, VistaDBConnection connection)
		{
			selectCommand = new VistaDBCommand(selectSql, connection);
			adapter = new SqliteDataAdapter(selectCommand.command);
		}

		public VistaDBCommand SelectCommand
		{
			get { return selectCommand; }
		}

		public int Fill(DataSet dataSet, string tableName)
		{
			try
			{
				return adapter.Fill(dataSet, tableName);
			}
			catch (SqliteException e)
			{
				throw new VistaDBException(e);
			}
		}

		public int Update(DataSet dataSet, string tableName)
		{
			try
			{
				return adapter.Update(dataSet, tableName);
			}
			catch (SqliteException e)
			{
				throw new VistaDBException(e);
			}
		}

		public int Update(DataTable table)
		{
			try
			{
				return adapter.Update(table);
			}
			catch (SqliteException e)
			{
				throw new VistaDBException(e);
			}
		}
	}

	/// <summary>
	/// Gives an adapter the INSERT, UPDATE and DELETE commands for its table, rows found by primary key
	/// </summary>
	public class VistaDBCommandBuilder
	{
		private readonly SqliteCommandBuilder builder;

		public VistaDBCommandBuilder(VistaDBDataAdapter adapter)
		{
			builder = new SqliteCommandBuilder(adapter.adapter);
			builder.ConflictOption = ConflictOption.OverwriteChanges;
		}
	}
}
