/*
 * General-purpose helpers for a Windows Forms application: modal message and error dialogs, cursor
 * handling, form positioning, file copying and deletion, password-based file encryption, DataTable
 * lookups, value checks, per-user registry settings and simple timing. The application name set by
 * either constructor is the caption of every dialog and the name of the report file. SetLinkArea
 * stores a pending hyperlink range that only the next ShowLinkMessage call uses and then clears,
 * so it must be called just before that message. addTempFile and DeleteTempFiles share a list that
 * is emptied of files on disk when the application exits.
 */
using System.IO; 
using System.Security.Cryptography; 
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System;

namespace ZALVETIA.Utilities
{
	/// <summary>
	/// This class contains general purpose utilities.
	/// </summary>
	public class AppMessenger
	{
		#region Constructors

		/// <summary>
		/// Takes the caption from the product name in the running application's assembly
		/// attributes.
		/// </summary>
		public AppMessenger()
		{
			_strApplicationName = Application.ProductName;
		}

		/// <summary>
		/// Takes the caption used for dialogs and the report file name from the caller instead.
		/// </summary>
		public AppMessenger(string applicationName)
		{
			_strApplicationName = applicationName;
		}

		#endregion
		#region MessageBox

		/// <summary>
		/// Shows the message modally with the menu bar and OK button hidden and Yes and No shown,
		/// forced on top of other windows, and returns whichever DialogResult the form closes with.
		/// </summary>
		public DialogResult ShowMessage(string msg)
		{
			DialogResult rtnResult = new DialogResult();
			Cursor orgCursor = Cursor.Current;
			FormMessage frmMsg = new FormMessage();
			frmMsg.TopMost = true;
			frmMsg.Text = _strApplicationName;
			frmMsg.barMenu.Visible = false;
			frmMsg.tbOk.Visible = false;
			frmMsg.tbNo.Visible = true;
			frmMsg.tbYes.Visible = true;
			frmMsg.lbl.Text = msg;
			Cursor.Current = Cursors.Default;
			// The default cursor is shown while the dialog is open and the caller's cursor is put
			// back afterwards, so a wait cursor set before the call survives it.
			rtnResult = frmMsg.ShowDialog();
			Cursor.Current = orgCursor;
			frmMsg.Dispose();
			// Pumps pending window messages so the area under the closed dialog repaints before
			// the caller carries on.
			Application.DoEvents();
			return rtnResult;
		}

		public DialogResult ShowMessage (string msg, Form form)
		{
			DialogResult rtnResult =new DialogResult();
			Cursor orgCursor = Cursor.Current;
			FormMessage frmMsg = new FormMessage();
			// When the given form is hidden or minimized the dialog is centered on the screen
			// instead of using its default position; the form is not used as the owner.
			if ((form.Visible == false) || (form.WindowState == FormWindowState.Minimized))
			{
				frmMsg.StartPosition = FormStartPosition.CenterScreen;
			}
			frmMsg.TopMost = true;
			frmMsg.Text = _strApplicationName;
			frmMsg.barMenu.Visible = false;
			frmMsg.tbOk.Visible = false;
			frmMsg.tbNo.Visible = true;
			frmMsg.tbYes.Visible = true;
			frmMsg.lbl.Text = msg;
			Cursor.Current = Cursors.Default;
			rtnResult = frmMsg.ShowDialog();
			Cursor.Current = orgCursor;
			frmMsg.Dispose();
			Application.DoEvents();
			return rtnResult;
		}
		#endregion

		public void ResetCursor()
		{
			Cursor.Current = Cursors.Default;
		}

		public void ShowWaitCursor()
		{
			Cursor.Current = Cursors.WaitCursor;
		}

		#region Forms

		/// <summary>
		/// Places the form 15 pixels right of and below the parent's top-left corner, for example a
		/// parent at (100, 50) gives (115, 65).
		/// </summary>
		public void OffsetFormFromOwner (Form form, Form parentForm)
		{
			form.Location = new System.Drawing.Point (parentForm.Left+15, parentForm.Top+15);
		}

		public void CenterFormOverOwner (Form form, Form parentForm)
		{
			// Centers by halving the size difference: a parent at left 100 and width 800 with a
			// form 400 wide puts the form at left 100 + (800 - 400) / 2 = 300; a form larger than
			// the parent gets a negative offset.
			form.Location = new System.Drawing.Point (parentForm.Left + ((parentForm.Width - form.Width)/2), parentForm.Top + ((parentForm.Height - form.Height)/2));
		}

		public void CenterFormOnScreen (Form form)
		{
			// Uses the primary monitor's full size, not its working area, so the taskbar is
			// ignored.
			form.Location = new System.Drawing.Point ((SystemInformation.PrimaryMonitorSize.Width - form.Width)/2, (SystemInformation.PrimaryMonitorSize.Height - form.Height)/2);
		}
		#endregion 

		#region Files
		/// <summary>
		/// Copies every file from the source folder into the destination, overwriting existing
		/// ones, and descends into subfolders only when blnRecurse is true; the destination must be
		/// non-empty because its last character is read.
		/// </summary>
		public void CopyDirectory (string stSource, string stDestination, bool blnRecurse)
		{
			// Get the paths of the files in the source folder.
			string[] strFileEntries = Directory.GetFileSystemEntries (stSource);
			// make sure the destination folder exists
			// if it doesn't then create it
			if (!stDestination[stDestination.Length - 1].Equals (Path.DirectorySeparatorChar))
			{
				// Ensures a trailing separator so file names can be appended directly, for example
				// "C:\out" becomes "C:\out\".
				stDestination = stDestination + Path.DirectorySeparatorChar;
			}
			if (!Directory.Exists (stDestination))
			{
				Directory.CreateDirectory (stDestination);
			}
			// Copy each entry into the destination folder.
			foreach (string stFilePath in strFileEntries)
			{
				if (Directory.Exists (stFilePath))
				{
					// Each subfolder is copied into a folder of the same name under the
					// destination, which the recursive call creates if needed.
					if (blnRecurse == true)
					{
						CopyDirectory (stFilePath, stDestination + System.IO.Path.GetFileName (stFilePath), blnRecurse);
					}
				}
				else
				{
					// Copy the file from its current location to the new folder.
					File.Copy  (stFilePath, stDestination + System.IO.Path.GetFileName (stFilePath), true);
				}
			}
		}
		

		/// <summary>
		/// Marks a file to be deleted when the program ends.
		/// </summary>
		public void addTempFile (string strFile)
		{
			// The exit handler is attached only on the first add; the list is never cleared, so
			// the handler is attached once per instance.
			if (_tempFiles.Count == 0)
			{
				Application.ApplicationExit += new EventHandler (DeleteTempFiles);
			}
			_tempFiles.Add (strFile);
		}

		/// <summary>
		/// Runs on application exit; DeleteFile swallows failures, so a file that is locked or
		/// already gone is simply left or skipped.
		/// </summary>
		private void DeleteTempFiles (object sender, EventArgs e)
		{
			foreach (string strFile in _tempFiles)
			{
				DeleteFile (strFile);
			}
		}
		
		#endregion

		#region Encryption/Decryption

		/// <summary>
		/// Returns false on an empty salt or password or on any error while reading, decrypting or
		/// writing, and true once the whole input has been decrypted into outputFile.
		/// </summary>
		public bool DecryptFile(string inputFile, 
			string outputFile,
			string SALT, string PASSWORD)
		{
			if (string.IsNullOrEmpty (SALT) || string.IsNullOrEmpty (PASSWORD))
			{
				return false;
			}

			//---- To allow passwords less than 8 chars long - extend a short PW by repeating it
			while (SALT.Length < 8)  
			{SALT = SALT + SALT;}
			// Short values are doubled until at least 8 characters and cut to exactly 8, for
			// example "abc" becomes "abcabc", then "abcabcabcabc", then "abcabcab"; EncryptFile
			// shapes its inputs the same way, which is what lets the two methods reverse each
			// other.
			SALT = SALT.Substring (0,8);

			//---- To allow passwords less than 8 chars long - extend a short PW by repeating it
			while (PASSWORD.Length < 8)  
				{PASSWORD = PASSWORD + PASSWORD;}
			PASSWORD = PASSWORD.Substring (0,8);

			FileStream fileInputCryptFile=null, fsWriteClearFile=null;
			CryptoStream csStreamCryptoStream=null;
				
			try
			{
				//---- uses password and salt to produce decryption key vector ----
				UnicodeEncoding encoding = new UnicodeEncoding ();
				// Each 8-character string encodes to 16 UTF-16 bytes, giving a 128-bit key from
				// the salt and a 16-byte IV from the password, matching the cipher's default
				// 128-bit block.
				byte[] key	= encoding.GetBytes (SALT);
				byte[] iv	= encoding.GetBytes (PASSWORD);

				//---- open input file ----
				RijndaelManaged RijndaelCipher = new RijndaelManaged ();
				fileInputCryptFile = new FileStream (inputFile, FileMode.Open);
				// Reading through the CryptoStream yields plaintext; a wrong salt or password
				// usually shows up as a padding error at the last block, which lands in the catch.
				csStreamCryptoStream = new CryptoStream (fileInputCryptFile, RijndaelCipher.CreateDecryptor 
					(key,iv),CryptoStreamMode.Read);

				//---- Create output file ----
				fsWriteClearFile	= new FileStream (outputFile, FileMode.Create);

				//---- decrypt Cryto Wrapped File creating plain text file----
				int data;
				// Copies one byte at a time until the decrypting stream reports end of data.
				while ((data = csStreamCryptoStream.ReadByte())!=-1)
				{
					fsWriteClearFile.WriteByte((byte)data);
				}

				//---- close Cryto Wrapped File ----
				fsWriteClearFile.Close();
				// Closing the CryptoStream also closes the input file stream it wraps, so the
				// following close has nothing left to release.
				csStreamCryptoStream.Close();
				fileInputCryptFile.Close();

				return true;
			}
			catch
			{
				// Only the plain file streams are closed here, and an output file already created
				// is left on disk with whatever was written before the error.
				if (fsWriteClearFile != null) {fsWriteClearFile.Close();}
				if (fileInputCryptFile != null) {fileInputCryptFile.Close();}
				return false;
			}
		}


		/// <summary>
		/// Mirror of DecryptFile: returns false on an empty salt or password or any I/O or cipher
		/// error, true after the whole input is encrypted into outputFile, which is created or
		/// overwritten.
		/// </summary>
		public bool EncryptFile(string inputFile,
			string outputFile,
			string SALT, string PASSWORD)
		{
			if (string.IsNullOrEmpty (SALT) || string.IsNullOrEmpty (PASSWORD))
			{
				return false;
			}

			//--- To allow passwords less than 8 chars long - extend a short PW by repeating it
			while (SALT.Length < 8) 
				{SALT = SALT + SALT;}
			SALT = SALT.Substring (0,8);

			//--- To allow passwords less than 8 chars long - extend a short PW by repeating it
			while (PASSWORD.Length < 8) 
				{PASSWORD = PASSWORD + PASSWORD;}
			PASSWORD = PASSWORD.Substring (0,8);

			FileStream fileOutputCryptFile=null;
			CryptoStream csWriteCryptoStream =null;
			FileStream fsStreamClearFile = null;
			
			try
			{
				//---- uses passwords/pass phrases to produce encryption key vector ----
				UnicodeEncoding encoding	= new UnicodeEncoding ();
				// The shaped salt supplies the key bytes and the shaped password the IV bytes, in
				// the same roles DecryptFile gives them.
				byte[] SALTByte		= encoding.GetBytes (SALT);
				byte[] PASSWORDByte		= encoding.GetBytes (PASSWORD);

				//---- create output type file streams ----
				RijndaelManaged RijndaelCipher = new RijndaelManaged ();
				fileOutputCryptFile	   = new FileStream	   (outputFile , FileMode.Create);
				// The output file is created before the input is opened, so a missing input file
				// still leaves an empty output file behind.
				csWriteCryptoStream	   = new CryptoStream (fileOutputCryptFile, RijndaelCipher.CreateEncryptor 
					(SALTByte,PASSWORDByte), CryptoStreamMode.Write);

				//---- create read clear text type file stream ----
				fsStreamClearFile	   = new FileStream (inputFile, FileMode.Open);
				
				//---- read clear text file and create AES Encrypted equiv ----
				int data;
				while ((data = fsStreamClearFile.ReadByte())!=-1)
				{
					csWriteCryptoStream.WriteByte((byte)data);
				}

				fsStreamClearFile.Close();
				// Closing the CryptoStream writes the final padded block and closes the output
				// file; without it the encrypted file lacks its last block and cannot be
				// decrypted.
				csWriteCryptoStream.Close();

				fileOutputCryptFile.Close();

				return true;
			}
			catch
			{
				if (fileOutputCryptFile != null) {fileOutputCryptFile.Close();}
				if (fsStreamClearFile != null) {fsStreamClearFile.Close();}
				return false;
			}
		}
		#endregion

		public void ScrollListViewToEnd(ListView lstView, int intItemViewIndex)
		{
			lstView.BeginUpdate();
			// Scrolls to the last item first and then to the first selected item, so a selection
			// wins over the end of the list; BeginUpdate and EndUpdate hide the intermediate
			// scrolling.
			if (lstView.Items.Count > 0)
				lstView.EnsureVisible (lstView.Items.Count - 1);   // scroll it into view
			if (lstView.SelectedIndices.Count > 0)
				lstView.EnsureVisible (lstView.SelectedIndices[0]);
			lstView.EndUpdate();
		}

		/// <summary>
		/// Overwrites the file's existing length with random bytes intTimes times, reopening it for
		/// each pass; zero or a negative count writes nothing and returns true, and the file is
		/// neither truncated nor deleted.
		/// </summary>
		public bool ShredFile (string strFile, int intTimes)
		{
			try
			{
				RandomNumberGenerator rDataGen = RandomNumberGenerator.Create();
				byte[] bytRandom = new byte[1];

				for (Int32 i = 0; i < intTimes; i++)
				{
					// Each pass reopens at position 0 and rewrites exactly the original length,
					// one byte from the random number generator per byte of file.
					FileStream fsWrite = new FileStream (strFile, FileMode.Open, FileAccess.Write);
					long lngFileSize = fsWrite.Length; 
					for (long j = 0; j < lngFileSize; j++)
					{
						rDataGen.GetBytes (bytRandom);
						fsWrite.WriteByte (bytRandom[0]);
					}
					fsWrite.Flush();
					fsWrite.Close();
				}
			}
			catch (Exception e)
			{
				// Failures are reported through ShowLinkMessage, which also uses and then clears
				// any link area set beforehand, and then false is returned.
				ShowLinkMessage(e.Message);
				return false;
			}
			return true;
		}

		public void ShowError(Exception ex)
		{
			Cursor orgCursor = Cursor.Current;
			Cursor.Current = Cursors.Default;
			FormMessage frmErrorMessage = new FormMessage();
			frmErrorMessage.TopMost = true;
			frmErrorMessage.Text = _strApplicationName;
			frmErrorMessage.Width = frmErrorMessage.Width + 50;
			frmErrorMessage.Height = frmErrorMessage.Height + 25;
			frmErrorMessage.lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			frmErrorMessage.lbl.Text = ex.Message;
			// The label text is a composed report of the message, the exception type and its
			// source and target method, shown left-aligned in a dialog enlarged by 50 by 25 pixels
			// with only OK shown.
			frmErrorMessage.lbl.Text = "The following error has occured:" + Environment.NewLine + Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine + "Error Type:  " + ex.GetType() + Environment.NewLine + "Error Location:  " + ex.Source + " - " + ex.TargetSite;
			frmErrorMessage.tbOk.Visible = true;
			frmErrorMessage.ShowDialog();
			frmErrorMessage.Dispose();
			Cursor.Current = orgCursor;
			Application.DoEvents();
		}
		
		public void ShowError(Exception ex, Form form)
		{
			Cursor orgCursor = Cursor.Current;
			Cursor.Current = Cursors.Default;
			FormMessage frmErrorMessage = new FormMessage();
			// As in the Form overload of ShowMessage, the form only decides whether the dialog is
			// centered on the screen.
			if ((form.Visible == false) || (form.WindowState == FormWindowState.Minimized))
			{
				frmErrorMessage.StartPosition = FormStartPosition.CenterScreen;
			}
			frmErrorMessage.TopMost = true;
			frmErrorMessage.Text = _strApplicationName;
			frmErrorMessage.Width = frmErrorMessage.Width + 50;
			frmErrorMessage.Height = frmErrorMessage.Height + 25;
			frmErrorMessage.lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			frmErrorMessage.lbl.Text = ex.Message;
			frmErrorMessage.lbl.Text = "The following error has occured:" + Environment.NewLine + Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine + "Error Type:  " + ex.GetType() + Environment.NewLine + "Error Location:  " + ex.Source + " - " + ex.TargetSite;
			frmErrorMessage.tbOk.Visible = true;
			frmErrorMessage.ShowDialog();
			frmErrorMessage.Dispose();
			Cursor.Current = orgCursor;
			Application.DoEvents();
		}

		public bool DeleteFile(string strFileDirectory)
		{
			try
			{
				// Clearing the attributes first lets read-only or hidden files be deleted; any
				// exception, including a missing file, gives false.
				File.SetAttributes (strFileDirectory, FileAttributes.Normal);
				File.Delete (strFileDirectory);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Returns a DateTime when the value converts and DBNull.Value otherwise, so the result can
		/// be stored directly in a nullable date column.
		/// </summary>
		public object ConvertToDateOrNull (object objValue)
		{
			try
			{
				return Convert.ToDateTime (objValue);
			}
			catch
			{
				return DBNull.Value;
			}
		}

		public int GetNextIdentifier (DataTable dataTable, string strColumnName)
		{
			int intReturn = 0;
			for(int i=0; i<dataTable.Rows.Count; i++)
			{
				// Each cell is cast to int, so the column must hold boxed Int32 values; a DBNull
				// or other type throws. For values 3, 7 and 5 the result is 8, and an empty table
				// gives 1.
				if ((int)dataTable.Rows[i][strColumnName] > intReturn)
				{
					intReturn = (int)dataTable.Rows[i][strColumnName];
				}
			}
			return intReturn + 1;
		}

		public DataRow FindRowByValue (DataTable dataTable, string strColumnName, string strColumnValue)
		{
			for(int i=0; i<dataTable.Rows.Count; i++)
			{
				// Compares the string form of each cell and returns the first matching row, or
				// null when none matches.
				if (dataTable.Rows[i][strColumnName].ToString () == strColumnValue)
				{
					return dataTable.Rows[i];
				}
			}

			return null;
		}

		public ArrayList GetDistinctValues (DataTable dataTable, string strColumnName)
		{
			// Create the ArrayList.
			ArrayList myAL = new ArrayList();

			for(int i=0; i<dataTable.Rows.Count; i++)
			{
				// Keeps the string form of the first occurrence of each value in table order; the
				// linear IndexOf search makes the cost grow with the square of the row count.
				if (myAL.IndexOf (dataTable.Rows[i][strColumnName].ToString ()) == -1)
				{
					myAL.Add (dataTable.Rows[i][strColumnName].ToString ());
				}
			}

			return myAL;
		}

		/// <summary>
		/// Reports whether Convert.ToDateTime accepts the value under the current culture's date
		/// formats.
		/// </summary>
		public bool IsDate(object objValue)
		{
			try
			{
				Convert.ToDateTime (objValue);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public bool IsMouseInside (Control control, MouseEventArgs e)
		{
			// The event coordinates are relative to the control, so its inside spans 0 to Width -
			// 1 and 0 to Height - 1.
			if ((e.X >= 0) && (e.X < control.Width) && (e.Y >= 0) && (e.Y < control.Height))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Accepts only the ASCII digits '0' to '9', so signs, separators and other digit scripts
		/// return false; an empty string returns true and null throws.
		/// </summary>
		public bool IsDigitsOnly(string strValue)
		{
			// Convert the string into an array of char
			char[] arChar = strValue.ToCharArray ();

			// Loop through the array
			for (int i=0;i<arChar.Length;i++) 
			{
				// If any value if > 9 or <0 then bail out
				if ((arChar[i] > '9')  || (arChar[i] < '0'))
				{
					return false;
				}
			}
			return true;
		}

		#region Messaging

		public void ShowLinkMessage (string msg)
		{
			FormMessage frmMessage = new FormMessage();
			Cursor orgCursor = Cursor.Current;
			{
				frmMessage.TopMost = true;
				frmMessage.Text = _strApplicationName;
				frmMessage.lbl.Text = msg;
				// Applies the range stored by SetLinkArea; with the defaults of 0 and 0 no link is
				// created and the LinkData step is skipped.
				frmMessage.lbl.LinkArea = new LinkArea (_intLinkStartPosition, _intLinkLength);
				if (frmMessage.lbl.Links.Count > 0)
					frmMessage.lbl.Links[0].LinkData = _strLinkData;
			}
			Cursor.Current = Cursors.Default;
			frmMessage.ShowDialog();
			Cursor.Current = orgCursor;
			frmMessage.Dispose();
			// The link settings are cleared after every message so they cannot leak into the next
			// one.
			_intLinkStartPosition = 0;
			_intLinkLength = 0;
			_strLinkData = "";
			Application.DoEvents();
		}

		public void ShowLinkMessage (string msg, Form form)
		{
			FormMessage frmMessage = new FormMessage();
			Cursor orgCursor = Cursor.Current;
			bool blnVisible = form.Visible;
			{
				if ((blnVisible == false) || (form.WindowState == FormWindowState.Minimized))
				{
					frmMessage.StartPosition = FormStartPosition.CenterScreen;
				}
				frmMessage.TopMost = true;
				frmMessage.Text = _strApplicationName;
				frmMessage.lbl.Text = msg;
				frmMessage.lbl.LinkArea = new LinkArea (_intLinkStartPosition, _intLinkLength);
				if (frmMessage.lbl.Links.Count > 0)
					frmMessage.lbl.Links[0].LinkData = _strLinkData;
			}
			Cursor.Current = Cursors.Default;
			// Unlike the other dialogs, this one is shown with the given form as its owner.
			frmMessage.ShowDialog (form);
			Cursor.Current = orgCursor;
			frmMessage.Dispose();
			_intLinkStartPosition = 0;
			_intLinkLength = 0;
			_strLinkData = "";
			Application.DoEvents();
		}
		#endregion

		#region Registry

		public string ApplicationName
		{
			get
			{
				return _strApplicationName;
			}
			set
			{
				_strApplicationName = value;
			}
		}

		/// <summary>
		/// Each reader opens a per-user key of HKEY_CURRENT_USER\Software, a fixed vendor folder,
		/// the application name and the section, creating it empty when missing, and returns the
		/// default whenever the value is absent.
		/// </summary>
		public string ReadRegistryValue (string strApplicationName, string strSectionName, string strValueName, string strDefaultValue)
		{
			Microsoft.Win32.RegistryKey myKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey ("Software\\Callaria-Software\\" + strApplicationName + "\\" + strSectionName);
			if (myKey == null) {myKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey ("Software\\Callaria-Software\\" + strApplicationName + "\\" + strSectionName);}
			// The using block closes the key after the read, whether it was opened or just
			// created.
			using (myKey) {return Convert.ToString(myKey.GetValue (strValueName, strDefaultValue));}
		}

		public int ReadRegistryValue (string strApplicationName, string strSectionName, string strValueName, int intDefaultValue)
		{
			Microsoft.Win32.RegistryKey myKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey ("Software\\Callaria-Software\\" + strApplicationName + "\\" + strSectionName);
			if (myKey == null) {myKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey ("Software\\Callaria-Software\\" + strApplicationName + "\\" + strSectionName);}
			// Converts whatever is stored to the requested type, so a stored string that cannot
			// convert throws instead of returning the default.
			using (myKey) {return Convert.ToInt32 (myKey.GetValue (strValueName, intDefaultValue));}
		}

		public bool ReadRegistryValue (string strApplicationName, string strSectionName, string strValueName, bool blnDefaultValue)
		{
			Microsoft.Win32.RegistryKey myKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey ("Software\\Callaria-Software\\" + strApplicationName + "\\" + strSectionName);
			if (myKey == null) {myKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey ("Software\\Callaria-Software\\" + strApplicationName + "\\" + strSectionName);}
			using (myKey) {return Convert.ToBoolean (myKey.GetValue (strValueName, blnDefaultValue));}
		}

		public object ReadRegistryValue (string strApplicationName, string strSectionName, string strValueName, object objDefaultValue)
		{
			Microsoft.Win32.RegistryKey myKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey ("Software\\Callaria-Software\\" + strApplicationName + "\\" + strSectionName);
			if (myKey == null) {myKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey ("Software\\Callaria-Software\\" + strApplicationName + "\\" + strSectionName);}
			using (myKey) {return myKey.GetValue (strValueName, objDefaultValue);}
		}

		public void WriteRegistryValue (string strApplicationName, string strSectionName, string strValueName, object objValue)
		{
			// Opened writable because SetValue fails on a read-only key; a missing key is created,
			// which is already writable.
			Microsoft.Win32.RegistryKey myKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey ("Software\\Callaria-Software\\" + strApplicationName + "\\" + strSectionName, true);
			if (myKey == null) {myKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey ("Software\\Callaria-Software\\" + strApplicationName + "\\" + strSectionName);}
			using (myKey) {myKey.SetValue (strValueName, objValue);}
		}
		#endregion

		/// <summary>
		/// Sets the link that only the next ShowLinkMessage call shows: a character range of the
		/// message and the data attached to that link.
		/// </summary>
		public void SetLinkArea (int intLinkStartPosition, int intLinkLength, string strLinkData)
		{
			_intLinkStartPosition	= intLinkStartPosition;
			_intLinkLength			= intLinkLength;
			_strLinkData			= strLinkData;
		}
				
		public void StartTimer()
		{
			_lngStartTimer = System.DateTime.Now.Ticks;
		}

		public string ElapsedTime
		{
			get
			{
				// Gives the time since StartTimer in the TimeSpan string form, for example
				// "00:01:05.2500000"; without a StartTimer call the start is tick 0, so the result
				// is the whole time since DateTime.MinValue.
				return new TimeSpan (System.DateTime.Now.Ticks - _lngStartTimer).ToString(); 
			}
		}

		public void WaitSeconds(int intSeconds)
		{
			DateTime dtEnd = DateTime.Now.AddSeconds (intSeconds);
			// Spins while pumping window messages so the UI stays responsive during the wait,
			// keeping a CPU core busy.
			while (DateTime.Now < dtEnd)
			{
				System.Windows.Forms.Application.DoEvents();
			}
		}

		/// <summary>
		/// The file name a report is exported under unless the user picks another.
		/// </summary>
		public string ReportFileName
		{
			get
			{
				// Places the report in the user's Personal folder, named after the application,
				// for example "MyApp Report.txt".
				return Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.Personal), _strApplicationName + " Report.txt");
			}
		}

		public string NewLine = System.Environment.NewLine;
		public string DoubleNewLine = System.Environment.NewLine + System.Environment.NewLine;
		private string _strApplicationName;
		private long _lngStartTimer;
		/// <summary>
		/// Start, length and data of the pending link, set by SetLinkArea and reset to 0, 0 and ""
		/// by each ShowLinkMessage.
		/// </summary>
		private int _intLinkStartPosition;
		private int _intLinkLength;
		private string _strLinkData;
		/// <summary>
		/// Paths queued by addTempFile for deletion when the application exits.
		/// </summary>
		private ArrayList _tempFiles = new ArrayList();
	}
}
