/*
 * Runs the administration dialogs of the main window from start to finish. Each test calls
 * Program.Start, shows FormMain, queues answers with Ui.Answer for the dialog and the prompts a
 * command will raise, runs the command through Ui.Menu, and then checks Ui.Messages and what
 * DataStore or the settings store reload. The assertions rely on Ui.Messages holding only the
 * messages shown since the last Ui.Answer. For example, after a second Ui.Answer the first message
 * is checked again at index 0. Settings and the web proxy are shared statics, so tests that change
 * them put them back in finally blocks.
 */
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZALVETIA.AccessManager;
using ZALVETIA.Utilities;

namespace AccessManager.Tests
{
	public class AdministrationTests
	{
		private static void Set(Form form, string field, string text)
		{
			Ui.Get<Control>(form, field).Text = text;
		}

		/// <summary>
		/// Expected messages come from the same resource lookup the program uses, so the tests do
		/// not depend on the wording of the resources.
		/// </summary>
		private static string Text(string key)
		{
			return AccessManagerCore.LookupResource(key);
		}

		/// <summary>
		/// Showing the window creates its controls, so its menus and list view can be driven as a
		/// user would drive them.
		/// </summary>
		private static FormMain Main()
		{
			FormMain main = new FormMain();
			main.Show();
			return main;
		}

		[Fact]
		public void UsersAddRefusesEmptyAndDuplicateNamesAndDeleteKeepsAdministratorAndOnItsErrorPathTheUser()
		{
			Program.Start();
			using (FormMain main = Main())
			{
				// The three add presses take the typed names Bob, empty and bob in turn. The first
				// message ends in bob, so the lower-case name is refused as a duplicate of Bob
				// even though the case differs, and the empty name raises no message ahead of it.
				Ui.Answer(Ui.Later(delegate(Form users)
				{
					Ui.Press(users, "addButton");
					Ui.Press(users, "addButton");
					Ui.Press(users, "addButton");
					Ui.Get<ListBox>(users, "userList").SelectedItem = "Administrator";
					Ui.Press(users, "deleteButton");
					Ui.Get<ListBox>(users, "userList").SelectedItem = "Bob";
					Ui.Press(users, "deleteButton");
					users.Close();
				}), Ui.Type("Bob"), Ui.Type(""), Ui.Type("bob"), Ui.Reply(DialogResult.OK), Ui.Reply(DialogResult.OK), Ui.Reply(DialogResult.Yes));
				Ui.Menu(main, "menuTools", "&Users...");
			}
			// The four messages are expected in this order: the duplicate name, then 4030 and 4040
			// from the two deletes, then the error of the Bob delete.
			Assert.Equal(4, Ui.Messages.Count);
			Assert.Equal(Text("4020") + AccessManagerCore.doubleLineBreak + "bob", Ui.Messages[0]);
			Assert.Equal(Text("4030"), Ui.Messages[1]);
			Assert.Equal(Text("4040"), Ui.Messages[2]);
			Assert.StartsWith("The following error has occured:", Ui.Messages[3]);
			// Bob was saved, and kept by the delete that failed on its hidden SQL.
			DataStore.ReloadUsers();
			// The table holds exactly two rows, Administrator at row 0 and Bob at row 1, so
			// neither the empty name nor the duplicate added a row.
			Assert.Equal(2, DataStore.users.Rows.Count);
			Assert.Equal("Bob", DataStore.users.Rows[1]["Username"]);
		}

		[Fact]
		public void TypesAddsANewTypeTheEntryFormOffersAndKeepsTheLastOne()
		{
			Program.Start();
			object[] offered = null;
			using (FormMain main = Main())
			{
				// Crypto is added and then crypto is refused with the message that names it, so
				// exactly one new type is stored.
				Ui.Answer(Ui.Later(delegate(Form types)
				{
					Ui.Press(types, "btiNew");
					Ui.Press(types, "btiNew");
					types.Close();
				}), Ui.Type("Crypto"), Ui.Type("crypto"));
				Ui.Menu(main, "menuTools", "&Types...");
				Assert.Equal(new string[] { Text("5770") + AccessManagerCore.doubleLineBreak + "crypto" }, Ui.Messages.ToArray());

				// The entry form's type list is copied while the form is open, and the form is
				// then cancelled so that nothing is saved.
				Ui.Answer(delegate(Form entry)
				{
					ComboBox combo = ((FormPassword)entry).TypeCombo;
					offered = new object[combo.Items.Count];
					combo.Items.CopyTo(offered, 0);
					entry.DialogResult = DialogResult.Cancel;
				});
				Ui.Get<ListView>(main, "listPasswords").Items[0].Selected = true;
				// Calling the ItemActivate handler directly opens the selected first entry as
				// activating it in the list would.
				Ui.Call(main, "listPasswords_ItemActivate", main, System.EventArgs.Empty);
				// Crypto appears between Computer and E-mail, so a new type takes its place in the
				// ordered list rather than being appended at the end.
				Assert.Equal(new object[] { "Bank Account", "Computer", "Crypto", "E-mail", "General", "Web Site" }, offered);

				// There are six delete presses but only five Yes replies. The sixth press is
				// expected to be refused, which keeps one type.
				Ui.Answer(Ui.Later(delegate(Form types)
				{
					for (int i = 0; i < 6; i++)
					{
						Ui.Press(types, "btnDelete");
					}
					types.Close();
				}), Ui.Reply(DialogResult.Yes), Ui.Reply(DialogResult.Yes), Ui.Reply(DialogResult.Yes), Ui.Reply(DialogResult.Yes), Ui.Reply(DialogResult.Yes));
				Ui.Menu(main, "menuTools", "&Types...");
			}
			// Index 5 holds the message after the five confirmations, that is, the message of the
			// refused sixth delete.
			Assert.Equal(Text("3820"), Ui.Messages[5]);
			DataStore.LoadAll();
			// One Type row of the Passwords lookup survives, whichever type it is.
			Assert.Equal(1, new DataView(DataStore.lookup, "TableName='Passwords' AND FieldName='Type'", "", DataViewRowState.CurrentRows).Count);
		}

		[Fact]
		public void MasterPasswordRefusesNoneMismatchAndWrongCurrentAndSavesANewOne()
		{
			Program.Start();
			using (FormMain main = Main())
			{
				Ui.Answer(Ui.Later(delegate(Form form)
				{
					// No current password is typed for this change. The placeholder <None> in both
					// boxes is refused, then abc against <None> is refused, and the third press
					// saves abc, which shows no message.
					Set(form, "txtNew", "<None>");
					Set(form, "txtConfirm", "<None>");
					Ui.Press(form, "btiOK");
					Set(form, "txtNew", "abc");
					Ui.Press(form, "btiOK");
					Set(form, "txtConfirm", "abc");
					Ui.Press(form, "btiOK");
				}));
				Ui.Menu(main, "menuTools", "&Master Password...");
				Assert.Equal(new string[] { Text("3620"), Text("3640") }, Ui.Messages.ToArray());
				DataStore.ReloadUsers();
				// Row 0 is Administrator, and the reloaded password equals the text typed.
				Assert.Equal("abc", DataStore.users.Rows[0]["Password"]);

				// The current password abd does not match abc, so 3630 is shown and the form is
				// closed by hand; abc stays.
				Ui.Answer(Ui.Later(delegate(Form form)
				{
					Set(form, "txtPassword", "abd");
					Set(form, "txtNew", "xyz");
					Set(form, "txtConfirm", "xyz");
					Ui.Press(form, "btiOK");
					form.Close();
				}));
				Ui.Menu(main, "menuTools", "&Master Password...");
			}
			Assert.Equal(Text("3630"), Ui.Messages[0]);
			DataStore.ReloadUsers();
			Assert.Equal("abc", DataStore.users.Rows[0]["Password"]);
		}

		[Fact]
		public void ChangeOwnerRefusesEmptyAndUnknownAndMovesThisEntryOrAllOfTheOwner()
		{
			Program.Start();
			// Bob is added straight to the store, together with two more entries. All three
			// entries belong to Administrator before the dialog opens.
			DataRow bob = DataStore.users.NewRow();
			bob["UserID"] = 2;
			bob["Username"] = "Bob";
			DataStore.users.Rows.Add(bob);
			DataStore.SaveUsers();
			DataStore.AddDefaultEntry();
			DataStore.AddDefaultEntry();
			// Shared entries are loaded whoever owns them, so a reload shows every owner.
			foreach (DataRow row in DataStore.passwords.Rows)
			{
				row["Shared"] = true;
			}
			DataStore.SavePasswords();
			// The test relies on list item 1 showing passwordView row 1, so moved is the ID of the
			// entry the dialog will change.
			int moved = (int)DataStore.passwordView[1]["PasswordID"];
			using (FormMain main = Main())
			{
				// An empty owner gives 2810, and the unknown owner Zed gives Zed followed by 2820.
				// Bob then moves only the selected entry, because optAllPasswords is left
				// unchecked.
				Ui.Answer(Ui.Later(delegate(Form form)
				{
					Ui.Press(form, "btnOK");
					Set(form, "txtNewOwner", "Zed");
					Ui.Press(form, "btnOK");
					Set(form, "txtNewOwner", "Bob");
					Ui.Press(form, "btnOK");
				}));
				Ui.Get<ListView>(main, "listPasswords").Items[1].Selected = true;
				Ui.Menu(main, "menuTools", "Change &Owner...");
				Assert.Equal(new string[] { Text("2810"), "Zed" + Text("2820") }, Ui.Messages.ToArray());
				DataStore.LoadAll();
				foreach (DataRow row in DataStore.passwords.Rows)
				{
					Assert.Equal((int)row["PasswordID"] == moved ? "Bob" : "Administrator", row["Owner"]);
				}

				// With optAllPasswords checked, every entry of the selected entry's owner moves,
				// after a Yes to the question that names that owner.
				Ui.Answer(Ui.Later(delegate(Form form)
				{
					Set(form, "txtNewOwner", "Bob");
					Ui.Get<RadioButton>(form, "optAllPasswords").Checked = true;
					Ui.Press(form, "btnOK");
				}), Ui.Reply(DialogResult.Yes));
				// This picks a list item still owned by Administrator. If view row 0 already
				// belongs to Bob, item 1 is taken instead.
				Ui.Get<ListView>(main, "listPasswords").Items[DataStore.passwordView[0]["Owner"].ToString() == "Bob" ? 1 : 0].Selected = true;
				Ui.Menu(main, "menuTools", "Change &Owner...");
			}
			Assert.Equal(new string[] { Text("2830") + "Administrator?" }, Ui.Messages.ToArray());
			DataStore.LoadAll();
			// Bob now owns the entry moved earlier and the two entries that Administrator still
			// held.
			Assert.Equal(3, DataStore.passwords.Rows.Count);
			foreach (DataRow row in DataStore.passwords.Rows)
			{
				Assert.Equal("Bob", row["Owner"]);
			}
		}

		[Fact]
		public void DatabasePropertiesFillsEveryFieldFromTheDatabase()
		{
			Program.Start();
			// With the first entry: two private entries of Administrator, one of Bob, one shared.
			DataStore.AddDefaultEntry();
			DataStore.AddDefaultEntry();
			DataStore.AddDefaultEntry();
			DataStore.passwords.Rows[1]["Owner"] = "Bob";
			DataStore.passwords.Rows[2]["Shared"] = true;
			// The changes are saved before the form opens, because the properties form reads its
			// counts from the database.
			DataStore.SavePasswords();
			string[] shown = null;
			string[] fields = { "lblName", "lblLocation", "lblSize", "lblVersion", "lblTotalUsers", "lblCurrentUser", "lblPrivatePasswords", "lblSharedPasswords", "lblTotalPasswords", "lblLastFailedLogon", "lblLastImport", "lblLastExport" };
			using (FormMain main = Main())
			{
				Ui.Answer(delegate(Form form)
				{
					shown = System.Array.ConvertAll(fields, delegate(string field) { return Ui.Get<Label>(form, field).Text; });
					form.Close();
				});
				Ui.Menu(main, "menuTools", "&Database Properties...");
			}
			Assert.Empty(Ui.Messages);
			// The size label cannot be known in advance, so its own text is used here and checked
			// against the file on the next line.
			Assert.Equal(new string[] { "AccessManager.xdb", Application.StartupPath, shown[2], "2.0", "2", "Administrator", "3", "1", "4", "Not known", "Not known", "Not known" }, shown);
			// The size is the file length in whole kilobytes with group separators. For example,
			// 2,457,600 bytes gives 2400 and shows as 2,400; a file under 1 KB gives 0, which the
			// #,### format shows as an empty string.
			Assert.Equal((new FileInfo(DataStore.databasePath).Length / 1024).ToString("#,###"), shown[2]);
		}

		[Fact]
		public void BackupSavesTheChoicesCopiesUnderBothFoldersRecordsTheDateAndBacksUpOnClosing()
		{
			Program.Start();
			ConfigStore settings = AccessManagerCore.SettingsStore;
			// A fresh GUID-named folder keeps runs apart, and the whole folder is deleted in the
			// finally block.
			string root = Path.Combine(Path.GetTempPath(), "am-backup-" + System.Guid.NewGuid().ToString("N"));
			string data = Path.Combine(root, "data");
			string first = Path.Combine(root, "first");
			string second = Path.Combine(root, "second");
			Directory.CreateDirectory(data);
			File.WriteAllText(Path.Combine(data, "one.txt"), "1");
			File.WriteAllText(Path.Combine(data, "two.txt"), "2");
			// The list of files to back up is one setting, with paths joined by '|'.
			string files = Path.Combine(data, "one.txt") + "|" + Path.Combine(data, "two.txt");
			settings.SetValue("Backup", "Files", files);
			string shown = null;
			try
			{
				using (FormMain main = Main())
				{
					Ui.Answer(Ui.Later(delegate(Form form)
					{
						Ui.Get<CheckBox>(form, "m_chkUse1").Checked = true;
						Set(form, "m_tbxBackupFolder1", first);
						Ui.Get<CheckBox>(form, "m_chkUse2").Checked = true;
						// The second folder is typed with a trailing backslash and the first
						// without one; both are expected back with exactly one trailing backslash.
						Set(form, "m_tbxBackupFolder2", second + "\\");
						Ui.Get<CheckBox>(form, "m_chkOnClosing").Checked = true;
						Ui.Press(form, "m_btnOK");
					}));
					Ui.Menu(main, "menuFile", "&Backup...");
					Assert.Equal(new string[] { Text("5050") }, Ui.Messages.ToArray());
					Assert.Equal(first + "\\", settings.GetValue("Backup", "Path1", ""));
					Assert.Equal(second + "\\", settings.GetValue("Backup", "Path2", ""));
					Assert.True(settings.GetValue("Backup", "UseLocation1", false) && settings.GetValue("Backup", "UseLocation2", false) && settings.GetValue("Backup", "BackupOnClosing", false));
					Assert.Equal(files, settings.GetValue("Backup", "Files", ""));
					foreach (string folder in new string[] { first, second })
					{
						// A backup keeps the source's full path under each folder. The leading '/'
						// is trimmed because Path.Combine drops every earlier part when a later
						// part is rooted.
						Assert.Equal("2", File.ReadAllText(Path.Combine(folder, data.TrimStart('/'), "two.txt")));
						Directory.Delete(folder, true);
					}
					DataStore.ReloadSystem();
					string last = new AppMessenger("").FindRowByValue(DataStore.systemItems, "Item", "LastBackup")["Data"].ToString();
					// The LastBackup row of the system items ends with the name of the user who
					// ran the backup.
					Assert.EndsWith(" Administrator", last);

					Ui.Answer(delegate(Form form)
					{
						shown = Ui.Get<Label>(form, "m_lblLastBackup").Text;
						form.Close();
					});
					Ui.Menu(main, "menuFile", "&Backup...");
					Assert.Equal(last, shown);

					// No answers are queued here. Closing the main window runs the backup on
					// closing, whose single message is checked after the using block.
					Ui.Answer();
					main.Close();
				}
				Assert.Equal(new string[] { Text("5050") }, Ui.Messages.ToArray());
				Assert.True(File.Exists(Path.Combine(first, data.TrimStart('/'), "one.txt")) && File.Exists(Path.Combine(second, data.TrimStart('/'), "one.txt")));
			}
			finally
			{
				// BackupOnClosing is switched off and saved so that later tests that close
				// FormMain do not start a backup.
				settings.SetValue("Backup", "BackupOnClosing", false);
				settings.Save();
				Directory.Delete(root, true);
			}
		}

		[Fact]
		public void BackupRefusesNoFilesAndEmptyFolders()
		{
			Program.Start();
			ConfigStore settings = AccessManagerCore.SettingsStore;
			string folder = Path.Combine(Path.GetTempPath(), "am-backup-" + System.Guid.NewGuid().ToString("N"));
			// The same path is listed twice, so there are two entries for the remove presses to
			// take away.
			settings.SetValue("Backup", "Files", DataStore.databasePath + "|" + DataStore.databasePath);
			settings.SetValue("Backup", "UseLocation1", true);
			settings.SetValue("Backup", "UseLocation2", false);
			using (FormMain main = Main())
			{
				Ui.Answer(Ui.Later(delegate(Form form)
				{
					Set(form, "m_tbxBackupFolder1", "");
					Ui.Press(form, "m_btnOK");
					Set(form, "m_tbxBackupFolder1", folder);
					Ui.Get<CheckBox>(form, "m_chkUse2").Checked = true;
					Set(form, "m_tbxBackupFolder2", "");
					Ui.Press(form, "m_btnOK");
					Ui.Get<CheckBox>(form, "m_chkUse2").Checked = false;
					Ui.Press(form, "m_btnRemove");
					Ui.Press(form, "m_btnRemove");
					Ui.Press(form, "m_btnRemove");
					Ui.Press(form, "m_btnOK");
					form.Close();
				}), Ui.Reply(DialogResult.OK), Ui.Reply(DialogResult.OK), Ui.Reply(DialogResult.Yes), Ui.Reply(DialogResult.Yes));
				Ui.Menu(main, "menuFile", "&Backup...");
			}
			// The expected messages follow the presses: the empty first folder, the empty checked
			// second folder, two confirmed removes, a third remove on an empty list, and OK with
			// no files.
			Assert.Equal(new string[] { Text("1230"), Text("1240"), Text("1260"), Text("1260"), Text("1250"), Text("1220") }, Ui.Messages.ToArray());
			Assert.Equal("", settings.GetValue("Backup", "Files", "x"));
			// The backup folder is never created, because no backup ran.
			Assert.False(Directory.Exists(folder));

			// BackupFiles checks again what it is given, for the backup on closing.
			Ui.Answer();
			// Files is empty after the removes, so BackupFiles returns an empty string and shows
			// 5010.
			Assert.Equal("", AccessManagerCore.BackupFiles());
			settings.SetValue("Backup", "Files", DataStore.databasePath);
			settings.SetValue("Backup", "Path1", "");
			Assert.Equal("", AccessManagerCore.BackupFiles());
			settings.SetValue("Backup", "UseLocation1", false);
			settings.SetValue("Backup", "UseLocation2", true);
			settings.SetValue("Backup", "Path2", "");
			Assert.Equal("", AccessManagerCore.BackupFiles());
			Assert.Equal(new string[] { Text("5010"), Text("5020"), Text("5030") }, Ui.Messages.ToArray());
			settings.SetValue("Backup", "Path2", folder + "\\");
			// With a file and an existing second folder, BackupFiles returns the 5060 text instead
			// of an empty string.
			Assert.Equal(Text("5060"), AccessManagerCore.BackupFiles());
			Directory.Delete(folder, true);
		}

		[Fact]
		public void RegisterRefusesAKeyThatDoesNotValidateAndTheEvaluationAndSavesOwnerAndEmail()
		{
			Program.Start();
			ConfigStore settings = AccessManagerCore.SettingsStore;
			IWebProxy proxy = WebRequest.DefaultWebProxy;
			// The server answers a single request, which the registration makes.
			TcpListener listener = UpdateServer("2.0", true);
			try
			{
				using (FormMain main = Main())
				{
					Ui.Answer(Ui.Later(delegate(Form form)
					{
						Set(form, "textBoxName", "Ann Owner");
						Set(form, "textBoxEmail", "ann@example.org");
						// This key fails validation and gives 5740.
						Set(form, "textBoxKey", "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY");
						Ui.Press(form, "buttonOK");
						// The evaluation registration: the update-server stand-in has no evaluation file for it.
						Set(form, "textBoxName", "Evaluation User");
						Set(form, "textBoxEmail", "eval@vendor.example");
						Set(form, "textBoxKey", "");
						Ui.Press(form, "buttonOK");
						// The third press keeps the empty key, so the owner's name and e-mail are
						// saved while the program remains an evaluation user.
						Set(form, "textBoxName", "Ann Owner");
						Set(form, "textBoxEmail", "ann@example.org");
						Ui.Press(form, "buttonOK");
					}));
					Ui.Menu(main, "menuHelp", "&Register...");
				}
				Assert.Equal(new string[] { Text("5740"), Text("5750") }, Ui.Messages.ToArray());
				Assert.True(AccessManagerCore.isEvaluationUser);
				Assert.False(AccessManagerCore.showUpgradePrompt);
				// A new ConfigStore is read, so the check covers what was saved rather than the
				// shared SettingsStore in memory.
				ConfigStore saved = new ConfigStore("AccessManager", "", "");
				Assert.Equal("Ann Owner", saved.GetValue("Main", "OwnerName", ""));
				Assert.Equal("ann@example.org", saved.GetValue("Main", "OwnerEmail", ""));
			}
			finally
			{
				WebRequest.DefaultWebProxy = proxy;
				listener.Stop();
				// The owner and key statics are cleared because later tests run in the same
				// process.
				AccessManagerCore.ownerName = "";
				AccessManagerCore.ownerEmail = "";
				AccessManagerCore.licenseKey = "";
				settings.SetValue("Main", "OwnerName", "");
				settings.SetValue("Main", "OwnerEmail", "");
				settings.Save();
			}
		}

		/// <summary>
		/// Stands in for the update server: a local port set as the program's web proxy answers a
		/// request with the file of stubs/UpdateServer that it asks for, giving the version asked for,
		/// or "not found" when there is no such file or no version. Without listen nothing listens on
		/// the port. The caller stops the listener and puts the proxy back.
		/// </summary>
		private static TcpListener UpdateServer(string version, bool listen)
		{
			// Port 0 lets the system pick a free port, so parallel runs do not clash.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			// Every web request of the program now goes to this local port, whatever host it
			// names.
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
			if (!listen)
			{
				// With the listener stopped, a request finds nothing on the port, which is the
				// case where no server answers.
				listener.Stop();
				return listener;
			}
			Thread server = new Thread(delegate()
			{
				try
				{
					using (Socket client = listener.AcceptSocket())
					{
						byte[] request = new byte[8192];
						string url = Encoding.ASCII.GetString(request, 0, client.Receive(request)).Split(' ')[1];
						// The path climbs four folders from the test binaries to reach the folder
						// of served files.
						string file = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/UpdateServer" + new System.Uri(url).AbsolutePath);
						bool found = version != null && File.Exists(file);
						// The served file's CurrentVersion 2.0 is rewritten to the version asked
						// for, so a single file can serve every version.
						byte[] body = Encoding.UTF8.GetBytes(found ? File.ReadAllText(file).Replace("<CurrentVersion>2.0<", "<CurrentVersion>" + version + "<") : "");
						// HTTP/1.0 with Content-Length and Connection: close lets the client read
						// the body and then end the connection.
						client.Send(Encoding.ASCII.GetBytes((found ? "HTTP/1.0 200 OK" : "HTTP/1.0 404 Not Found") + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
						client.Send(body);
					}
				}
				catch (SocketException)
				{
				}
			});
			// As a background thread, a server still waiting for a request does not keep the test
			// process alive.
			server.IsBackground = true;
			server.Start();
			return listener;
		}

		private static void CheckForUpdates(FormMain main, string version, bool listen, params System.Action<Form>[] answers)
		{
			IWebProxy proxy = WebRequest.DefaultWebProxy;
			TcpListener listener = UpdateServer(version, listen);
			try
			{
				Ui.Answer(answers);
				Ui.Menu(main, "menuHelp", "Check for &Updates");
			}
			finally
			{
				WebRequest.DefaultWebProxy = proxy;
				listener.Stop();
				// AMUpdate.xml is deleted from the startup folder so that the next check does not
				// start with it already there.
				File.Delete(Path.Combine(Application.StartupPath, "AMUpdate.xml"));
			}
		}

		[Fact]
		public void CheckForUpdatesTellsSameNewerOrOlderVersionAndWhenNoServerAnswers()
		{
			Program.Start();
			// The version the program compares: its own, as Application.ProductVersion gives it there.
			string current = AccessManagerCore.baseVersion;
			string head = Text("5070") + AccessManagerCore.doubleLineBreak;
			// Each expected message that names a version starts with the header followed by 5090
			// and the current version.
			string version = head + Text("5090") + current + ".  ";
			using (FormMain main = Main())
			{
				CheckForUpdates(main, current, true);
				Assert.Equal(new string[] { version + Text("5100") }, Ui.Messages.ToArray());
				// Adding 0. in front makes the served version older than the current one, which
				// gives 5110 and names that version.
				CheckForUpdates(main, "0." + current, true);
				Assert.Equal(new string[] { version + Text("5110") + "0." + current + "." }, Ui.Messages.ToArray());
				// Versions compare part by part, as numbers: 10.0 comes after 2.0.
				CheckForUpdates(main, "10.0", true, Ui.Reply(DialogResult.No));
				Assert.Equal(new string[] { version + Text("5120") }, Ui.Messages.ToArray());
				// With a null version the server answers 404, which gives 5130.
				CheckForUpdates(main, null, true);
				Assert.Equal(new string[] { head + Text("5130") }, Ui.Messages.ToArray());
				// Nothing listens on the port, and the single message is expected only to start
				// with the header.
				CheckForUpdates(main, null, false);
			}
			Assert.Single(Ui.Messages);
			Assert.StartsWith(head, Ui.Messages[0]);
		}

		[Fact]
		public void HelpKeyAndHelpButtonsReportTheMissingPage()
		{
			Program.Start();
			int reported = 0;
			using (FormMain main = Main())
			{
				Ui.Answer();
				// F1 is raised by calling the KeyDown handler directly.
				Ui.Call(main, "FormMain_KeyDown", main, new KeyEventArgs(Keys.F1));
				reported += Ui.Messages.FindAll(delegate(string message) { return message == Text("5730"); }).Count;
				// Each row holds the menu, the menu item and the name of the help button on the
				// form that the item opens.
				string[,] buttons = { { "menuTools", "&Users...", "helpButton" }, { "menuTools", "&Types...", "btiHelp" }, { "menuTools", "&Master Password...", "btiHelp" }, { "menuTools", "Change &Owner...", "btnHelp" }, { "menuFile", "&Backup...", "m_btnHelp" }, { "menuHelp", "&Register...", "buttonHelp" } };
				Ui.Get<ListView>(main, "listPasswords").Items[0].Selected = true;
				for (int i = 0; i < buttons.GetLength(0); i++)
				{
					// button is declared inside the loop body, so each delegate captures the
					// button of its own pass; capturing i would give every delegate the final
					// value of i.
					string button = buttons[i, 2];
					Ui.Answer(Ui.Later(delegate(Form form)
					{
						Ui.Press(form, button);
						form.Close();
					}));
					Ui.Menu(main, buttons[i, 0], buttons[i, 1]);
					reported += Ui.Messages.FindAll(delegate(string message) { return message == Text("5730"); }).Count;
				}
			}
			// The total is 7: one from F1 and one from each of the six help buttons.
			Assert.Equal(7, reported);
		}
	}
}
