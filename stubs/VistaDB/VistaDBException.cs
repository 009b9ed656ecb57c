// Stand-in for the VistaDB embedded database: hands every call on to SQLite through Mono.Data.Sqlite.
using System;
using Mono.Data.Sqlite;

namespace VistaDB
{
	/// <summary>
	/// A database error; its code is the SQLite result code (26: the file is not a database)
	/// </summary>
	public class VistaDBException : Exception
	{
		private readonly VistaDBError[] errors;

		internal VistaDBException(SqliteException e) : base(e.Message, e)
		{
			errors = new VistaDBError[] { new VistaDBError((int)e.ErrorCode) };
		}

		public bool IsErrorCodePresent(int code)
		{
			return Array.Exists(errors, error => error.errorCode == code);
		}

		public VistaDBError ErrorCode(int i)
		{
			return errors[i];
		}
	}

	public class VistaDBError
	{
		public int errorCode;

		internal VistaDBError(int code)
		{
			errorCode = code;
		}
	}

	public static class VistaDBErrorCodes
	{
		/// <summary>
		/// A database file of an older format that must be packed first; SQLite reads every file
		/// of its format, so it never raises this code
		/// </summary>
		public const int DatabaseVersionMismatch = 1000;
	}
}
