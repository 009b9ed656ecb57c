// A short example of the utility library's own calls (ZALVETIA.Utilities.AppMessenger): it makes
// files, registry values and a table of its own, calls the library on them and prints what came
// back. Form placement and the message dialogs need a display; without one they are skipped.
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZALVETIA.Utilities;

namespace UtilitiesExample
{
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			AppMessenger messenger = new AppMessenger("Utilities Example");

			// Files: a folder holding a file and a subfolder, copied without and with recursion.
			string root = Path.Combine(Path.GetTempPath(), "UtilitiesExample-" + Guid.NewGuid().ToString("N"));
			// Each run works in its own temporary folder, named with a new GUID, so runs never
			// share files; the whole folder is deleted after the file calls.
			string source = Path.Combine(root, "source");
			string plain = Path.Combine(source, "a.txt");
			Directory.CreateDirectory(Path.Combine(source, "sub"));
			File.WriteAllText(plain, "some plain text");
			File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "in the subfolder");
			// The two copies differ only in the recursion flag, so comparing the two listings
			// shows whether sub/b.txt was carried over.
			messenger.CopyDirectory(source, Path.Combine(root, "flat"), false);
			messenger.CopyDirectory(source, Path.Combine(root, "deep"), true);
			Print("CopyDirectory without recursion", Listing(Path.Combine(root, "flat")));
			Print("CopyDirectory with recursion", Listing(Path.Combine(root, "deep")));

			// The same salt and password go to both calls, and the decrypted copy is read back so
			// it can be compared by eye with the original text.
			Print("EncryptFile", messenger.EncryptFile(plain, plain + ".enc", "salt", "password"));
			Print("DecryptFile", messenger.DecryptFile(plain + ".enc", plain + ".out", "salt", "password"));
			Print("decrypted text", File.ReadAllText(plain + ".out"));

			// The three prints after shredding show the file's length, whether its text is
			// unchanged and, after DeleteFile, whether the path still exists.
			Print("ShredFile, 3 passes", messenger.ShredFile(plain, 3));
			Print("length after shredding", new FileInfo(plain).Length);
			Print("text unchanged", File.ReadAllText(plain) == "some plain text");
			Print("DeleteFile", messenger.DeleteFile(plain));
			Print("file still there", File.Exists(plain));
			// This second DeleteFile runs on a path already passed to DeleteFile, so it prints
			// what the call returns for that case.
			Print("DeleteFile again", messenger.DeleteFile(plain));
			Directory.Delete(root, true);

			// Registry values (under Mono they are kept in ~/.mono/registry); removed at the end.
			messenger.WriteRegistryValue("UtilitiesExample", "Demo", "Name", "Alice");
			// An int and a bool are written so each typed read below can be checked against what
			// it was given; "Missing" is never written, so that read prints what comes back with
			// "the default" passed in.
			messenger.WriteRegistryValue("UtilitiesExample", "Demo", "Count", 42);
			messenger.WriteRegistryValue("UtilitiesExample", "Demo", "Enabled", true);
			Print("ReadRegistryValue string", messenger.ReadRegistryValue("UtilitiesExample", "Demo", "Name", "none"));
			Print("ReadRegistryValue int", messenger.ReadRegistryValue("UtilitiesExample", "Demo", "Count", 0));
			Print("ReadRegistryValue bool", messenger.ReadRegistryValue("UtilitiesExample", "Demo", "Enabled", false));
			Print("ReadRegistryValue not written", messenger.ReadRegistryValue("UtilitiesExample", "Demo", "Missing", "the default"));
			// Deletes the whole key tree at this fixed path, so the values written above do not
			// remain in the current user's registry.
			Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\Callaria-Software\\UtilitiesExample");

			// Rows and values.
			DataTable table = new DataTable();
			// ID is an int column, and the rows give it 1, 4 and 2, out of order and with a gap,
			// for GetNextIdentifier to work on.
			table.Columns.Add("ID", typeof(int));
			table.Columns.Add("Type", typeof(string));
			table.Columns.Add("Expires", typeof(string));
			// The Expires column holds a well-formed date, a word and an empty string, so the loop
			// below shows IsDate and ConvertToDateOrNull on each kind.
			table.Rows.Add(1, "Web", "2025-01-31");
			table.Rows.Add(4, "Bank", "soon");
			table.Rows.Add(2, "Web", "");
			Print("GetDistinctValues of Type", string.Join(", ", messenger.GetDistinctValues(table, "Type").ToArray()));
			Print("FindRowByValue Type Bank, its ID", messenger.FindRowByValue(table, "Type", "Bank")["ID"]);
			// The ?? gives a printable "null" when no row matches; without it, string
			// concatenation in Print would show nothing.
			Print("FindRowByValue Type Mail", messenger.FindRowByValue(table, "Type", "Mail") ?? (object)"null");
			Print("GetNextIdentifier of ID", messenger.GetNextIdentifier(table, "ID"));
			foreach (DataRow row in table.Rows)
			{
				object date = messenger.ConvertToDateOrNull(row["Expires"]);
				// A DateTime result prints as yyyy-MM-dd, and any other result prints as its type
				// name.
				Print("IsDate, ConvertToDateOrNull \"" + row["Expires"] + "\"", messenger.IsDate(row["Expires"]) + ", " + (date is DateTime ? ((DateTime)date).ToString("yyyy-MM-dd") : date.GetType().Name));
			}
			Print("IsDigitsOnly \"0042\", \"-42\"", messenger.IsDigitsOnly("0042") + ", " + messenger.IsDigitsOnly("-42"));

			// An unset or empty DISPLAY variable counts as no display; returning here skips every
			// call that needs a window.
			if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
			{
				Console.WriteLine("No display: the timer, form placement and message dialogs are skipped.");
				return;
			}
			messenger.StartTimer();
			messenger.WaitSeconds(1);
			Print("ElapsedTime after WaitSeconds(1)", messenger.ElapsedTime);

			// Form placement, on forms that are never shown.
			using (Form owner = new Form())
			using (Form form = new Form())
			{
				// The owner spans (100, 50) to 600 by 400 and the form is 200 by 100, so centring
				// arithmetic gives (100 + 200, 50 + 150) = (300, 200) to check the printed
				// location against.
				owner.Bounds = new Rectangle(100, 50, 600, 400);
				form.Size = new Size(200, 100);
				messenger.CenterFormOnScreen(form);
				Print("CenterFormOnScreen, screen " + SystemInformation.PrimaryMonitorSize, form.Location);
				messenger.CenterFormOverOwner(form, owner);
				Print("CenterFormOverOwner, owner at " + owner.Bounds, form.Location);
				messenger.OffsetFormFromOwner(form, owner);
				Print("OffsetFormFromOwner", form.Location);
			}

			// The message dialogs: a timer answers each one after a second, so none waits for a user.
			Timer answer = new Timer();
			answer.Interval = 1000;
			// Each tick sets Yes on the first modal form it finds; any DialogResult other than
			// None closes a modal form, so dialogs with only OK close too.
			answer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open.Modal) { open.DialogResult = DialogResult.Yes; break; }
				}
			};
			// The timer starts before the first dialog because each dialog blocks until it closes,
			// and ticks keep arriving inside the modal dialog's message loop.
			answer.Start();
			Print("ShowMessage", messenger.ShowMessage("Shown by the example. Answered Yes by its timer."));
			messenger.SetLinkArea(8, 10, "https://www.mono-project.com");
			messenger.ShowLinkMessage("See the Mono pages.");
			Print("ShowLinkMessage", "closed");
			// The exception is thrown and caught so that ShowError receives one with a real stack
			// trace.
			try { throw new InvalidOperationException("An example error."); }
			catch (Exception ex) { messenger.ShowError(ex); }
			Print("ShowError", "closed");
			// The timer is stopped only after the last dialog, so every dialog has a tick to
			// answer it.
			answer.Stop();
		}

		private static string Listing(string folder)
		{
			// Listing searches all subfolders and strips the folder prefix and its separator, so
			// nested files print as sub/b.txt; sorting keeps the order the same on every run.
			string[] files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
			for (int i = 0; i < files.Length; i++)
			{
				files[i] = files[i].Substring(folder.Length + 1);
			}
			Array.Sort(files);
			return string.Join(", ", files);
		}

		private static void Print(string call, object result)
		{
			Console.WriteLine(call + ": " + result);
		}
	}
}
