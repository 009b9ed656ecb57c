// Stand-in for the VistaDB embedded database: hands every call on to SQLite through Mono.Data.Sqlite.
using Mono.Data.Sqlite;

namespace VistaDB
{
	/// <summary>
	/// A connection to a database file, given as "DataSource = path;Password = x"
	/// </summary>
	public class VistaDBConnection
	{
		internal readonly SqliteConnection connection = new SqliteConnection();
		private string connectionString;

		public string ConnectionString
		{
			get { return connectionString; }
			set
			{
				connectionString = value;
				connection.ConnectionString = ToSqlite(value);
			}
		}

		public void Open()
		{
			try
			{
				connection.Open();
			}
			catch (SqliteException e)
			{
				throw new VistaDBException(e);
			}
		}

		public void Close()
		{
			connection.Close();
		}

		/// <summary>
		/// Turns a VistaDB connection string into a SQLite one. SQLite has no password: it is ignored.
		/// The native library sees the path as it is, so its '\' become '/'.
		/// </summary>
		internal static string ToSqlite(string vistaConnectionString)
		{
			string path = "";
			foreach (string part in (vistaConnectionString ?? "").Split(';'))
			{
				int equals = part.IndexOf('=');
				if (equals > 0 && string.Compare(part.Substring(0, equals).Trim(), "DataSource", true) == 0)
				{
					path = part.Substring(equals + 1).Trim();
				}
			}
			return ForPath(path);
		}

		internal static string ForPath(string path)
		{
			SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
			builder.DataSource = path.Replace('\\', '/');
			builder.FailIfMissing = true;
			return builder.ConnectionString;
		}
	}
}
