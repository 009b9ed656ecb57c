// Stand-in for the VistaDB embedded database: hands every call on to SQLite through Mono.Data.Sqlite.
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace VistaDB
{
	/// <summary>
	/// A SQL command run on a connection, which it opens and closes again when it was closed
	/// </summary>
	public class VistaDBCommand
	{
		internal readonly SqliteCommand command;

		public VistaDBCommand(string commandText, VistaDBConnection connection)
		{
			command = new SqliteCommand(commandText, connection.connection);
		}

		public string CommandText
		{
			get { return command.CommandText; }
			set { command.CommandText = value; }
		}

		/// <summary>
		/// The first value of the result; integers come back as Int32, as VistaDB gives them
		/// </summary>
		public object ExecuteScalar()
		{
			object value = Run(command.ExecuteScalar);
			if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
			{
				return (int)(long)value;
			}
			return value;
		}

		public int ExecuteNonQuery()
		{
			return Run(command.ExecuteNonQuery);
		}

		private T Run<T>(Func<T> execute)
		{
			bool wasClosed = command.Connection.State != ConnectionState.Open;
			try
			{
				if (wasClosed)
				{
					command.Connection.Open();
				}
				return execute();
			}
			catch (SqliteException e)
			{
				throw new VistaDBException(e);
			}
			finally
			{
				if (wasClosed)
				{
					command.Connection.Close();
				}
			}
		}
	}
}
