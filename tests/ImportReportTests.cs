/*
 * Runs the import and report features end to end. Data is written to CSV or XML files in a shared
 * temporary folder and imported through FormMain's File menu or directly through
 * DataStore.ImportCsv and ImportXml. The results are then checked in the static DataStore tables
 * and in the main window's list. Dialogs are answered ahead of time with Ui.Answer, in the order
 * they open, and the texts they showed are read back from Ui.Messages. The report tests import
 * entries, open each report from the Reports menu through ShowReport, and check headers, rows,
 * sort orders and footers page by page through Lines and AssertPage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using ZALVETIA.AccessManager;
using ZALVETIA.Utilities;

namespace AccessManager.Tests
{
	public class ImportReportTests
	{
		/// <summary>
		/// One fixed folder serves every test, so a file written under a name used before replaces
		/// the earlier one.
		/// </summary>
		private static readonly string folder = Path.Combine(Path.GetTempPath(), "am-import-report");

		/// <summary>
		/// Writes a file for the test to import or export to.
		/// </summary>
		private static string Write(string name, string text)
		{
			// CreateDirectory does nothing when the folder exists, so each call can make it.
			Directory.CreateDirectory(folder);
			string path = Path.Combine(folder, name);
			File.WriteAllText(path, text);
			return path;
		}

		/// <summary>
		/// Returns a row only when exactly one entry has the title, so null means either none or
		/// several; tests that expect a title twice count with Select instead.
		/// </summary>
		private static DataRow Entry(string title)
		{
			DataRow[] rows = DataStore.passwords.Select("Title = '" + title + "'");
			return rows.Length == 1 ? rows[0] : null;
		}

		[Fact]
		public void ImportCsvFromTheMainWindowAddsTheEntriesAndTheirTypesAndOpensThem()
		{
			// Each test in this class calls Program.Start before it uses DataStore.
			Program.Start();
			// Bank's password holds a comma inside quotes and its notes carry the <Newline>
			// marker; New Password is a title already there, and Short has only two of the seven
			// fields.
			string csv = Write("import.csv", "\"Title\",\"Type\",\"Username\",\"Password\",\"ExpiryDate\",\"Notes\",\"Shared\"\r\n" +
				"\"Bank\",\"Savings\",\"alice\",\"p,w1\",\"2030-12-31\",\"first<Newline>second\",\"True\"\r\n" +
				"\"New Password\",\"General\",\"bob\",\"pw2\",\"\",\"\",\"False\"\r\n" +
				"\"Short\",\"General\"\r\n" +
				"\"Plain\",\"General\",\"carol\",\"pw3\",\"\",\"\",\"False\"\r\n");
			using (FormMain main = new FormMain())
			{
				main.Show();
				// No to importing titles already there; OK to the wrong-line and count messages.
				Ui.Answer(Ui.OpenFile(csv), Ui.Reply(DialogResult.No), Ui.Reply(DialogResult.OK), Ui.Reply(DialogResult.OK));
				Ui.Menu(main, "menuFile", "&Import...");

				// Messages[0] is the question about titles already there. Messages[1] joins the
				// resource text to the short line's title with a blank line. The count in
				// Messages[2] covers only Bank and Plain, since New Password was declined and
				// Short rejected.
				Assert.Equal(AccessManagerCore.LookupResource("5300") + AccessManagerCore.doubleLineBreak + "Short", Ui.Messages[1]);
				Assert.Equal("2 entries imported.", Ui.Messages[2]);
				DataRow bank = Entry("Bank");
				Assert.Equal("p,w1", bank["Password"]);
				// The <Newline> marker comes back as CR LF.
				Assert.Equal("first\r\nsecond", bank["Notes"]);
				Assert.Equal(new DateTime(2030, 12, 31), bank["ExpiryDate"]);
				Assert.True((bool)bank["Shared"]);
				// The file has no Owner column, so the imported entry gets Administrator.
				Assert.Equal("Administrator", bank["Owner"]);
				// Only one New Password exists, and its username is Administrator, not bob, so the
				// declined row was not added.
				Assert.Equal("Administrator", Entry("New Password")["Username"]);
				Assert.Null(Entry("Short"));
				// Savings and General each appear once in lookup, though General is the type of
				// three rows in the file.
				Assert.Single(DataStore.lookup.Select("FieldValue = 'Savings'"));
				Assert.Single(DataStore.lookup.Select("FieldValue = 'General'"));
				// LastImport begins with today's date in the same format the reports print.
				Assert.StartsWith(DateTime.Now.ToString("ddd dd-MMM-yyyy"), DataStore.systemItems.Select("Item = 'LastImport'")[0]["Data"].ToString());
				ListView list = Ui.Get<ListView>(main, "listPasswords");
				Assert.Equal(new[] { "Bank", "New Password", "Plain" }, new[] { list.Items[0].Text, list.Items[1].Text, list.Items[2].Text });

				// An imported entry (the file has no NotesHighlight column) opens as FormMain opens an entry.
				Form opened = null;
				// The answer keeps the opened form and sets Cancel so that it closes and the test
				// goes on.
				Ui.Answer(delegate(Form form) { opened = form; form.DialogResult = DialogResult.Cancel; });
				list.Items[2].Selected = true;
				// Ui.Call runs the handler by name, as activating the selected item Plain would.
				Ui.Call(main, "listPasswords_ItemActivate", list, EventArgs.Empty);
				Assert.IsType<FormPassword>(opened);
			}
		}

		[Fact]
		public void ImportXmlFromTheMainWindowTakesAFileOfPasswordRows()
		{
			Program.Start();
			// Rows as the Passwords table writes them, with one more column: columns the import does not map come first and last.
			string xml = Write("import.xml", "<?xml version=\"1.0\" standalone=\"yes\"?>\n<Passwords>\n" +
				"<Passwords><PasswordID>7</PasswordID><Title>Mail</Title><Type>Mailbox</Type><Username>dan</Username><ExpiryDate>2031-06-01T00:00:00</ExpiryDate><Shared>true</Shared><ModifiedCount>3</ModifiedCount><AccessedCount>4</AccessedCount><Category>Web</Category></Passwords>\n" +
				"<Passwords><PasswordID>8</PasswordID><Title>New Password</Title><Type>General</Type><AccessedCount>2</AccessedCount></Passwords>\n" +
				"<Passwords><PasswordID>9</PasswordID><Title></Title><AccessedCount>1</AccessedCount></Passwords>\n</Passwords>\n");
			using (FormMain main = new FormMain())
			{
				main.Show();
				// Yes to importing titles already there.
				Ui.Answer(Ui.OpenFile(xml), Ui.Reply(DialogResult.Yes), Ui.Reply(DialogResult.OK));
				Ui.Menu(main, "menuFile", "&Import...");

				Assert.Equal("2 entries imported.", Ui.Messages[1]);
				DataRow mail = Entry("Mail");
				Assert.Equal(new DateTime(2031, 6, 1), mail["ExpiryDate"]);
				Assert.True((bool)mail["Shared"]);
				// ModifiedCount is taken from the file, not started afresh.
				Assert.Equal(3, mail["ModifiedCount"]);
				// NotesHighlight is absent from the file yet holds false, not DBNull, so the cast
				// succeeds.
				Assert.False((bool)mail["NotesHighlight"]);
				Assert.Equal(2, DataStore.passwords.Select("Title = 'New Password'").Length);
				Assert.Single(DataStore.lookup.Select("FieldValue = 'Mailbox'"));
				// The list shows three entries after the import.
				Assert.Equal(3, Ui.Get<ListView>(main, "listPasswords").Items.Count);
				Assert.Single(DataStore.systemItems.Select("Item = 'LastImport'"));

				// Rows with a Description for their title.
				Assert.Equal(1, DataStore.ImportXml(Write("description.xml", "<Passwords>\n<Passwords><Description>Shop</Description><Username>eve</Username></Passwords>\n</Passwords>\n"), false, new ProgressBar()));
				Assert.Equal("eve", Entry("Shop")["Username"]);
			}
		}

		[Fact]
		public void ImportCsvNeedsATitleOrDescriptionHeaderAndSkipsColumnsItDoesNotKnow()
		{
			Program.Start();
			ProgressBar progress = new ProgressBar();
			progress.Maximum = 50;

			// No dialogs are queued; the missing-header message is still recorded as Messages[0].
			Ui.Answer();
			// The header has neither Title nor Description, so no row is read and 0 comes back.
			Assert.Equal(0, DataStore.ImportCsv(Write("noheader.csv", "\"Name\",\"Username\"\r\n\"Bank\",\"alice\"\r\n"), true, progress));
			// The message is the resource text, a blank line and the file's full path.
			Assert.Equal(AccessManagerCore.LookupResource("5290") + AccessManagerCore.doubleLineBreak + Path.Combine(folder, "noheader.csv"), Ui.Messages[0]);
			Assert.Null(Entry("Bank"));

			// Description stands for the title; a column the import does not know, even the last, is passed over;
			// true imports a title already in the database.
			Assert.Equal(2, DataStore.ImportCsv(Write("description.csv", "\"Description\",\"Username\",\"Category\"\r\n\"Bank\",\"alice\",\"x\"\r\n\"New Password\",\"bob\",\"y\"\r\n"), true, progress));
			Assert.Equal("alice", Entry("Bank")["Username"]);
			Assert.Equal(2, DataStore.passwords.Select("Title = 'New Password'").Length);
			// After the two data rows the progress value is 2, well under its Maximum of 50.
			Assert.Equal(2, progress.Value);
		}

		/// <summary>
		/// Opens a report from the main window's Reports menu and runs check on the shown FormReport,
		/// then closes it; the dialogs the check opens are answered in order.
		/// </summary>
		private static void ShowReport(FormMain main, string report, Action<FormReport> check, params Action<Form>[] dialogs)
		{
			// The check comes first because the report window is the first form the menu opens;
			// the dialogs the check brings up follow.
			List<Action<Form>> answers = new List<Action<Form>>();
			// The first form answered must be a FormReport, or the cast throws.
			answers.Add(Ui.Later(delegate(Form form) { check((FormReport)form); }));
			answers.AddRange(dialogs);
			Ui.Answer(answers.ToArray());
			Ui.Menu(main, "menuReports", report);
		}

		/// <summary>
		/// The lines of a page that hold text: page header first, then the rows, the page footer last.
		/// </summary>
		private static List<string> Lines(FormReport form, int page)
		{
			// Pages hold empty lines too; dropping them puts the page header at index 0 and the
			// footer last, which the line indexes in the report tests rely on.
			List<string> lines = new List<string>(form.reportViewer.Document.Pages[page].Lines);
			lines.RemoveAll(string.IsNullOrEmpty);
			return lines;
		}

		private static void AssertPage(FormReport form, int page, string title, int count, string footer)
		{
			List<string> lines = Lines(form, page);
			Assert.StartsWith(title, lines[0]);
			// For example, a Password List page with 15 entries has a header starting "Password
			// List" and ending "Entries: 15".
			Assert.EndsWith("Entries: " + count, lines[0]);
			// The footer's caption and date, then the time once.
			Assert.Matches("^" + Regex.Escape(footer) + " \\S+$", lines[lines.Count - 1]);
		}

		[Fact]
		public void ReportsFromTheMainWindowShowTheirEntriesAndTheViewerMovesZoomsAndExports()
		{
			Program.Start();
			// Alpha was last accessed 120 days ago and Beta 200; the twelve Gamma entries have no
			// access date. With New Password, the reports count 15 entries.
			string old = DateTime.Now.AddDays(-120).ToString("yyyy-MM-dd");
			string older = DateTime.Now.AddDays(-200).ToString("yyyy-MM-dd");
			string csv = "\"Title\",\"Username\",\"ExpiryDate\",\"AccessedDate\"\r\n" +
				"\"Alpha\",\"zed\",\"2031-01-01\",\"" + old + "\"\r\n" +
				"\"Beta\",\"amy\",\"2030-01-01\",\"" + older + "\"\r\n";
			for (int i = 0; i < 12; i++)
			{
				csv += "\"Gamma" + i + "\",\"kim\",\"2032-01-01\",\"\"\r\n";
			}
			ProgressBar progress = new ProgressBar();
			progress.Maximum = 50;
			DataStore.ImportCsv(Write("report.csv", csv), false, progress);
			// The challenge row is tied to Alpha through its PasswordID and saved, so that the
			// Password List prints it under Alpha.
			DataStore.LoadAuthenticate("0");
			DataRow item = DataStore.authenticate.NewRow();
			item["AuthenticateID"] = 1;
			item["PasswordID"] = Entry("Alpha")["PasswordID"];
			item["Challenge"] = "First pet";
			item["Response"] = "Rex";
			DataStore.authenticate.Rows.Add(item);
			DataStore.SaveAuthenticate();
			// The footer caption is padded to 55 characters, then "Printed:" and today's date;
			// AssertPage expects the time after it.
			string footer = "Access Manager".PadRight(55) + "Printed: " + DateTime.Now.ToString("ddd dd-MMM-yyyy");
			string export = Path.Combine(folder, "report.txt");
			// File.Delete does nothing when the file is missing; removing an earlier export ties
			// the comparison below to this run.
			File.Delete(export);

			using (FormMain main = new FormMain())
			{
				main.Show();
				// Password list: each entry with its authentication items; two pages to move through.
				ShowReport(main, "&Password List", delegate(FormReport form)
				{
					Assert.Equal(2, form.reportViewer.Document.Pages.Count);
					AssertPage(form, 0, "Password List", 15, footer);
					List<string> lines = Lines(form, 0);
					// Counting from Alpha's Title line, Notes is 4 lines down, and the challenge
					// and response follow, indented 13 spaces.
					int alpha = lines.FindIndex(line => line.StartsWith("Title        Alpha"));
					Assert.Equal("Notes", lines[alpha + 4]);
					Assert.Equal("             Challenge     First pet", lines[alpha + 5]);
					Assert.Equal("             Response      Rex", lines[alpha + 6]);
					Assert.Contains("Total entries:".PadRight(31) + "15", Lines(form, 1));
					DataDynamics.ActiveReports.Viewer.ReportViewer viewer = form.reportViewer.ReportViewer;
					// Two Next presses from page 1 stop at page 2, the last, and Previous after
					// First stays on page 1.
					Ui.Press(form, "ButtonViewNextPage");
					Ui.Press(form, "ButtonViewNextPage");
					Assert.Equal(2, viewer.CurrentPage);
					Ui.Press(form, "ButtonViewFirstPage");
					Ui.Press(form, "ButtonViewPreviousPage");
					Assert.Equal(1, viewer.CurrentPage);
					Ui.Press(form, "ButtonViewLastPage");
					Assert.Equal(2, viewer.CurrentPage);
					// The two go-to-page dialogs are answered with "" and then "7": from page 2
					// the empty entry lands on page 1, and 7, past the last page, lands on page 2.
					Ui.Call(form, "ButtonViewGoToPage_Click", form, EventArgs.Empty);
					Assert.Equal(1, viewer.CurrentPage);
					Ui.Call(form, "ButtonViewGoToPage_Click", form, EventArgs.Empty);
					Assert.Equal(2, viewer.CurrentPage);
					// Zoom moves in steps of 0.1 from 1.0: one step in gives 1.1 and two out give
					// 0.9, compared to three decimal places.
					Ui.Press(form, "ButtonViewZoomIn");
					Assert.Equal(1.1f, viewer.Zoom, 3);
					Ui.Press(form, "ButtonViewZoomOut");
					Ui.Press(form, "ButtonViewZoomOut");
					Assert.Equal(0.9f, viewer.Zoom, 3);
					// The third dialog gets the export path and OK; the file must hold both pages'
					// lines in order, empty lines included, unlike Lines.
					Ui.Press(form, "ButtonFileExport");
					List<string> all = new List<string>(form.reportViewer.Document.Pages[0].Lines);
					all.AddRange(form.reportViewer.Document.Pages[1].Lines);
					Assert.Equal(all, File.ReadAllLines(export));
				}, Ui.Type(""), Ui.Type("7"), delegate(Form form)
				{
					Ui.Get<TextBox>(form, "TextBoxFileName").Text = export;
					Ui.Press(form, "ButtonOK");
				});

				// User list by username, access status by expiry date, inactive passwords by last access.
				ShowReport(main, "&User List", delegate(FormReport form)
				{
					AssertPage(form, 0, "User List", 15, footer);
					Assert.Equal("Title".PadRight(31) + "Username".PadRight(25) + "Password".PadRight(27) + "Owner", Lines(form, 0)[1]);
					Assert.StartsWith("New Password".PadRight(31) + "Administrator", Lines(form, 0)[3]);
					Assert.StartsWith("Beta".PadRight(31) + "amy", Lines(form, 0)[4]);
					Assert.StartsWith("Alpha".PadRight(31) + "zed", Lines(form, 0)[17]);
				});
				ShowReport(main, "&Access Status", delegate(FormReport form)
				{
					// Rows run by expiry date: New Password first, then Beta in 2030 and Alpha in
					// 2031, ahead of the 2032 Gamma rows.
					AssertPage(form, 0, "Access Status", 15, footer);
					Assert.Equal("Title".PadRight(31) + "Type".PadRight(16) + "Expiry Date".PadRight(17) + "Username".PadRight(19) + "Owner", Lines(form, 0)[1]);
					Assert.StartsWith("New Password", Lines(form, 0)[3]);
					// Beta has no Type, so its title's 31 columns and the empty type's 16 make a
					// pad of 47.
					Assert.Equal("Beta".PadRight(47) + new DateTime(2030, 1, 1).ToString("ddd dd-MMM-yyyy").PadRight(17) + "amy".PadRight(19) + "Administrator", Lines(form, 0)[4]);
					Assert.StartsWith("Alpha", Lines(form, 0)[5]);
				});
				ShowReport(main, "&Inactive Passwords", delegate(FormReport form)
				{
					List<string> lines = Lines(form, 0);
					// Only Alpha and Beta are listed, the entries with no access date are left
					// out, and the older access comes first, so Beta precedes Alpha.
					AssertPage(form, 0, "Inactive Passwords", 2, footer);
					Assert.Equal("Title".PadRight(41) + "Last Accessed".PadRight(23) + "Username".PadRight(19) + "Owner", lines[1]);
					Assert.Equal("Beta".PadRight(41) + DateTime.Parse(older).ToString("ddd dd-MMM-yyyy").PadRight(23) + "amy".PadRight(19) + "Administrator", lines[3]);
					Assert.StartsWith("Alpha", lines[4]);
					Assert.Equal("Total entries:".PadRight(41) + "2", lines[5]);
				});
			}
		}

		[Fact]
		public void ReportsOfSeveralPagesShowThePrintTimeOnceInEachFooter()
		{
			Program.Start();
			// The 70 entries, all last accessed in 2020, plus New Password make 71.
			string csv = "\"Title\",\"Username\",\"AccessedDate\"\r\n";
			for (int i = 0; i < 70; i++)
			{
				csv += "\"Entry" + i + "\",\"kim\",\"2020-01-01\"\r\n";
			}
			ProgressBar progress = new ProgressBar();
			progress.Maximum = 50;
			DataStore.ImportCsv(Write("pages.csv", csv), false, progress);
			string footer = "Access Manager".PadRight(55) + "Printed: " + DateTime.Now.ToString("ddd dd-MMM-yyyy");

			using (FormMain main = new FormMain())
			{
				main.Show();
				// The last page of each: all 71 entries, the 70 imported ones not opened since 2020.
				foreach (string report in new[] { "&Password List", "&User List", "&Access Status", "&Inactive Passwords" })
				{
					ShowReport(main, report, delegate(FormReport form)
					{
						int last = form.reportViewer.Document.Pages.Count - 1;
						// A last page index above zero shows that the report ran to more than one
						// page.
						Assert.NotEqual(0, last);
						// Substring(1) drops the menu's ampersand to give the title; Inactive
						// Passwords lists only the 70 imported entries.
						AssertPage(form, last, report.Substring(1), report == "&Inactive Passwords" ? 70 : 71, footer);
					});
				}
			}
		}
	}
}
