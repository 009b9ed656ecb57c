/*
 * Checks the AppMessenger helpers one at a time against small inputs built inside each test. It
 * covers identifier and row lookups on an in-memory DataTable, text-to-date and digit checks, file
 * encryption, directory copying and shredding in temporary folders, and typed registry reads and
 * writes. Tests that create folders, files or a registry key remove them again at the end.
 */
using System;
using System.Data;
using System.IO;
using Xunit;
using ZALVETIA.Utilities;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AccessManager.Tests
{
	public class AppMessengerTests
	{
		/// <summary>
		/// xUnit builds a new instance of the class for each test, so every test gets its own
		/// messenger.
		/// </summary>
		private readonly AppMessenger messenger = new AppMessenger("Access Manager");

		/// <summary>
		/// Adds one row per id in the order given, with the name "n" plus the id; with no ids the
		/// table has its two columns and no rows.
		/// </summary>
		private static DataTable Table(params int[] ids)
		{
			DataTable table = new DataTable();
			table.Columns.Add("ID", typeof(int));
			table.Columns.Add("Name", typeof(string));
			foreach (int id in ids)
			{
				table.Rows.Add(id, "n" + id);
			}
			return table;
		}

		[Fact]
		public void GetNextIdentifierIsOneAboveTheHighestAndOneForAnEmptyTable()
		{
			// The highest of 3, 7 and 5 is 7, so the result is 8, whatever the row order.
			Assert.Equal(8, messenger.GetNextIdentifier(Table(3, 7, 5), "ID"));
			// An empty table has no highest value and gives 1.
			Assert.Equal(1, messenger.GetNextIdentifier(Table(), "ID"));
		}

		[Fact]
		public void FindRowByValueFindsTheFirstMatchOrNull()
		{
			DataTable table = Table(1, 2, 2);
			// The value is given as text and matched against the integer column; two rows hold 2,
			// and the first, Rows[1], is returned rather than Rows[2].
			Assert.Same(table.Rows[1], messenger.FindRowByValue(table, "ID", "2"));
			Assert.Null(messenger.FindRowByValue(table, "Name", "n9"));
		}

		[Fact]
		public void ConvertToDateOrNullGivesDBNullForTextThatIsNoDate()
		{
			Assert.Equal(new DateTime(2024, 3, 5), messenger.ConvertToDateOrNull("2024-03-05"));
			// Text that does not parse gives DBNull.Value, the value ADO.NET keeps in an empty
			// DataRow field, and not null; the empty string does the same.
			Assert.Equal(DBNull.Value, messenger.ConvertToDateOrNull("soon"));
			Assert.Equal(DBNull.Value, messenger.ConvertToDateOrNull(""));
		}

		[Fact]
		public void IsDigitsOnlyRefusesSignsAndLetters()
		{
			Assert.True(messenger.IsDigitsOnly("0123"));
			Assert.False(messenger.IsDigitsOnly("-1"));
			Assert.False(messenger.IsDigitsOnly("1a"));
		}

		[Fact]
		public void EncryptedFileDecryptsBackWithShortKeysAndNotWithEmptyOnes()
		{
			// A folder named by a new GUID keeps files from other runs apart.
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			string plain = Path.Combine(folder, "a.txt");
			File.WriteAllText(plain, "secret notes");

			// Both keys are only a few characters long; the round trip must still give back the
			// same text.
			Assert.True(messenger.EncryptFile(plain, plain + ".enc", "ab", "xyz"));
			Assert.NotEqual(File.ReadAllBytes(plain), File.ReadAllBytes(plain + ".enc"));
			Assert.True(messenger.DecryptFile(plain + ".enc", plain + ".out", "ab", "xyz"));
			Assert.Equal("secret notes", File.ReadAllText(plain + ".out"));
			// An empty first key makes EncryptFile return false.
			Assert.False(messenger.EncryptFile(plain, plain + ".x", "", "xyz"));

			Directory.Delete(folder, true);
		}

		[Fact]
		public void CopyDirectoryCopiesSubfoldersOnlyWhenAskedTo()
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			string source = Path.Combine(folder, "source");
			Directory.CreateDirectory(Path.Combine(source, "sub"));
			File.WriteAllText(Path.Combine(source, "a.txt"), "top");
			File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "inner");

			// The flat copy takes only the top-level file; the deep copy also recreates sub with
			// its file.
			messenger.CopyDirectory(source, Path.Combine(folder, "flat"), false);
			messenger.CopyDirectory(source, Path.Combine(folder, "deep"), true);
			Assert.Equal("top", File.ReadAllText(Path.Combine(folder, "flat", "a.txt")));
			Assert.False(Directory.Exists(Path.Combine(folder, "flat", "sub")));
			Assert.Equal("top", File.ReadAllText(Path.Combine(folder, "deep", "a.txt")));
			Assert.Equal("inner", File.ReadAllText(Path.Combine(folder, "deep", "sub", "b.txt")));

			Directory.Delete(folder, true);
		}

		[Fact]
		public void ShredFileOverwritesTheBytesAndKeepsTheLength()
		{
			string file = Path.GetTempFileName();
			byte[] content = new byte[64];
			// The file starts as 64 zero bytes, so any nonzero byte written by ShredFile makes the
			// content differ while the length stays 64.
			File.WriteAllBytes(file, content);

			Assert.True(messenger.ShredFile(file, 2));
			byte[] shredded = File.ReadAllBytes(file);
			Assert.Equal(content.Length, shredded.Length);
			Assert.NotEqual(content, shredded);

			File.Delete(file);
		}

		[Fact]
		public void RegistryValuesReadBackAsWrittenAndTheDefaultWhenMissing()
		{
			const string application = "AccessManager.Tests";
			try
			{
				// Each value is read back with a default of its own type: string, int and bool.
				messenger.WriteRegistryValue(application, "Section", "Text", "value");
				messenger.WriteRegistryValue(application, "Section", "Number", 42);
				messenger.WriteRegistryValue(application, "Section", "Flag", true);
				Assert.Equal("value", messenger.ReadRegistryValue(application, "Section", "Text", "none"));
				Assert.Equal(42, messenger.ReadRegistryValue(application, "Section", "Number", 0));
				Assert.True(messenger.ReadRegistryValue(application, "Section", "Flag", false));
				// A name that was never written gives back the default.
				Assert.Equal("none", messenger.ReadRegistryValue(application, "Section", "Missing", "none"));
			}
			finally
			{
				// The finally block removes the whole test key even when an assertion fails; false
				// keeps DeleteSubKeyTree from throwing when the key was never created.
				Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\Callaria-Software\\" + application, false);
			}
		}
	}
}
