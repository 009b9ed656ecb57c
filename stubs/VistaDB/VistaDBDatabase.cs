// Stand-in for the VistaDB embedded database: hands every call on to SQLite through Mono.Data.Sqlite.
using Mono.Data.Sqlite;

namespace VistaDB
{
	public enum CypherType
	{
		None
	}

	/// <summary>
	/// A database file for maintenance; SQLite has no password or cypher, so they are ignored
	/// </summary>
	public class VistaDBDatabase
	{
		private readonly string path;

		public VistaDBDatabase(string path, bool exclusive, bool readOnly)
		{
			this.path = path;
		}

		public string Password { get; set; }

		/// <summary>
		/// Compacts the file (SQLite VACUUM)
		/// </summary>
		public void PackDatabase(string password, CypherType cypher, bool packIndexes, int pageSize, bool backup)
		{
			try
			{
				using (SqliteConnection connection = new SqliteConnection(VistaDBConnection.ForPath(path)))
				using (SqliteCommand command = new SqliteCommand("VACUUM", connection))
				{
					connection.Open();
					command.ExecuteNonQuery();
				}
			}
			catch (SqliteException e)
			{
				throw new VistaDBException(e);
			}
		}
	}
}
