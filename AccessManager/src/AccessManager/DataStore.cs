/*
 * Holds one shared, static set of in-memory tables (passwords, authentication history, lookups,
 * users and system items) bound to a VistaDB file, and moves rows between those tables and the
 * database. OpenDatabase must run first: it settles the file path, creates the DataSet tables and
 * one data adapter with a command builder per table, and sets openFailed when the user cancels or
 * the file cannot be read. LoadAll and the Reload/Load methods clear a table before refilling it.
 * Writes go through the Save methods or direct adapter updates, each followed by AcceptChanges.
 * The CSV and XML imports map source column names to table columns through name-to-index tables,
 * fill audit defaults, and save each imported row at once.
 */
using System;
using System.Windows.Forms;

namespace ZALVETIA.AccessManager
{
    /// <summary>
    /// Provides central data management functionality for Access Manager
    /// </summary>
	public partial class DataStore
	{
        /// <summary>
        /// Read by ConnectionString on every access, so a new value reaches the connection only
        /// when OpenDatabase or SetDatabasePath rewrites the connection strings.
        /// </summary>
        internal static string databasePath;
        /// <summary>
        /// Created empty in the static constructor; OpenDatabase adds its tables by name, and
        /// adding a name that already exists throws, so OpenDatabase runs once per process.
        /// </summary>
        internal static System.Data.DataSet dataSet;
        /// <summary>
        /// Assigned in LoadAll as the Title-sorted default view of passwords; UpdateAccessStats
        /// takes positions in this sorted view, not row positions in the table.
        /// </summary>
        internal static System.Data.DataView passwordView;
        /// <summary>
        /// These five table fields point at the DataSet tables of the same names and stay null
        /// until OpenDatabase assigns them.
        /// </summary>
        internal static System.Data.DataTable passwords;
        internal static System.Data.DataTable authenticate;
        internal static System.Data.DataTable lookup;
        internal static System.Data.DataTable users;
        internal static System.Data.DataTable systemItems;
        /// <summary>
        /// Key, IV and salt material in string and byte form, assigned at the end of OpenDatabase
        /// and still null if that method returned early.
        /// </summary>
        internal static string cipherKey;
        internal static byte[] keyBytes;
        internal static string initVector;
        internal static byte[] ivBytes;
        internal static byte[] saltBytes;
        /// <summary>
        /// Set to true by OpenDatabase when the user declines or the file cannot be opened; only
        /// the static constructor sets it to false.
        /// </summary>
        internal static bool openFailed;
        /// <summary>
        /// Runs single queries against the same connection string as the adapters; NextId and
        /// RunCommand go through it rather than through the shared connection.
        /// </summary>
        private static ZALVETIA.Utilities.DataAccess dataAccess;
        /// <summary>
        /// One connection object shared by every adapter, so SetDatabasePath repoints all of them
        /// by changing its connection string.
        /// </summary>
        private static VistaDB.VistaDBConnection connection;
        /// <summary>
        /// Each adapter has its own command builder, which derives the insert, update and delete
        /// commands from the adapter's select so that Update can write that table.
        /// </summary>
        private static VistaDB.VistaDBDataAdapter passwordsAdapter;
        private static VistaDB.VistaDBCommandBuilder passwordsBuilder;
        private static VistaDB.VistaDBDataAdapter authenticateAdapter;
        private static VistaDB.VistaDBCommandBuilder authenticateBuilder;
        private static VistaDB.VistaDBDataAdapter lookupAdapter;
        private static VistaDB.VistaDBCommandBuilder lookupBuilder;
        private static VistaDB.VistaDBDataAdapter usersAdapter;
        private static VistaDB.VistaDBCommandBuilder usersBuilder;
        private static VistaDB.VistaDBDataAdapter systemAdapter;
        private static VistaDB.VistaDBCommandBuilder systemBuilder;
        /// <summary>
        /// Used both for dialogs and for the row helpers called below (FindRowByValue,
        /// GetNextIdentifier, ConvertToDateOrNull).
        /// </summary>
        private static ZALVETIA.Utilities.AppMessenger messenger;
        /// <summary>
        /// Built on first use by ImportCsv and ImportXml and then kept for the rest of the process;
        /// the keys are header or column names and the values select a switch case.
        /// </summary>
        private static System.Collections.Hashtable csvColumnMap;
        private static System.Collections.Hashtable xmlColumnMap;

        /// <summary>
        /// Creates the helpers and the empty DataSet before any static member is used; tables and
        /// adapters are left to OpenDatabase.
        /// </summary>
        static DataStore()
        {
            messenger = new ZALVETIA.Utilities.AppMessenger("Access Manager");
            dataAccess = new ZALVETIA.Utilities.DataAccess();
            connection = new VistaDB.VistaDBConnection();
            dataSet = new System.Data.DataSet("Passwords");
            openFailed = false;
        }

        /// <summary>
        /// The private constructor stops code outside the class from creating instances; the
        /// members shown are all static.
        /// </summary>
        private DataStore()
        {
        }

        internal static void OpenDatabase()
        {
            #region Data Access

            // Evaluation users always get the file beside the executable, so they skip both the
            // saved setting and the missing-file prompt.
            if (AccessManagerCore.isEvaluationUser)
            {
                databasePath = System.Windows.Forms.Application.StartupPath + @"\AccessManager.xdb";
            }
            else
            {
                // Reads the saved path and falls back to the same default file beside the
                // executable when no setting exists.
                databasePath = AccessManagerCore.SettingsStore.GetValue("Main", "DataSource", (System.Windows.Forms.Application.StartupPath + @"\AccessManager.xdb"));
                // Answering No to the prompt sets openFailed and returns before any table or
                // adapter exists.
                if (System.IO.File.Exists(databasePath) == false)
                {
                    if (messenger.ShowMessage(AccessManagerCore.LookupResource("5210") + AccessManagerCore.doubleLineBreak + databasePath) == System.Windows.Forms.DialogResult.No)
                    {
                        openFailed = true;
                        return;
                    }
                    else
                    {
                        // A file chosen here is saved back to the settings, so the next start
                        // opens it without prompting; cancelling fails the open the same way as
                        // answering No.
                        System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
                        openFileDialog.RestoreDirectory = true;
                        openFileDialog.Filter = "Password Databases (*.xdb)|*.xdb|All Files (*.*)|*.*";
                        openFileDialog.Title = "Select an Access Manager password database to open";
                        openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(databasePath);
                        if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            databasePath = openFileDialog.FileName;
                            AccessManagerCore.SettingsStore.SetValue("Main", "DataSource", databasePath);
                        }
                        else
                        {
                            openFailed = true;
                            return;
                        }
                    }
                }
            }

            // The connection and the query helper receive the same string, so both work on the
            // same file.
            connection.ConnectionString = ConnectionString;

            dataAccess.Provider = Utilities.DataAccess.DataProvider.VistaDB;
            dataAccess.ConnectionString = ConnectionString;

            // User and System are bracketed in the SQL below but not here, because these are only
            // DataSet table names.
            dataSet.Tables.Add("Passwords");
            dataSet.Tables.Add("Authenticate");
            dataSet.Tables.Add("Lookup");
            dataSet.Tables.Add("User");
            dataSet.Tables.Add("System");

            passwords = dataSet.Tables["Passwords"];
            authenticate = dataSet.Tables["Authenticate"];
            lookup = dataSet.Tables["Lookup"];
            users = dataSet.Tables["User"];
            systemItems = dataSet.Tables["System"];

            try
            {
                // Loads rows the current user owns plus every shared row. Apostrophes are doubled
                // to keep the literal intact: a user named O'Neil gives Owner = 'O''Neil'. This
                // table is filled later, by LoadAll.
                passwordsAdapter = new VistaDB.VistaDBDataAdapter("SELECT * FROM Passwords WHERE Owner = '" + AccessManagerCore.userName.Replace("'", "''") + "' OR Shared = true", connection);
                passwordsBuilder = new VistaDB.VistaDBCommandBuilder(passwordsAdapter);

                // PasswordID = 0 is only a starting select; LoadAuthenticate replaces this
                // CommandText before every fill.
                authenticateAdapter = new VistaDB.VistaDBDataAdapter("SELECT * FROM Authenticate WHERE PasswordID = 0", connection);
                authenticateBuilder = new VistaDB.VistaDBCommandBuilder(authenticateAdapter);

                lookupAdapter = new VistaDB.VistaDBDataAdapter("SELECT * FROM Lookup", connection);
                lookupBuilder = new VistaDB.VistaDBCommandBuilder(lookupAdapter);

                usersAdapter = new VistaDB.VistaDBDataAdapter("SELECT * FROM [User]", connection);
                usersBuilder = new VistaDB.VistaDBCommandBuilder(usersAdapter);
                // Only the user and system tables are filled during the open; lookup and passwords
                // wait for LoadAll.
                usersAdapter.Fill(dataSet, "User");

                systemAdapter = new VistaDB.VistaDBDataAdapter("SELECT * FROM [System]", connection);
                systemBuilder = new VistaDB.VistaDBCommandBuilder(systemAdapter);
                systemAdapter.Fill(dataSet, "System");
            }
            catch (VistaDB.VistaDBException e)
            {
                // A version mismatch offers to pack the file. The shared connection is closed
                // first, and PackDatabase then opens the file by path on its own.
                if (e.IsErrorCodePresent(VistaDB.VistaDBErrorCodes.DatabaseVersionMismatch) == true)
                {
                    string message = AccessManagerCore.LookupResource("5220");
                    if (messenger.ShowMessage(message) == System.Windows.Forms.DialogResult.Yes)
                    {
                        connection.Close();
                        if (PackDatabase() == true)
                        {
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                            messenger.ShowLinkMessage(AccessManagerCore.LookupResource("5230"));
                        }
                    }
                }
                else
                {
                    // For other VistaDB errors, the code of the first reported error is appended
                    // in parentheses.
                    messenger.ShowLinkMessage(AccessManagerCore.LookupResource("5240") + " (" + e.ErrorCode(0).errorCode + ")");
                }

                // Every VistaDB failure ends the open here, whether or not a pack succeeded, so
                // the caller sees openFailed and the cryptography region below is skipped.
                openFailed = true;
                return;
            }
            catch (Exception e)
            {
                // Other exceptions are only reported: openFailed stays false, execution continues
                // into the cryptography region, and only the adapters created before the exception
                // exist.
                messenger.ShowError(e);
            }

            #endregion

            #region Cryptography

            // Assigned from fixed literals; ASCII encoding gives one byte per character.
            cipherKey = "M" + @"Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 1.1.4322)" + "u";
            keyBytes = System.Text.Encoding.ASCII.GetBytes(@"=lRY5GdSqc-f,8]P");

            initVector = @"7IFWkS=X- ehTWp[LkJA*18^tbEdHw_)l";
            ivBytes = System.Text.Encoding.ASCII.GetBytes(@"5Ac4uX@e[:VH" + "z");

            saltBytes = System.Text.Encoding.ASCII.GetBytes(@"@r5/aH$>glc.1'~'" + "F");

            #endregion
        }

		/// <summary>
		/// Create a new password in the database
		/// </summary>
		internal static void AddDefaultEntry()
		{
			// NextId takes MAX(PasswordID) + 1 from the database file itself, so the row must be
			// written (as below) before another id is requested.
			System.Data.DataRow drNew = passwords.NewRow();
            drNew["PasswordID"] = NextId("PasswordID", "Passwords");
			drNew["Type"] = AccessManagerCore.LookupResource("5250");
			drNew["Username"] = AccessManagerCore.userName;
			drNew["Title"] = AccessManagerCore.LookupResource("5260");
            drNew["Shared"] = false;
			drNew["Notes"] = AccessManagerCore.LookupResource("5270");
			drNew["NotesHighlight"] = false;
			drNew["Owner"] = AccessManagerCore.userName;
			// Creation counts as the first modification and the first access, so both counts start
			// at 1 and all three dates share the moment of creation.
			drNew["CreatedDate"] = System.DateTime.Now;
			drNew["CreatedBy"] = AccessManagerCore.userName;
			drNew["ModifiedDate"] = System.DateTime.Now;
			drNew["ModifiedBy"] = AccessManagerCore.userName;
			drNew["ModifiedCount"] = 1;
			drNew["AccessedBy"] = AccessManagerCore.userName;
			drNew["AccessedDate"] = System.DateTime.Now;
			drNew["AccessedCount"] = 1;
			passwords.Rows.Add(drNew);
			// Written to the database at once, so a LoadAll that found an empty table finds this
			// row next time.
			passwordsAdapter.Update(dataSet, "Passwords");
			dataSet.Tables["Passwords"].AcceptChanges();
		}

		/// <summary>
        /// Replaces refrences to the specified user account with another user account
		/// </summary>
		/// <param name="s_oldUser">The username for the old user account</param>
        /// <param name="s_newUser">The username for the new user account</param>
        internal static void ReassignOwner(string s_oldUser, string s_newUser)
        {
            try
            {
                // Only rows in the in-memory table change; with the select used by LoadAll, those
                // are rows the current user owns or shared rows. The comparison is an exact,
                // case-sensitive string match.
                for (int i = 0; i < passwords.Rows.Count; i++)
                {
                    if (passwords.Rows[i]["Owner"].ToString() == s_oldUser)
                    {
                        passwords.Rows[i]["Owner"] = s_newUser;
                    }
                }

                // One Update sends every changed row; if it throws, the error is shown and the
                // rows stay marked as modified because AcceptChanges is skipped.
                passwordsAdapter.Update(passwords);
                passwords.AcceptChanges();
            }
            catch (Exception ex)
            {
                messenger.ShowError(ex);
            }
        }

        #region Database - Maintenance
        /// <summary>
        /// Packs the database
        /// </summary>
        internal static bool PackDatabase()
        {
            try
            {
                // Opens the file by path, independently of the shared connection, with the same
                // password ConnectionString uses.
                VistaDB.VistaDBDatabase db = new VistaDB.VistaDBDatabase(databasePath, false, false);
                db.Password = AccessManagerCore.ApplicationTag;
                db.PackDatabase(AccessManagerCore.ApplicationTag, VistaDB.CypherType.None, true, 0, true);
                // True only when the pack finishes without throwing; both failure branches show a
                // message and return false.
                return true;
            }
            catch (VistaDB.VistaDBException e)
            {
                messenger.ShowLinkMessage(AccessManagerCore.LookupResource("5280") + " (" + e.ErrorCode(0).errorCode + ")");
                return false;
            }
            catch (Exception ex)
            {
                messenger.ShowError(ex);
                return false;
            }
        }
        #endregion

        internal static string ConnectionString
        {
            // Rebuilt on each read. A path of C:\Data\AM.xdb gives "DataSource =
            // C:\Data\AM.xdb;Password = " followed by the application tag.
            get { return "DataSource = " + databasePath + ";Password = " + AccessManagerCore.ApplicationTag; }
        }

        /// <summary>
        /// Resets the encyption keys for the specified account
        /// </summary>
        internal static bool SetUserEncryption(string userName)
        {
            // Returns false without changing anything when no user row has this exact Username.
            System.Data.DataRow dRow = messenger.FindRowByValue(users, "Username", userName);
            if (dRow == null)
            {
                return false;
            }

            // Appends generated passwords until there are at least 16 characters, then keeps the
            // first 16; for example, two 10-character results give 20 characters, cut to 16.
            string newKey = "";
            while (newKey.Length < 16)
            {
                newKey += AccessManagerCore.GeneratePassword();
            }
            newKey = newKey.Substring(0, 16);

            // The IV is built the same way, from separate calls, so key and IV differ.
            string newIV = "";
            while (newIV.Length < 16)
            {
                newIV += AccessManagerCore.GeneratePassword();
            }
            newIV = newIV.Substring(0, 16);

            try
            {
                dRow["EncryptKey"] = newKey;
                dRow["IV"] = newIV;
                // EndEdit closes any open edit on the row; the Update that follows also sends any
                // other pending changes in the user table.
                dRow.EndEdit();
                usersAdapter.Update(users);
                users.AcceptChanges();
            }
            catch
            {
                // Fails silently, unlike the other methods here: no message is shown, and the row
                // keeps its new values as unsaved changes.
                return false;
            }

            return true;
        }

        #region Data Access - GetData
        /// <summary>
        /// Fetches all auditing log entries for the indicated password
        /// </summary>
        /// <param name="s_PasswordID">The ID of the indicated password</param>
		internal static void RunCommand(string s_PasswordID)
		{
            // TryParse leaves 0 when parsing fails, so "abc" becomes PasswordID=0; only the parsed
            // integer reaches the SQL text.
            int passwordId;
            int.TryParse(s_PasswordID, out passwordId);
            dataAccess.ExecuteNonQuery(@"SELECT * FROM [Audit] WHERE PasswordID=" + passwordId);
		}

        /// <summary>
        /// Fetches historic authentication password entries for the specified password
        /// </summary>
        /// <param name="s_PasswordID">The ID of the indicated password</param>
        internal static void LoadAuthenticate(string s_PasswordID)
        {
            // The string "0" selects every history row; any other value selects one password's
            // rows, each ordered by AuthenticateID.
            if (s_PasswordID == "0")
            {
                authenticateAdapter.SelectCommand.CommandText = "SELECT * FROM Authenticate ORDER BY AuthenticateID";
            }
            else
            {
                int passwordId;
                // Non-numeric input parses to 0, which selects PasswordID = 0 rows rather than all
                // rows as the "0" branch does; surrounding spaces are accepted, so " 7" selects 7.
                int.TryParse(s_PasswordID, out passwordId);
                authenticateAdapter.SelectCommand.CommandText = @"SELECT * FROM Authenticate WHERE PasswordID = " + passwordId + @" ORDER BY AuthenticateID";
            }

            try
            {
                // Cleared first because Fill adds to whatever rows the table already holds, which
                // would mix in the previous password's history.
                authenticate.Clear();
                authenticateAdapter.Fill(dataSet, "Authenticate");
            }
            catch (Exception e)
            {
                messenger.ShowError(e);
            }
        }

        /// <summary>
        /// Generates and returns a new primary key for the indicated table
        /// </summary>
        /// <param name="s_Column">The column name of the primary key</param>
        /// <param name="s_Table">The name of the indicated table</param>
        internal static int NextId(string s_Column, string s_Table)
		{
            // Reads the maximum from the database, not from the DataSet, so unsaved new rows are
            // not counted. The names are joined into the SQL as given, and the callers here pass
            // fixed names.
            object keyVal = dataAccess.ExecuteScalar(@"SELECT MAX(" + s_Column + @") FROM " + s_Table);
            // An empty table gives DBNull, so the first id is 1; a maximum of 41 gives 42. The
            // cast requires the column to come back as a 32-bit integer.
            if (keyVal == null || keyVal == System.DBNull.Value)
			{
				keyVal = 1;
            }
            else
            {
                keyVal = (int)keyVal + 1;
            }

            return (int)keyVal;
		}

        /// <summary>
        /// Process a comma-delimited text import (CSV)
        /// </summary>
        /// <param name="s_filename">The filename containing data to import</param>
        /// <param name="b_allowDupes">Flag indicating whether entries are imported without checking the current database for duplicate titles.</param>
        /// <param name="pb_import">The progress gauge to update with import status</param>
        /// <returns>The number of records imported</returns>
        internal static int ImportCsv(string s_filename, bool b_allowDupes, System.Windows.Forms.ProgressBar pb_import)
        {
            #region Prepare Map

            // Both Title and Description are keys, and both map to the Title column in the switch
            // below.
            if (csvColumnMap == null)
            {
                var columnMap = new System.Collections.Hashtable(44, 0.5f);

                columnMap.Add("Title", 0);
                columnMap.Add("Description", 1);
                columnMap.Add("Type", 2);
                columnMap.Add("Username", 3);
                columnMap.Add("URL", 4);
                columnMap.Add("Password", 5);
                columnMap.Add("Passphrase", 6);
                columnMap.Add("Document", 7);
                columnMap.Add("ExpiryDate", 8);
                columnMap.Add("Shared", 9);
                columnMap.Add("Notes", 10);
                columnMap.Add("NotesHighlight", 11);
                columnMap.Add("Owner", 12);
                columnMap.Add("CreatedDate", 13);
                columnMap.Add("CreatedBy", 14);
                columnMap.Add("ModifiedDate", 15);
                columnMap.Add("ModifiedBy", 16);
                columnMap.Add("ModifiedCount", 17);
                columnMap.Add("AccessedDate", 18);
                columnMap.Add("AccessedBy", 19);
                columnMap.Add("AccessedCount", 20);

                csvColumnMap = columnMap;
            }

            #endregion

            string s_Buffer = "";

            System.IO.StreamReader sr_IE = new System.IO.StreamReader(s_filename);
            char[] delimArr = { ',' };
            // The header loses all double quotes and is split on commas: "Title","Password" gives
            // [Title, Password]. An empty file reads as null, becomes one empty name, and fails
            // the check below.
            string[] fieldMap = (sr_IE.ReadLine() ?? "").Replace("\"", "").Split(delimArr);

            bool b_ValidFile = false;
            int n_importCount = 0;
            int n_titleIndex = 0;

            // A file is accepted if the header names Title or Description. Title is checked last,
            // so it decides the duplicate-check column when both exist: for the header
            // Description,Title the index is 1.
            if (System.Array.IndexOf(fieldMap, "Title") >= 0 ||
                System.Array.IndexOf(fieldMap, "Description") >= 0)
            {
                b_ValidFile = true;

                if (System.Array.IndexOf(fieldMap, "Description") > -1)
                {
                    n_titleIndex = System.Array.IndexOf(fieldMap, "Description");
                }

                if (System.Array.IndexOf(fieldMap, "Title") > -1)
                {
                    n_titleIndex = System.Array.IndexOf(fieldMap, "Title");
                }
            }

            if (b_ValidFile == false)
            {
                // The reader is closed here because this path returns before the close at the end.
                messenger.ShowLinkMessage(AccessManagerCore.LookupResource("5290") + AccessManagerCore.doubleLineBreak + s_filename);
                sr_IE.Close();
                return 0;
            }

			while (sr_IE.Peek() > -1)
			{
                s_Buffer = sr_IE.ReadLine();

                // One leading and one trailing quote are removed, and each "," becomes ¬ before
                // splitting. So "Mail","bob","x,y" gives Mail, bob and x,y, keeping the comma
                // inside the quotes.
                if (s_Buffer.StartsWith(@""""))
                {
                    s_Buffer = s_Buffer.Substring(1);
                }

                if (s_Buffer.EndsWith(@""""))
                {
                    s_Buffer = s_Buffer.Substring(0, s_Buffer.Length - 1);
                }

                s_Buffer = s_Buffer.Replace(@""",""", @"¬");

                string[] fieldValues = s_Buffer.Split('¬');
                // Lines whose field count differs from the header are reported by their first
                // field and skipped. An unquoted line such as a,b,c stays one field, so it fails
                // this check. The continue also skips the progress-bar step.
                if (fieldValues.Length != fieldMap.Length)
                {
                    messenger.ShowLinkMessage(AccessManagerCore.LookupResource("5300") + AccessManagerCore.doubleLineBreak + fieldValues[0].ToString());
                    continue;
                }

				// With duplicates disallowed, a line is skipped when a loaded row has exactly the
				// same Title; lines skipped this way still advance the progress bar.
				if (b_allowDupes == true || 
                    messenger.FindRowByValue(passwords, "Title", fieldValues[n_titleIndex]) == null)
				{
                    System.Data.DataRow dRow = passwords.NewRow();

                    // b_OK becomes true for each column and false only in the default case, so
                    // after the loop it reflects the last header column.
                    bool b_OK = false;
                    for (int i = 0; i < fieldMap.Length; i++)
                    {
                        b_OK = true;

                        // Header names with no entry in the map are ignored, so unknown columns do
                        // not reject the line.
                        object mapIndex = csvColumnMap[fieldMap[i]];
                        if (mapIndex == null)
                        {
                            continue;
                        }

                        switch ((int)mapIndex)
                        {
                            case 0:
                                // When a header has both Title and Description, whichever column
                                // comes later overwrites Title: for Title,Description the
                                // Description value wins.
                                dRow["Title"] = fieldValues[i];
                                break;

                            case 1:
                                dRow["Title"] = fieldValues[i];
                                break;

                            case 2:
                                dRow["Type"] = fieldValues[i];
                                break;

                            case 3:
                                dRow["Username"] = fieldValues[i];
                                break;

                            case 4:
                                dRow["URL"] = fieldValues[i];
                                break;

                            case 5:
                                dRow["Password"] = fieldValues[i];
                                break;

                            case 6:
                                dRow["Passphrase"] = fieldValues[i];
                                break;

                            case 7:
                                dRow["Document"] = fieldValues[i];
                                break;

                            case 8:
                                // Date text goes through ConvertToDateOrNull instead of being
                                // stored as raw text.
                                dRow["ExpiryDate"] = messenger.ConvertToDateOrNull(fieldValues[i]);
                                break;

                            case 9:
                                dRow["Shared"] = fieldValues[i];
                                break;

                            case 10:
                                // The literal token <Newline> in the file turns back into a CRLF
                                // line break in the notes.
                                dRow["Notes"] = fieldValues[i].Replace("<Newline>", "\r\n");
                                break;

                            case 11:
                                dRow["NotesHighlight"] = fieldValues[i];
                                break;

                            case 12:
                                dRow["Owner"] = fieldValues[i];
                                break;

                            case 13:
                                dRow["CreatedDate"] = messenger.ConvertToDateOrNull(fieldValues[i]);
                                break;

                            case 14:
                                dRow["CreatedBy"] = fieldValues[i];
                                break;

                            case 15:
                                dRow["ModifiedDate"] = messenger.ConvertToDateOrNull(fieldValues[i]);
                                break;

                            case 16:
                                dRow["ModifiedBy"] = fieldValues[i];
                                break;

                            case 17:
                                dRow["ModifiedCount"] = fieldValues[i];
                                break;

                            case 18:
                                dRow["AccessedDate"] = messenger.ConvertToDateOrNull(fieldValues[i]);
                                break;

                            case 19:
                                dRow["AccessedBy"] = fieldValues[i];
                                break;

                            case 20:
                                dRow["AccessedCount"] = fieldValues[i];
                                break;

                            default:
                                b_OK = false;
                                break;
                        }
                    }

                    if (b_OK == true)
                    {
                        // The id is taken only after mapping. Each row is saved below before the
                        // next line is read, so the MAX in the database already includes the
                        // previous import.
                        dRow["PasswordID"] = NextId("PasswordID", "Passwords");

                        // Missing values arrive as DBNull, and text columns also count an empty
                        // string as missing. A line with only Title and Password gets the current
                        // user in every user column, now as every date, counts of 1, and false
                        // flags.
                        if (dRow["Owner"] == System.DBNull.Value || dRow["Owner"].ToString() == string.Empty)
                        {
                            dRow["Owner"] = AccessManagerCore.userName;
                        }

                        if (dRow["CreatedDate"] == System.DBNull.Value || dRow["CreatedDate"] == null)
                        {
                            dRow["CreatedDate"] = System.DateTime.Now;
                        }

                        if (dRow["CreatedBy"] == System.DBNull.Value || dRow["CreatedBy"].ToString() == string.Empty)
                        {
                            dRow["CreatedBy"] = AccessManagerCore.userName;
                        }

                        if (dRow["ModifiedDate"] == System.DBNull.Value || dRow["ModifiedDate"] == null)
                        {
                            // Modified and accessed dates default to the created date (either
                            // imported or now), so all three agree when the file has no history.
                            dRow["ModifiedDate"] = dRow["CreatedDate"];
                        }

                        if (dRow["ModifiedBy"] == System.DBNull.Value || dRow["ModifiedBy"].ToString() == string.Empty)
                        {
                            dRow["ModifiedBy"] = AccessManagerCore.userName;
                        }

                        if (dRow["ModifiedCount"] == System.DBNull.Value || dRow["ModifiedCount"] == null)
                        {
                            dRow["ModifiedCount"] = 1;
                        }

                        if (dRow["AccessedDate"] == System.DBNull.Value || dRow["AccessedDate"].ToString() == null)
                        {
                            dRow["AccessedDate"] = dRow["CreatedDate"];
                        }

                        if (dRow["AccessedBy"] == System.DBNull.Value || dRow["AccessedBy"].ToString() == string.Empty)
                        {
                            dRow["AccessedBy"] = AccessManagerCore.userName;
                        }

                        if (dRow["AccessedCount"] == System.DBNull.Value || dRow["AccessedCount"] == null)
                        {
                            dRow["AccessedCount"] = 1;
                        }

                        if (dRow["Shared"] == System.DBNull.Value)
                        {
                            dRow["Shared"] = false;
                        }

                        if (dRow["NotesHighlight"] == System.DBNull.Value)
                        {
                            dRow["NotesHighlight"] = false;
                        }

                        passwords.Rows.Add(dRow);
                        // Saved row by row, so NextId on the next line sees this row, and a later
                        // failure does not undo rows already written.
                        SavePasswords();

                        b_OK = false;
                        // Searches for a lookup row that already records this Type value for the
                        // Passwords table; b_OK is reused here as a "found" flag.
                        for (int i = 0; i < lookup.Rows.Count; i++)
                        {
                            b_OK = false;
                            if (lookup.Rows[i]["FieldValue"].ToString() == dRow["Type"].ToString() &&
                                lookup.Rows[i]["FieldName"].ToString() == "Type" &&
                                lookup.Rows[i]["TableName"].ToString() == "Passwords")
                            {
                                b_OK = true;
                                break;
                            }
                        }

                        // An unseen, non-empty Type becomes a new lookup entry and is saved at
                        // once, so the next line with the same Type finds it.
                        if (b_OK == false && dRow["Type"].ToString() != "")
                        {
                            System.Data.DataRow newDR = lookup.NewRow();
                            newDR["LookupID"] = messenger.GetNextIdentifier(lookup, "LookupID");
                            newDR["TableName"] = "Passwords";
                            newDR["FieldName"] = "Type";
                            newDR["FieldValue"] = dRow["Type"].ToString();

                            lookup.Rows.Add(newDR);
                            SaveLookup();
                        }

                        n_importCount++;
                    }
                }

                // The bar counts up and wraps to 0 on reaching 50, so it needs Minimum 0 and
                // Maximum of at least 50; the 50th line sets 50, which then resets to 0.
                pb_import.Value++;
                if (pb_import.Value == 50)
                {
                    pb_import.Value = 0;
                }
                pb_import.Refresh();
			} // while

			sr_IE.Close();
            
            // The count covers rows added, not lines read; skipped, duplicate and rejected lines
            // are left out.
            return n_importCount;
        }

        /// <summary>
        /// Process an XML-based import of password data
        /// </summary>
        /// <param name="s_filename">The filename containing data to import</param>
        /// <param name="b_allowDupes">Flag indicating whether entries are imported without checking the current database for duplicate titles.</param>
        /// <param name="pb_import">The progress gauge to update with import status</param>
        /// <returns>The number of records imported</returns>
        internal static int ImportXml(string s_filename, bool b_allowDupes, System.Windows.Forms.ProgressBar pb_import)
        {
            #region Prepare Map

            // Cached separately from the CSV map but filled with the same names and indexes.
            if (xmlColumnMap == null)
            {
                var fieldMap = new System.Collections.Hashtable(42, 0.5f);

                fieldMap.Add("Title", 0);
                fieldMap.Add("Description", 1);
                fieldMap.Add("Type", 2);
                fieldMap.Add("Username", 3);
                fieldMap.Add("URL", 4);
                fieldMap.Add("Password", 5);
                fieldMap.Add("Passphrase", 6);
                fieldMap.Add("Document", 7);
                fieldMap.Add("ExpiryDate", 8);
                fieldMap.Add("Shared", 9);
                fieldMap.Add("Notes", 10);
                fieldMap.Add("NotesHighlight", 11);
                fieldMap.Add("Owner", 12);
                fieldMap.Add("CreatedDate", 13);
                fieldMap.Add("CreatedBy", 14);
                fieldMap.Add("ModifiedDate", 15);
                fieldMap.Add("ModifiedBy", 16);
                fieldMap.Add("ModifiedCount", 17);
                fieldMap.Add("AccessedDate", 18);
                fieldMap.Add("AccessedBy", 19);
                fieldMap.Add("AccessedCount", 20);

                xmlColumnMap = fieldMap;
            }

            #endregion

            System.Data.DataSet dsImport = new System.Data.DataSet("Import");
            // DTDs are ignored and no resolver is set, so reading the file does not fetch external
            // resources. XmlReadMode.Auto infers tables and columns from the content.
            System.Xml.XmlReaderSettings readerSettings = new System.Xml.XmlReaderSettings();
            readerSettings.DtdProcessing = System.Xml.DtdProcessing.Ignore;
            readerSettings.XmlResolver = null;
            using (System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(s_filename, readerSettings))
            {
                dsImport.ReadXml(xmlReader, System.Data.XmlReadMode.Auto);
            }

            // Only the first inferred table is imported, so the file must yield at least one
            // table.
            System.Data.DataTable dtPasswordsImport = dsImport.Tables[0];
            System.Data.DataTable dtPasswordsCurrent = passwords;
            System.Data.DataRow drNewPwd;
            bool b_OK = false;
            int n_importCount = 0;
            // Duplicate checks and the empty-title test use Title when that column exists,
            // otherwise Description; a file with neither column makes the lookups below throw.
            string s_titleColumn = dtPasswordsImport.Columns.Contains("Title") ? "Title" : "Description";

            for (int i = 0; i < dtPasswordsImport.Rows.Count; i++)
			{
				if (b_allowDupes == true || 
					messenger.FindRowByValue(dtPasswordsCurrent, "Title", dtPasswordsImport.Rows[i][s_titleColumn].ToString()) == null)
				{
                    drNewPwd = dtPasswordsCurrent.NewRow();

                    for (int j = 0; j < dtPasswordsImport.Columns.Count; j++)
                    {
                        // Rows with an empty title are skipped: b_OK becomes false and the row is
                        // never added.
                        if (dtPasswordsImport.Rows[i][s_titleColumn].ToString() == "")
                        {
                            b_OK = false;
                            break;
                        }

                        b_OK = true;

                        // Columns are matched by inferred name; names missing from the map are
                        // ignored.
                        object mapIndex = xmlColumnMap[dtPasswordsImport.Columns[j].ColumnName];
                        if (mapIndex == null)
                        {
                            continue;
                        }

                        switch ((int)mapIndex)
                        {
                            case 0:
                                // Values are copied unchanged, so unlike the CSV import there is
                                // no <Newline> or date conversion. If both Title and Description
                                // exist, the later column overwrites Title.
                                drNewPwd["Title"] = dtPasswordsImport.Rows[i]["Title"];
                                break;

                            case 1:
                                drNewPwd["Title"] = dtPasswordsImport.Rows[i]["Description"];
                                break;

                            case 2:
                                drNewPwd["Type"] = dtPasswordsImport.Rows[i]["Type"];
                                break;

                            case 3:
                                drNewPwd["Username"] = dtPasswordsImport.Rows[i]["Username"];
                                break;

                            case 4:
                                drNewPwd["URL"] = dtPasswordsImport.Rows[i]["URL"];
                                break;

                            case 5:
                                drNewPwd["Password"] = dtPasswordsImport.Rows[i]["Password"];
                                break;

                            case 6:
                                drNewPwd["Passphrase"] = dtPasswordsImport.Rows[i]["Passphrase"];
                                break;

                            case 7:
                                drNewPwd["Document"] = dtPasswordsImport.Rows[i]["Document"];
                                break;

                            case 8:
                                drNewPwd["ExpiryDate"] = dtPasswordsImport.Rows[i]["ExpiryDate"];
                                break;

                            case 9:
                                drNewPwd["Shared"] = dtPasswordsImport.Rows[i]["Shared"];
                                break;

                            case 10:
                                drNewPwd["Notes"] = dtPasswordsImport.Rows[i]["Notes"];
                                break;

                            case 11:
                                drNewPwd["NotesHighlight"] = dtPasswordsImport.Rows[i]["NotesHighlight"];
                                break;

                            case 12:
                                drNewPwd["Owner"] = dtPasswordsImport.Rows[i]["Owner"];
                                break;

                            case 13:
                                drNewPwd["CreatedDate"] = dtPasswordsImport.Rows[i]["CreatedDate"];
                                break;

                            case 14:
                                drNewPwd["CreatedBy"] = dtPasswordsImport.Rows[i]["CreatedBy"];
                                break;

                            case 15:
                                drNewPwd["ModifiedDate"] = dtPasswordsImport.Rows[i]["ModifiedDate"];
                                break;

                            case 16:
                                drNewPwd["ModifiedBy"] = dtPasswordsImport.Rows[i]["ModifiedBy"];
                                break;

                            case 17:
                                drNewPwd["ModifiedCount"] = dtPasswordsImport.Rows[i]["ModifiedCount"];
                                break;

                            case 18:
                                drNewPwd["AccessedDate"] = dtPasswordsImport.Rows[i]["AccessedDate"];
                                break;

                            case 19:
                                drNewPwd["AccessedBy"] = dtPasswordsImport.Rows[i]["AccessedBy"];
                                break;

                            case 20:
                                drNewPwd["AccessedCount"] = dtPasswordsImport.Rows[i]["AccessedCount"];
                                break;

                            default:
                                b_OK = false;
                                break;
                        }
                    }

					if (b_OK == true)
					{
						// Same id rule and defaults as the CSV import: missing or empty values
						// fall back to the current user, now, the created date, counts of 1, and
						// false flags.
						drNewPwd["PasswordID"] = NextId("PasswordID", "Passwords");

                        if (drNewPwd["Owner"] == System.DBNull.Value || drNewPwd["Owner"].ToString() == string.Empty)
                        {
                            drNewPwd["Owner"] = AccessManagerCore.userName;
                        }

                        if (drNewPwd["CreatedDate"] == System.DBNull.Value || drNewPwd["CreatedDate"] == null)
						{
							drNewPwd["CreatedDate"] = System.DateTime.Now;
						}

                        if (drNewPwd["CreatedBy"] == System.DBNull.Value || drNewPwd["CreatedBy"].ToString() == string.Empty)
						{
							drNewPwd["CreatedBy"] = AccessManagerCore.userName;
						}

                        if (drNewPwd["ModifiedDate"] == System.DBNull.Value || drNewPwd["ModifiedDate"] == null)
						{
							drNewPwd["ModifiedDate"] = drNewPwd["CreatedDate"];
						}

                        if (drNewPwd["ModifiedBy"] == System.DBNull.Value || drNewPwd["ModifiedBy"].ToString() == string.Empty)
						{
							drNewPwd["ModifiedBy"] = AccessManagerCore.userName;
						}

                        if (drNewPwd["ModifiedCount"] == System.DBNull.Value || drNewPwd["ModifiedCount"] == null)
						{
							drNewPwd["ModifiedCount"] = 1;
						}

                        if (drNewPwd["AccessedDate"] == System.DBNull.Value || drNewPwd["AccessedDate"].ToString() == null)
						{
							drNewPwd["AccessedDate"] = drNewPwd["CreatedDate"];
						}

                        if (drNewPwd["AccessedBy"] == System.DBNull.Value || drNewPwd["AccessedBy"].ToString() == string.Empty)
						{
							drNewPwd["AccessedBy"] = AccessManagerCore.userName;
						}

                        if (drNewPwd["AccessedCount"] == System.DBNull.Value || drNewPwd["AccessedCount"] == null)
						{
							drNewPwd["AccessedCount"] = 1;
						}

                        if (drNewPwd["Shared"] == System.DBNull.Value)
						{
							drNewPwd["Shared"] = false;
						}

                        if (drNewPwd["NotesHighlight"] == System.DBNull.Value)
						{
							drNewPwd["NotesHighlight"] = false;
						}

						dtPasswordsCurrent.Rows.Add(drNewPwd);
						// Saved row by row for the same reason as in the CSV import: the next
						// NextId must see this row.
						SavePasswords();

                        b_OK = false;
                        // Adds a lookup entry for a new, non-empty Type, the same way as the CSV
                        // import.
                        for (int j = 0; j < lookup.Rows.Count; j++)
                        {
                            b_OK = false;
                            if (lookup.Rows[j]["FieldValue"].ToString() == drNewPwd["Type"].ToString() &&
                                lookup.Rows[j]["FieldName"].ToString() == "Type" &&
                                lookup.Rows[j]["TableName"].ToString() == "Passwords")
                            {
                                b_OK = true;
                                break;
                            }
                        }

                        if (b_OK == false && drNewPwd["Type"].ToString() != "")
                        {
                            System.Data.DataRow newDR = lookup.NewRow();
                            newDR["LookupID"] = messenger.GetNextIdentifier(lookup, "LookupID");
                            newDR["TableName"] = "Passwords";
                            newDR["FieldName"] = "Type";
                            newDR["FieldValue"] = drNewPwd["Type"].ToString();

                            lookup.Rows.Add(newDR);
                            SaveLookup();
                        }

                        n_importCount++;
					}
				}

                // Same wrap at 50 as the CSV import, applied once per XML row whether it was
                // imported or skipped.
                pb_import.Value++;
                if (pb_import.Value == 50)
                {
                    pb_import.Value = 0;
                }
                pb_import.Refresh();
			} // for

            return n_importCount;
        }
		#endregion

		#region Data Access - Manipulation

        /// <summary>
        /// Handles housekeeping duties when a password is accessed
        /// </summary>
        /// <param name="n_DataViewIndex">The index to the indicated record</param>
        internal static void UpdateAccessStats(int n_DataViewIndex)
        {
            // The index is a position in the Title-sorted view. The changes stay unsaved until
            // SavePasswords runs, and the count cast requires AccessedCount to hold an integer.
            passwordView[n_DataViewIndex]["AccessedDate"] = System.DateTime.Now;
            passwordView[n_DataViewIndex]["AccessedBy"] = AccessManagerCore.userName;
            passwordView[n_DataViewIndex]["AccessedCount"] = (int)passwordView[n_DataViewIndex]["AccessedCount"] + 1;
        }

        /// <summary>
        /// Change the active database
        /// </summary>
        /// <param name="s_filename">The filename for the new database</param>
        internal static void SetDatabasePath(string s_filename)
        {
            // Every adapter shares the one connection object, so changing its string repoints them
            // all; the query helper is updated separately.
            databasePath = s_filename;
            connection.ConnectionString = ConnectionString;

			dataAccess.ConnectionString = ConnectionString;
        }

        /// <summary>
        /// Refreshes all database content to current state.
        /// </summary>
        internal static void LoadAll()
        {
            try
            {
                /// Affords the use of many databases within a single schema.  Because VistaDB
                /// continuously feeds the table content in the DataSet, the existing DataSet needs to be
                /// cleared before filling again with the new database content
                SetDatabasePath(databasePath);
                dataSet.Clear();

                // Lookup, users and system are refilled before passwords; passwords rows appear in
                // the view only after the fill below.
                lookupAdapter.Fill(dataSet, "Lookup");
                usersAdapter.Fill(dataSet, "User");
                systemAdapter.Fill(dataSet, "System");
                // The select text is rebuilt on each load from the current user name, so a name
                // change takes effect here.
                passwordsAdapter.SelectCommand.CommandText = "SELECT * FROM Passwords WHERE Owner = '" + AccessManagerCore.userName.Replace("'", "''") + "' OR Shared = true";
                passwordsAdapter.Fill(dataSet, "Passwords");

                // Sort dataview by title
                passwordView = passwords.DefaultView;
                // Positions passed to UpdateAccessStats refer to this Title order.
                passwordView.Sort = "Title";

                // If table contains no records, force a new database entry
                if (passwordView.Count == 0)
                {
                    // The default entry is saved to the database at once, so the view is never
                    // left empty after a successful load.
                    AddDefaultEntry();
                }

            }
            catch (Exception ex)
            {
                messenger.ShowError(ex);
            }
		}
        #endregion

		#region Data Access - Refresh User Data

        /// <summary>
        /// Refreshes the user data in the database
        /// </summary>
        internal static void ReloadUsers()
        {
            try
            {
                // Reapplies the current path to the connection strings, then clears and refills
                // only the user table so no old rows remain.
                SetDatabasePath(databasePath);
                users.Clear();
                usersAdapter.Fill(dataSet, "User");
            }
            catch (Exception e)
            {
                messenger.ShowError(e);
            }
        }
        #endregion

        #region Data Access - Refresh System Data

        /// <summary>
		/// Refresh the System data in the database.
		/// </summary>
		internal static void ReloadSystem()
		{
			try
			{
                // The same clear-and-refill as ReloadUsers, applied only to the system items.
                SetDatabasePath(databasePath);
                systemItems.Clear();
                systemAdapter.Fill(dataSet, "System");
			}
			catch (Exception e)
			{
				messenger.ShowError(e);
			}
        }
        #endregion

		#region Data Access - Commit Changes

        /// <summary>
        /// Updates the current transaction and accepts changes
        /// </summary>
        internal static void SaveAuthenticate()
        {
            // HasChanges covers the whole DataSet, so a pending change in any table leads to this
            // call; Update then sends only this table's changed rows, if any.
            if (dataSet.HasChanges() == true)
            {
                try
                {
                    authenticateAdapter.Update(authenticate);
                    authenticate.AcceptChanges();
                }
                catch (System.Data.DBConcurrencyException)
                {
                    // A concurrency failure, such as a row changed in the database since it was
                    // loaded, shows a message. AcceptChanges is skipped, so the rows stay marked
                    // as changed.
                    messenger.ShowLinkMessage(AccessManagerCore.LookupResource("5310"));
                }
                catch (Exception e)
                {
                    messenger.ShowError(e);
                }
            }
        }

        /// <summary>
        /// Updates the current transaction and accepts changes
        /// </summary>
        internal static void SaveLookup()
        {
            // Same check-update-accept pattern as SaveAuthenticate, applied to the lookup table.
            if (dataSet.HasChanges() == true)
            {
                try
                {
                    lookupAdapter.Update(lookup);
                    lookup.AcceptChanges();
                }
                catch (System.Data.DBConcurrencyException)
                {
                    messenger.ShowLinkMessage(AccessManagerCore.LookupResource("5310"));
                }
                catch (Exception e)
                {
                    messenger.ShowError(e);
                }
            }
        }

        /// <summary>
        /// Updates the current transaction and accepts changes
        /// </summary>
        internal static void SavePasswords()
        {
            // Same pattern for the passwords table; both imports call this after adding each row.
            if (dataSet.HasChanges() == true)
            {
                try
                {
                    passwordsAdapter.Update(passwords);
                    passwords.AcceptChanges();
                }
                catch (System.Data.DBConcurrencyException)
                {
                    messenger.ShowLinkMessage(AccessManagerCore.LookupResource("5310"));
                }
                catch (Exception e)
                {
                    messenger.ShowError(e);
                }
            }
        }

        /// <summary>
        /// Updates the current transaction and accepts changes
        /// </summary>
        internal static void SaveUsers()
        {
            // Same pattern for the user table.
            if (dataSet.HasChanges() == true)
            {
                try
                {
                    usersAdapter.Update(users);
                    users.AcceptChanges();
                }
                catch (System.Data.DBConcurrencyException)
                {
                    messenger.ShowLinkMessage(AccessManagerCore.LookupResource("5310"));
                }
                catch (Exception e)
                {
                    messenger.ShowError(e);
                }
            }
        }

		/// <summary>
		/// Update the value of the indicated system item
		/// </summary>
		/// <param name="s_Item">The indicated system item</param>
		/// <param name="s_Value">The value to set</param>
        internal static void SetSystemItem(string s_Item, string s_Value)
		{
			try
			{
				// Updates the row whose Item matches exactly, or adds one with an id from
				// GetNextIdentifier when none exists.
				System.Data.DataRow drSysItem = messenger.FindRowByValue(systemItems, "Item", s_Item);
				if (drSysItem != null)
				{
					drSysItem["Data"] = s_Value;
					drSysItem.EndEdit();
				}
				else
				{
					System.Data.DataRow drNew = systemItems.NewRow();
					drNew["SystemID"] = messenger.GetNextIdentifier(systemItems, "SystemID");
					drNew["Item"] = s_Item;
					drNew["Data"] = s_Value;
					systemItems.Rows.Add(drNew);
				}

				// Writes immediately, whether the row was updated or added; a failure is shown and
				// leaves the change pending.
				systemAdapter.Update(systemItems);
				systemItems.AcceptChanges();
			}
			catch (Exception e)
			{
				messenger.ShowError(e);
			}
        }
        #endregion
	}
}
