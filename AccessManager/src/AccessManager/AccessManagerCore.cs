/*
 * Holds the application-wide static state and the shared helpers used by the forms. The static
 * constructor sets defaults, and LoadSettings must then run once to read options, build fonts and
 * colours, set the key material, check the licence and pick the current user. The other methods
 * read that state: the settings store, the resource strings, the shared renderer and the random
 * generator. Helpers cover backups, update and evaluation downloads, password generation, link
 * extraction and launching, help files, temp files and the password prompt. Every message goes
 * through Messenger with text from LookupResource.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using System.Web.Security;
using System.Windows.Forms;

using ZALVETIA.Utilities;
using TD.Eyefinder;

namespace ZALVETIA.AccessManager
{
	public partial class AccessManagerCore
	{
		/// <summary>
		/// One renderer instance is shared, so GetConfiguredRenderer changes the colour scheme for
		/// every caller holding it.
		/// </summary>
		private static Office2003Renderer renderer;
		private static ResourceManager resources;
		/// <summary>
		/// Cryptographic generator behind NextRandom, so generated passwords do not come from the
		/// seedable System.Random.
		/// </summary>
		private static RandomNumberGenerator random;
		/// <summary>
		/// Only created when the WatchKeyboard option is on, so it stays null otherwise and callers
		/// must check before use.
		/// </summary>
		internal static InputWatcher inputWatcher;
		/// <summary>
		/// Starts true and stays true until ValidateLicense finds a matching key, so code that runs
		/// before LoadSettings treats the copy as unlicensed.
		/// </summary>
		internal static bool isEvaluationUser;
		internal static bool isStarted;
		internal static bool isActive;
		/// <summary>
		/// Set only by ValidateLicense; when true, ShowEvaluationDelay offers the upgrade page and
		/// otherwise adds a growing pause.
		/// </summary>
		internal static bool showUpgradePrompt;
		internal static byte[] keyBytes;
		internal static string keyText;
		internal static byte[] saltBytes;
		internal static byte[] ivBytes;
		internal static string ownerName;
		internal static string ownerEmail;
		internal static string licenseKey;
		internal static string salt;
		internal static string userName;
		internal static string legacyValue;
		internal static string placeholderText;
		internal static char passwordChar;
		internal static string ThemeName;
		internal static int colorSchemeIndex;
		internal static string dateFormat;
		internal static int scrollBarExtent;
		internal static Font dataFont;
		internal static Color dataForeColor;
		internal static Color dataBackColor;
		internal static Color notesHighlightColor;
		internal static Color headingColor;
		internal static Color defaultBackColor;
		internal static int rowHeightOffset;
		internal static bool isLoggingEnabled;
		internal static bool isSetupComplete;
		/// <summary>
		/// Set to the current time by LoadSettings; inactiveMinutes holds the idle limit read from
		/// the same options section.
		/// </summary>
		internal static DateTime LastActivity;
		internal static int inactiveMinutes;
		internal static bool isTrialExpired;
		internal static string notesText;
		internal static string searchText;
		internal static string baseVersion;
		internal static bool isFirstRun;
		internal static int retryCount;
		internal static string lineBreak;
		internal static string doubleLineBreak;
		internal static AppMessenger Messenger;
		internal static ConfigStore SettingsStore;

		static AccessManagerCore()
		{
			// Messenger is created first because the other helpers report every error through it.
			Messenger = new AppMessenger("Access Manager");
			renderer = new Office2003Renderer();
			resources = new ResourceManager("CS.AccessManager.WinFormStrings", typeof(FormMain).Assembly);
			random = RandomNumberGenerator.Create();
			// The section name and the decoded third argument select where settings are kept, so
			// changing either makes existing settings unreadable.
			SettingsStore = new ConfigStore("AccessManager", "", string.Intern(StringDecoder.Decode("", 2133519674)));
			isEvaluationUser = true;
			isStarted = true;
			isActive = true;
			showUpgradePrompt = false;
			passwordChar = '•';
			defaultBackColor = Control.DefaultBackColor;
			isLoggingEnabled = false;
			isSetupComplete = false;
			isTrialExpired = false;
			notesText = "";
			searchText = "";
			baseVersion = Application.ProductVersion.Substring(0, Application.ProductVersion.LastIndexOf("."));
			isFirstRun = true;
			retryCount = 3;
			lineBreak = Environment.NewLine;
			doubleLineBreak = Environment.NewLine + Environment.NewLine;
		}

		private AccessManagerCore()
		{
		}

		/// <summary>
		/// Must run before any code that reads the fonts, colours, row height or user name, since
		/// these fields have no values until it sets them.
		/// </summary>
		internal static void LoadSettings()
		{
			ThemeName = SettingsStore.GetValue("Options", "Renderer", "Office 2003");
			colorSchemeIndex = SettingsStore.GetValue("Options", "HeadingColourIndex", 1);
			dateFormat = SettingsStore.GetValue("Options", "DateFormat", "ddd dd-MMM-yyyy");
			scrollBarExtent = SystemInformation.VerticalScrollBarWidth + SystemInformation.Border3DSize.Width * 2;
			// Caps the stored offset at 20, so a stored 35 becomes 20; RowHeight caps the total
			// again.
			rowHeightOffset = Math.Min(SettingsStore.GetValue("Options", "RowHeightOffset", 3), 20);
			headingColor = Color.LightSteelBlue;
			LastActivity = DateTime.Now;
			inactiveMinutes = SettingsStore.GetValue("Options", "InactiveMinutes", 5);
			// The four handlers attached here are empty, so turning the option on only creates the
			// watcher and subscribes to it.
			if (SettingsStore.GetValue("Options", "WatchKeyboard", false))
			{
				inputWatcher = new InputWatcher();
				inputWatcher.MouseActivity += new MouseEventHandler(OnMouseAction);
				inputWatcher.KeyDown += new KeyEventHandler(OnKeyDown);
				inputWatcher.KeyPress += new KeyPressEventHandler(OnKeyPress);
				inputWatcher.KeyUp += new KeyEventHandler(OnKeyUp);
			}
			// A bad stored family, size or style, or any other failure in the block, makes the
			// catch reset all four display values together.
			try
			{
				string fontFamily = SettingsStore.GetValue("Options", "DataFontFamily", "Microsoft Sans Serif");
				float fontSize = SettingsStore.GetValue("Options", "DataFontSize", 8.25f);
				FontStyle fontStyle = (FontStyle)SettingsStore.GetValue("Options", "DataFontStyle", 0);
				dataFont = new Font(fontFamily, fontSize, fontStyle, GraphicsUnit.Point);
				dataForeColor = Color.FromArgb(SettingsStore.GetValue("Options", "DataFontForeColor", SystemColors.WindowText.ToArgb()));
				dataBackColor = Color.FromArgb(SettingsStore.GetValue("Options", "DataFontBackColor", SystemColors.Window.ToArgb()));
				notesHighlightColor = Color.FromArgb(SettingsStore.GetValue("Options", "NotesHighlightColor", Color.FromArgb(255, 255, 128).ToArgb()));
			}
			catch
			{
				dataFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
				dataForeColor = SystemColors.WindowText;
				dataBackColor = SystemColors.Window;
				notesHighlightColor = Color.LightYellow;
			}
			// The salt and IV each end with a fixed character added to their decoded text, so both
			// characters are part of the key material.
			char saltSuffix = 'z';
			char ivSuffix = 'F';
			keyBytes = Encoding.ASCII.GetBytes(string.Intern(StringDecoder.Decode("", 656664490)));
			keyText = string.Intern(StringDecoder.Decode("", 456293360));
			saltBytes = Encoding.ASCII.GetBytes(string.Intern(StringDecoder.Decode("", 357560217)) + saltSuffix);
			ivBytes = Encoding.ASCII.GetBytes(string.Intern(StringDecoder.Decode("", 327250768)) + ivSuffix);
			ownerName = SettingsStore.GetValue("Main", "OwnerName", "");
			ownerEmail = SettingsStore.GetValue("Main", "OwnerEmail", "");
			licenseKey = SettingsStore.GetValue("Main", string.Intern(StringDecoder.Decode("", 1315070391)), "");
			salt = string.Intern(StringDecoder.Decode("", 1015650811));
			// ownerName, ownerEmail, licenseKey and salt are all read above because
			// ValidateLicense depends on every one of them.
			ValidateLicense();
			if (isEvaluationUser)
			{
				// Unlicensed copies always run as the Administrator account, whatever user name is
				// stored.
				userName = "Administrator";
			}
			else
			{
				userName = SettingsStore.GetValue("Main", "UserName", "Administrator");
			}
			// Seeds the date on first run so an update check has a stored starting point.
			if (SettingsStore.GetValue("Options", "LastUpdateCheck", "") == "")
			{
				SettingsStore.SetValue("Options", "LastUpdateCheck", DateTime.Today.ToString());
			}
		}

		internal static Office2003Renderer GetConfiguredRenderer()
		{
			// Any index outside 0 to 4 leaves the scheme the shared renderer already has.
			switch (colorSchemeIndex)
			{
			case 0:
				renderer.ColorScheme = Office2003Renderer.Office2003ColorScheme.Green;
				break;
			case 1:
				renderer.ColorScheme = Office2003Renderer.Office2003ColorScheme.Blue;
				break;
			case 2:
				renderer.ColorScheme = Office2003Renderer.Office2003ColorScheme.Silver;
				break;
			case 3:
				renderer.ColorScheme = Office2003Renderer.Office2003ColorScheme.SlateBlue;
				break;
			case 4:
				renderer.ColorScheme = Office2003Renderer.Office2003ColorScheme.Olive;
				break;
			}
			return renderer;
		}

		internal static void OnKeyDown(object sender, KeyEventArgs e)
		{
		}

		internal static void OnKeyPress(object sender, KeyPressEventArgs e)
		{
		}

		internal static void OnKeyUp(object sender, KeyEventArgs e)
		{
		}

		internal static void OnMouseAction(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Copies every listed file to each enabled location and returns the resource message
		/// describing what succeeded, or an empty string.
		/// </summary>
		internal static string BackupFiles()
		{
			string result = "";
			bool useLocation1 = SettingsStore.GetValue("Backup", "UseLocation1", false);
			bool useLocation2 = SettingsStore.GetValue("Backup", "UseLocation2", false);
			string path1 = SettingsStore.GetValue("Backup", "Path1", "");
			string path2 = SettingsStore.GetValue("Backup", "Path2", "");
			string targetFolder = "";
			Cursor.Current = Cursors.WaitCursor;
			char separator = '|';
			string fileList = SettingsStore.GetValue("Backup", "Files", "");
			string[] files = null;
			// An empty list or a missing path for an enabled location returns early with a
			// message, before any file is copied.
			if (fileList == "")
			{
				Messenger.ShowLinkMessage(LookupResource("5010"));
				return "";
			}
			files = fileList.Split(separator);
			if (path1 == "")
			{
				if (useLocation1)
				{
					Messenger.ShowLinkMessage(LookupResource("5020"));
					return "";
				}
			}
			if (path2 == "")
			{
				if (useLocation2)
				{
					Messenger.ShowLinkMessage(LookupResource("5030"));
					return "";
				}
			}
			if (useLocation1)
			{
				try
				{
					for (int i = 0; i < files.Length; i++)
					{
						// Rebuilds the source folder below the backup path: C:\Data\am.mdb with
						// Path1 E:\Backup\ gives E:\Backup\Data, because the root C:\ is three
						// characters long and is cut off.
						targetFolder = path1 + Path.GetDirectoryName(files[i]).Substring(Path.GetPathRoot(files[i]).Length);
						Directory.CreateDirectory(targetFolder);
						// Overwrites an earlier backup copy; one failing file stops the loop for
						// this location, so later files are not copied and the success text is not
						// set.
						File.Copy(files[i], targetFolder + "\\" + Path.GetFileName(files[i]), true);
					}
					// LastBackup is written after each location that finishes, so with both
					// enabled the second write replaces the first.
					DataStore.SetSystemItem("LastBackup", DateTime.Now.ToString("ddd dd-MMM-yyyy HH:mm:ss ") + userName);
					result = LookupResource("5040");
				}
				catch (IOException ex)
				{
					Messenger.ShowLinkMessage(ex.Message);
				}
				catch (Exception ex)
				{
					Messenger.ShowError(ex);
				}
			}
			if (useLocation2)
			{
				try
				{
					for (int j = 0; j < files.Length; j++)
					{
						targetFolder = path2 + Path.GetDirectoryName(files[j]).Substring(Path.GetPathRoot(files[j]).Length);
						Directory.CreateDirectory(targetFolder);
						File.Copy(files[j], targetFolder + "\\" + Path.GetFileName(files[j]), true);
					}
					DataStore.SetSystemItem("LastBackup", DateTime.Now.ToString("ddd dd-MMM-yyyy HH:mm:ss ") + userName);
					// A non-empty result means the first location succeeded, so the message for
					// both locations is chosen over the one for the second location alone.
					if (result != "")
					{
						result = LookupResource("5050");
					}
					else
					{
						result = LookupResource("5060");
					}
				}
				catch (IOException ex)
				{
					Messenger.ShowLinkMessage(ex.Message);
				}
				catch (Exception ex)
				{
					Messenger.ShowError(ex);
				}
			}
			Cursor.Current = Cursors.Default;
			return result;
		}

		/// <summary>
		/// Downloads a small XML file into the startup folder and compares its CurrentVersion with
		/// the running version. manualUpdate controls whether a "current" or "newer than published"
		/// result is shown; an older running version always prompts.
		/// </summary>
		internal static void CheckForUpdates(bool manualUpdate, Form f)
		{
			string updateUrl = "http://www.vendor.example/Updates/AMUpdate.xml";
			try
			{
				string fileName = Application.StartupPath + "\\AMUpdate.xml";
				Cursor.Current = Cursors.WaitCursor;
				new WebClient().DownloadFile(updateUrl, fileName);
				if (!File.Exists(fileName))
				{
					Messenger.ShowLinkMessage(LookupResource("5070") + doubleLineBreak + LookupResource("5080"), f);
					return;
				}
				DataSet dataSet = new DataSet();
				dataSet.ReadXml(fileName);
				// The downloaded file is passed to addTempFile as soon as it has been read.
				Messenger.addTempFile(fileName);
				string productVersion = Application.ProductVersion;
				string latestVersion = dataSet.Tables["Info"].Rows[0]["CurrentVersion"].ToString();
				string updatePage = dataSet.Tables["Info"].Rows[0]["UpdatePage"].ToString();
				string currentVersion = productVersion;
				int length = currentVersion.LastIndexOf(".");
				currentVersion = currentVersion.Substring(0, length);
				string message = LookupResource("5070") + doubleLineBreak + LookupResource("5090") + currentVersion + ".  ";
				// The check date is stored only after the XML has been read, so a failed download
				// leaves the old date in place.
				SettingsStore.SetValue("Options", "LastUpdateCheck", DateTime.Today.ToString());
				if (new Version(currentVersion).CompareTo(new Version(latestVersion)) == 0 && manualUpdate)
				{
					message = message + LookupResource("5100");
					Messenger.ShowLinkMessage(message, f);
				}
				if (new Version(currentVersion).CompareTo(new Version(latestVersion)) > 0 && manualUpdate)
				{
					message = message + LookupResource("5110") + latestVersion + ".";
					Messenger.ShowLinkMessage(message, f);
				}
				if (new Version(currentVersion).CompareTo(new Version(latestVersion)) < 0)
				{
					message = message + LookupResource("5120");
					if (Messenger.ShowMessage(message, f) == DialogResult.Yes)
					{
						Cursor.Current = Cursors.WaitCursor;
						try
						{
							Uri updateUri;
							// Only an absolute http or https address from the XML is opened; any
							// other value shows the generic launch-failure message.
							if (Uri.TryCreate(updatePage, UriKind.Absolute, out updateUri) && (updateUri.Scheme == Uri.UriSchemeHttp || updateUri.Scheme == Uri.UriSchemeHttps))
							{
								Process.Start(updateUri.AbsoluteUri);
							}
							else
							{
								Messenger.ShowLinkMessage(LookupResource("0400"));
							}
						}
						catch (Win32Exception)
						{
							Messenger.ShowLinkMessage(LookupResource("0400"));
						}
						catch (Exception e)
						{
							Messenger.ShowError(e);
						}
						Cursor.Current = Cursors.Default;
					}
				}
			}
			catch (WebException ex)
			{
				// Chooses a friendly message by matching the exception's English text exactly; any
				// other text, including a localised one, is shown as it stands.
				switch (ex.Message)
				{
				case "The remote server returned an error: (404) Not Found.":
					Messenger.ShowLinkMessage(LookupResource("5070") + doubleLineBreak + LookupResource("5130"), f);
					break;
				case "The underlying connection was closed: An unexpected error occurred on a receive.":
					Messenger.ShowLinkMessage(LookupResource("5070") + doubleLineBreak + LookupResource("5140"), f);
					break;
				default:
					Messenger.ShowLinkMessage(LookupResource("5070") + doubleLineBreak + ex.Message, f);
					break;
				}
			}
			catch (Exception e)
			{
				Messenger.ShowError(e, f);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Returns true only when the evaluation XML downloaded without an exception; any failure
		/// returns false, and the cursor is restored either way.
		/// </summary>
		internal static bool RefreshEvaluationInfo()
		{
			string url = "http://www.vendor.example/Updates/AMEvaluation.xml";
			string fileName = Application.StartupPath + "\\AMEvaluation.xml";
			Cursor.Current = Cursors.WaitCursor;
      
      bool CheckEvaluationProgress = false;
		   
			  try
			  {
				  new WebClient().DownloadFile(url, fileName);
				  Messenger.addTempFile(fileName);
				  CheckEvaluationProgress = true;
			  }
			  catch
			  {
				  CheckEvaluationProgress = false;
			  }
			  finally
			  {
          Cursor.Current = Cursors.Default;
			  }
			  return CheckEvaluationProgress;
		}

		/// <summary>
		/// Returns true only when the user accepts the upgrade offer; a false return also covers a
		/// copy that shows no prompt at all.
		/// </summary>
		internal static bool ShowEvaluationDelay()
		{
			if (!showUpgradePrompt)
			{
				return false;
			}
			string message = LookupResource("5150");
			if (Messenger.ShowMessage(message) == DialogResult.Yes)
			{
				Cursor.Current = Cursors.WaitCursor;
				try
				{
					Process.Start("http://www.vendor.example/UpgradetoProfessionalEdition.html");
				}
				catch (Win32Exception)
				{
					Messenger.ShowLinkMessage(LookupResource("0400"));
				}
				catch (Exception e)
				{
					Messenger.ShowError(e);
				}
				Cursor.Current = Cursors.Default;
				return true;
			}
			// Pumps messages until the stored delay has passed, then adds 40 ms for next time, so
			// calls wait 0, 40, 80 ms and so on.
			int delay = SettingsStore.GetValue("Options", "EvalDelay", 0);
			DateTime now = DateTime.Now;
			DateTime dateTime = now.AddMilliseconds(delay);
			while (DateTime.Now < dateTime)
			{
				Application.DoEvents();
				Cursor.Current = Cursors.WaitCursor;
			}
			delay += 40;
			SettingsStore.SetValue("Options", "EvalDelay", delay);
			Cursor.Current = Cursors.Default;
			return false;
		}

		/// <summary>
		/// Draws random character codes and keeps only those the options allow, until the text
		/// reaches the configured length; a length of zero or less returns an empty string.
		/// </summary>
		internal static string GeneratePassword()
		{
			bool useMixedCase = SettingsStore.GetValue("Options", "PasswordMixedCase", true);
			bool useNumeric = SettingsStore.GetValue("Options", "PasswordNumeric", true);
			bool useSymbol = SettingsStore.GetValue("Options", "PasswordSymbol", false);
			string symbols = SettingsStore.GetValue("Options", "PasswordSymbols", "[];'#,./");
			int length = SettingsStore.GetValue("Options", "PasswordLength", 10);
			int code = 0;
			string text = "";
			while (text.Length < length)
			{
				// NextRandom(33, 126) gives codes 33 to 125. Lowercase letters 97 to 122 are
				// always kept, and uppercase only with mixed case on.
				code = NextRandom(33, 126);
				if (code > 96 && code < 123)
				{
					text += (char)code;
				}
				else if (code > 64 && code < 91)
				{
					if (useMixedCase)
					{
						text += (char)code;
					}
				}
				else if (code > 48 && code < 58)
				{
					if (useNumeric)
					{
						text += (char)code;
					}
				}
				else if (symbols.IndexOf((char)code) > -1 && useSymbol)
				{
					text += (char)code;
				}
			}
			return text;
		}

		/// <summary>
		/// Returns minValue up to maxValue minus one: four random bytes form an unsigned number,
		/// taken modulo the width of the range.
		/// </summary>
		private static int NextRandom(int minValue, int maxValue)
		{
			byte[] buffer = new byte[4];
			random.GetBytes(buffer);
			return minValue + (int)(BitConverter.ToUInt32(buffer, 0) % (uint)(maxValue - minValue));
		}

		internal static void ShowKeyboard(Form form, Control control, string caption)
		{
			FormKeyboard formKeyboard = new FormKeyboard();
			if (caption != "")
			{
				formKeyboard.Text = formKeyboard.Text + " - " + caption;
			}
			// Places the keyboard dialog one pixel below the control. Left and Top are relative to
			// the control's parent, so this lines up when the parent is the form.
			formKeyboard.Location = form.PointToScreen(new Point(control.Left, control.Top + control.Height + 1));
			if (formKeyboard.ShowDialog(form) == DialogResult.OK)
			{
				// The control's text changes only on OK; cancelling leaves it as it was.
				control.Text = formKeyboard.TypedText;
			}
			formKeyboard.Dispose();
			control.Focus();
			ShowEvaluationDelay();
		}

		internal static ArrayList ExtractLinks(string text)
		{
			char separator = ',';
			string value = text.Replace(" ", ",");
			string[] array = value.Replace("\n", ",").Split(separator);
			ArrayList arrayList = new ArrayList();
			for (int i = 0; i < array.Length; i++)
			{
				if (array[i].ToLower().StartsWith("http:") || array[i].ToLower().StartsWith("https:"))
				{
					arrayList.Add(array[i]);
				}
				else if (array[i].ToLower().StartsWith("ftp:"))
				{
					arrayList.Add(array[i]);
				}
				else if (array[i].ToLower().StartsWith("mailto:"))
				{
					arrayList.Add(array[i]);
				}
				else if (array[i].IndexOf("@") > 0 && array[i].IndexOf(".") > 0)
				{
					arrayList.Add(array[i]);
				}
				else if (array[i].IndexOf(".") > 0 && array[i].LastIndexOf(".") > array[i].IndexOf("."))
				{
					arrayList.Add(array[i]);
				}
			}
			return arrayList;
		}

		/// <summary>
		/// Returns each field value as a string, in the order first seen; the linear IndexOf makes
		/// the cost grow with the square of the row count.
		/// </summary>
		internal static ArrayList GetDistinctValues(DataTable dt, string fieldName)
		{
			ArrayList arrayList = new ArrayList();
			string value = string.Empty;
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				value = dt.Rows[i][fieldName].ToString();
				if (arrayList.IndexOf(value) == -1)
				{
					arrayList.Add(value);
				}
			}
			return arrayList;
		}

		/// <summary>
		/// Added to the upper-cased name and e-mail before hashing in ValidateLicense, so changing
		/// it invalidates every issued key.
		/// </summary>
		internal static string HashSuffix
		{
			get
			{
				return string.Intern(StringDecoder.Decode("", 302721073));
			}
		}

		internal static void OpenHelp(Form form, string fileName)
		{
			// Checks for the file in the Help folder first, so a missing file gives a message
			// rather than a launch error.
			if (!File.Exists(Application.StartupPath + "\\Help\\" + fileName))
			{
				Messenger.ShowLinkMessage(LookupResource("5730"));
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				Process.Start("file:///" + Application.StartupPath + "\\Help\\" + fileName);
			}
			catch (Win32Exception)
			{
				Messenger.ShowLinkMessage(LookupResource("0400"));
			}
			catch (Exception e)
			{
				Messenger.ShowError(e);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// sender must be a MenuButtonItem, because the cast throws otherwise. Text with a known
		/// scheme opens as it stands, text that looks like an address gets mailto:, and any other
		/// text gets the http scheme.
		/// </summary>
		internal static void OpenLinkFromMenu(object sender)
		{
			TD.SandBar.MenuButtonItem menuItem = (TD.SandBar.MenuButtonItem)sender;
			string lowerText = menuItem.Text.ToLower();
			Cursor.Current = Cursors.WaitCursor;
			string link = "";
			try
			{
				if (lowerText.StartsWith("http:") || lowerText.StartsWith("https:") || lowerText.StartsWith("ftp:") || lowerText.StartsWith("mailto:"))
				{
					link = menuItem.Text;
				}
				else if (lowerText.IndexOf("@") > 0 && lowerText.IndexOf(".") > 0)
				{
					link = "mailto:" + menuItem.Text;
				}
				else
				{
					link = "http://" + menuItem.Text;
				}
				Process.Start(link);
			}
			catch (Win32Exception)
			{
				// The check runs on the menu text, so only an explicit mailto entry gets the
				// mail-client message; an address given a prefix above gets the generic one.
				if (lowerText.StartsWith("mailto:"))
				{
					Messenger.ShowLinkMessage(LookupResource("0570"));
				}
				else
				{
					Messenger.ShowLinkMessage(LookupResource("0400"));
				}
			}
			catch (Exception e)
			{
				Messenger.ShowError(e);
			}
			Cursor.Current = Cursors.Default;
		}

		internal static string ApplicationTag
		{
			get
			{
				// The two fixed characters are part of the returned value, so changing either
				// alters the tag.
				char first = 'M';
				char last = 'u';
				return first + string.Intern(StringDecoder.Decode("", 1398715376)) + last;
			}
		}

		internal static void MoveToTemp(string fileName)
		{
			string tempFolder = Application.StartupPath + "\\Temp";
			// Names the moved file by the current tick count, so it keeps no extension.
			string target = tempFolder + "\\" + DateTime.Now.Ticks.ToString();
			if (!Directory.Exists(tempFolder))
			{
				Directory.CreateDirectory(tempFolder);
			}
			if (File.Exists(target))
			{
				// An existing file with the same name is registered with addTempFile before the
				// move is attempted.
				Messenger.addTempFile(target);
			}
			File.Move(fileName, target);
		}

		internal static bool IsAlreadyRunning()
		{
			// The current process is included when its name matches, so more than one match means
			// another instance is running.
			Process[] processes = Process.GetProcessesByName("AccessManager");
			return processes.Length > 1;
		}

		internal static string LookupResource(string key)
		{
			string text = resources.GetString(key);
			if (text == null)
			{
				// A missing key returns the text for key 5160 with the missing key in brackets,
				// for example "(5010)".
				text = LookupResource("5160") + " (" + key + ")";
			}
			return text;
		}

		internal static int RowHeight
		{
			get
			{
				// Font height plus one plus the offset, capped at 50: a font 13 pixels high with
				// offset 3 gives 17.
				return Math.Min(dataFont.Height + 1 + rowHeightOffset, 50);
			}
		}

		internal static void ValidateLicense()
		{
			// This exact name and e-mail with an empty key make the copy count as not an
			// evaluation user, with the upgrade prompt turned on.
			if (ownerName.ToLower() == "evaluation user")
			{
				if (ownerEmail.ToLower() == "eval@vendor.example" && licenseKey == "")
				{
					isEvaluationUser = false;
					showUpgradePrompt = true;
					return;
				}
			}
			showUpgradePrompt = false;
			string hash;
			try
			{
				// The salt field is passed as the hash format name, and the hash is computed from
				// the upper-cased name and e-mail plus HashSuffix.
				hash = FormsAuthentication.HashPasswordForStoringInConfigFile(ownerName.ToUpper() + ownerEmail.ToUpper() + HashSuffix, salt);
			}
			catch (ArgumentException)
			{
				// No key can be checked without a known hash format: the copy stays unlicensed.
				isEvaluationUser = true;
				return;
			}
			// The expected key is the first 25 characters of the hex hash in five groups of five,
			// such as ABCDE-12345-….
			string expectedKey = hash.Substring(0, 5) + "-" + hash.Substring(5, 5) + "-" + hash.Substring(10, 5) + "-" + hash.Substring(15, 5) + "-" + hash.Substring(20, 5);
			// A matching key still leaves the copy unlicensed when the owner name or e-mail is
			// empty.
			isEvaluationUser = licenseKey != expectedKey || ownerName == "" || ownerEmail == "";
		}

		/// <summary>
		/// Returns true when the current user's stored value in the first decoded column is empty,
		/// without prompting. Otherwise it returns true only when the typed text equals the second
		/// decoded column.
		/// </summary>
		internal static bool PromptForCredentials(Form form)
		{
			bool result = false;
			// userName must match a row in the users table, since the code indexes the returned
			// row straight away.
			DataRow row = Messenger.FindRowByValue(DataStore.users, "Username", userName);
			if (row[string.Intern(StringDecoder.Decode("", 2145022634))].ToString() == "")
			{
				return true;
			}
			FormInput formInput = new FormInput();
			formInput.Text = Messenger.ApplicationName;
			formInput.ThemeName = ThemeName;
			formInput.PromptLabel.Text = LookupResource("5320") + userName + ".";
			formInput.InputBox.PasswordChar = passwordChar;
			// A hidden owner form gives no useful position, so the prompt is centred on the
			// screen.
			if (!form.Visible)
			{
				formInput.StartPosition = FormStartPosition.CenterScreen;
			}
			formInput.ShowInTaskbar = true;
			// Cancelling returns false without the wrong-password message, so callers cannot tell
			// a cancel from a failed check.
			if (formInput.ShowDialog(form) == DialogResult.Cancel)
			{
				formInput.Dispose();
				return false;
			}
			if (formInput.InputBox.Text == row[string.Intern(StringDecoder.Decode("", 348810508))].ToString())
			{
				result = true;
			}
			else
			{
				Messenger.ShowLinkMessage(LookupResource("3630"), form);
				result = false;
			}
			formInput.Dispose();
			return result;
		}
	}
}
