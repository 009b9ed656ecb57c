/*
 * Runs one SQL statement per call on a new VistaDB connection built from ConnectionString,
 * returning either the first value or the count of affected rows.
 */
using VistaDB;

namespace ZALVETIA.Utilities
{
	/// <summary>
	/// Runs single SQL statements against the database that ConnectionString names.
	/// </summary>
	public class DataAccess
	{
		public enum DataProvider
		{
			VistaDB
		}

		public DataProvider Provider { get; set; }

		public string ConnectionString { get; set; }

		public object ExecuteScalar(string strSql)
		{
			VistaDBConnection connection = Connect();
			try
			{
				return new VistaDBCommand(strSql, connection).ExecuteScalar();
			}
			finally
			{
				// The finally block closes the connection whether the command returns or throws,
				// so no connection outlives a call; ConnectionString is read again on each call.
				connection.Close();
			}
		}

		public int ExecuteNonQuery(string strSql)
		{
			VistaDBConnection connection = Connect();
			try
			{
				return new VistaDBCommand(strSql, connection).ExecuteNonQuery();
			}
			finally
			{
				connection.Close();
			}
		}

		private VistaDBConnection Connect()
		{
			VistaDBConnection connection = new VistaDBConnection();
			connection.ConnectionString = ConnectionString;
			return connection;
		}
	}
}
