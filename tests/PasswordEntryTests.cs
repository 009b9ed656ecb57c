/*
 * Drives the password entry dialog and its tools through the program's own forms, and most tests
 * first rebuild the database with Program.Start. FromMainWindow selects the first listed entry and
 * activates it. The steps then run inside that modal entry dialog through Ui.Later, while
 * Ui.Answer queues answers for the dialogs the steps open in turn. Results are checked on the
 * controls, on DataStore rows, or after DataStore.LoadAll rereads what was saved. Generation
 * settings, the date format, the evaluation flag and temporary files are put back in finally
 * blocks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TD.SandBar;
using Xunit;
using ZALVETIA.AccessManager;
using ZALVETIA.Utilities;

namespace AccessManager.Tests
{
	public class PasswordEntryTests
	{
		[Fact]
		public void NewEntryIsOpenedEditedAndSavedFromTheMainWindow()
		{
			// Program.Start rebuilds the database from the schema, so the list starts with the
			// single default entry and the added one takes PasswordID 2.
			Program.Start();
			DateTime expiry = new DateTime(2030, 5, 17);
			using (FormMain main = new FormMain())
			{
				main.Show();
				// The first File menu item adds an entry, which is why the list holds two rows
				// afterwards.
				Ui.Get<MenuButtonItem>(main, "menuFile").Items[0].PerformClick();
				ListView list = Ui.Get<ListView>(main, "listPasswords");
				Assert.Equal(2, list.Items.Count);
				DataRow row = DataStore.passwords.Select("PasswordID = 2")[0];
				// Backdating the stamps and naming another user lets the final asserts prove that
				// saving through the dialog writes today's dates and the current user,
				// Administrator.
				row["AccessedDate"] = row["ModifiedDate"] = new DateTime(2000, 1, 1);
				row["AccessedBy"] = row["ModifiedBy"] = "someone";
				DataStore.SavePasswords();
				// Selects only the list item whose view row is the backdated row; this relies on
				// the list showing rows in passwordView order.
				for (int i = 0; i < list.Items.Count; i++)
				{
					list.Items[i].Selected = DataStore.passwordView[i].Row == row;
				}
				// Queued before activation, this fills every field of the modal entry dialog that
				// ItemActivate opens and presses OK.
				Ui.Answer(delegate(Form form)
				{
					Ui.Get<TextBox>(form, "txtTitle").Text = "Bank";
					Ui.Get<ComboBox>(form, "UsernameCombo").Text = "alice";
					Ui.Get<TextBox>(form, "txtPassword").Text = "s3cret";
					Ui.Get<TextBox>(form, "txtPassphrase").Text = "open sesame";
					Ui.Get<TextBox>(form, "txtDocument").Text = "/tmp/bank.txt";
					// The expiry is typed in the program's own date format so that it parses back
					// to the same DateTime.
					Ui.Get<TextBox>(form, "txtExpires").Text = expiry.ToString(AccessManagerCore.dateFormat);
					Ui.Get<ComboBox>(form, "TypeCombo").Text = "Web Site";
					Ui.Get<ComboBox>(form, "cbxSharing").Text = "Shared";
					Ui.Get<RichTextBox>(form, "txtNotes").Text = "branch";
					Ui.Get<CheckBox>(form, "chkHighlight").Checked = true;
					Ui.Press(form, "btnOK");
				});
				Ui.Call(main, "listPasswords_ItemActivate", null, EventArgs.Empty);
				Assert.Equal("Bank", list.Items[0].Text);
				// Item 0 now shows Bank, so selecting it reopens the edited entry.
				list.Items[0].Selected = true;
				Ui.Answer(delegate(Form form) { Ui.Press(form, "btnCancel"); });
				Ui.Call(main, "listPasswords_ItemActivate", null, EventArgs.Empty);
				// The in-memory row counts three accesses, but the reloaded copy below has 2, so
				// the cancelled opening is counted without being saved.
				Assert.Equal(3, row["AccessedCount"]);
			}
			// Rereading the tables replaces the DataRow objects, so the saved entry is looked up
			// again instead of reusing row.
			DataStore.LoadAll();
			DataRow saved = DataStore.passwords.Select("PasswordID = 2")[0];
			// The Shared combo text and the highlight check box both come back as true, and the
			// expiry equals the DateTime that was typed.
			Assert.Equal(new object[] { "Bank", "alice", "s3cret", "open sesame", "/tmp/bank.txt", expiry, "Web Site", true, "branch", true },
				new object[] { saved["Title"], saved["Username"], saved["Password"], saved["Passphrase"], saved["Document"], saved["ExpiryDate"], saved["Type"], saved["Shared"], saved["Notes"], saved["NotesHighlight"] });
			Assert.Equal(new object[] { 2, 2, "Administrator", "Administrator" }, new object[] { saved["AccessedCount"], saved["ModifiedCount"], saved["AccessedBy"], saved["ModifiedBy"] });
			// Strictly later than midnight today, which the 2000 backdating could not pass.
			Assert.True((DateTime)saved["AccessedDate"] > DateTime.Today && (DateTime)saved["ModifiedDate"] > DateTime.Today);
		}

		[Fact]
		public void SaveRefusesABadExpiryDateAndAnEmptyTitle()
		{
			Program.Start();
			using (FormPassword form = new FormPassword())
			{
				// The dialog edits the first row in view order, the default entry, and is shown
				// modeless so the test keeps control between presses.
				form.CurrentRecord = DataStore.passwordView[0].Row;
				form.Show();
				// With no answers queued, each notice is closed with OK and its text is collected
				// in Ui.Messages.
				Ui.Answer();
				// A month of 31 cannot parse whichever order day and month take, so this OK is
				// refused.
				Ui.Get<TextBox>(form, "txtExpires").Text = "31/31/2030";
				Ui.Press(form, "btnOK");
				Ui.Get<TextBox>(form, "txtExpires").Text = "";
				Ui.Get<TextBox>(form, "txtTitle").Text = "";
				Ui.Press(form, "btnOK");
				// Each refused press shows one message, two in all, and the record keeps its title
				// and ModifiedCount 1, so nothing was written.
				Assert.Equal(new[] { AccessManagerCore.LookupResource("3010"), AccessManagerCore.LookupResource("3020") }, Ui.Messages);
				Assert.Equal(new object[] { "New Password", 1 }, new object[] { form.CurrentRecord["Title"], form.CurrentRecord["ModifiedCount"] });
				Ui.Get<TextBox>(form, "txtTitle").Text = "Dated";
				Ui.Get<TextBox>(form, "txtExpires").Text = "2030-05-17";
				// With a title and a readable date, the third press saves the date and hides the
				// form.
				Ui.Press(form, "btnOK");
				Assert.Equal(new DateTime(2030, 5, 17), form.CurrentRecord["ExpiryDate"]);
				Assert.False(form.Visible);
			}
		}

		[Fact]
		public void GenerateFollowsThePasswordGenerationOptions()
		{
			Program.Start();
			// Options with no values only reads the five generation settings, which the finally
			// block writes back.
			object[] options = Options();
			try
			{
				FromMainWindow(delegate(Form form)
				{
					// Queued inside the entry dialog's steps, this answer fills the generation
					// options dialog that the View menu's third item opens.
					Ui.Answer(delegate(Form dialog)
					{
						// With mixed case and digits off and # as the only symbol, every one of
						// the twelve generated characters must be a lowercase letter or #.
						Ui.Get<CheckBox>(dialog, "chkMixedCase").Checked = false;
						Ui.Get<CheckBox>(dialog, "chkNumeric").Checked = false;
						Ui.Get<CheckBox>(dialog, "chkSymbol").Checked = true;
						Ui.Get<TextBox>(dialog, "txtSymbols").Text = "#";
						Ui.Get<NumericUpDown>(dialog, "numLength").Value = 12;
						Ui.Press(dialog, "btnOK");
					});
					Ui.Get<MenuButtonItem>(form, "MenuItemView").Items[2].PerformClick();
					Ui.Press(form, "bitemGeneratePassword");
					// The toolbar button and this Tools item each fill one field, and the values
					// must differ, so they come from separate draws.
					Ui.Get<MenuButtonItem>(form, "MenuItemTools").Items[1].PerformClick();
					Assert.Matches("^[a-z#]{12}$", Ui.Get<TextBox>(form, "txtPassword").Text);
					Assert.Matches("^[a-z#]{12}$", Ui.Get<TextBox>(form, "txtPassphrase").Text);
					Assert.NotEqual(Ui.Get<TextBox>(form, "txtPassword").Text, Ui.Get<TextBox>(form, "txtPassphrase").Text);
				});
			}
			finally
			{
				Options(options);
			}
		}

		[Fact]
		public void GeneratePasswordKeepsToItsCharacterClassesAndLength()
		{
			object[] options = Options();
			try
			{
				// Arguments follow the key order in Options: mixed case, digits, symbols, the
				// symbol set, length. With 300 characters and symbols off, only letters and digits
				// may appear, and each of the three classes must be present.
				Options(true, true, false, "#", 300);
				string password = AccessManagerCore.GeneratePassword();
				Assert.Matches("^[a-zA-Z0-9]{300}$", password);
				Assert.Matches("[a-z]", password);
				Assert.Matches("[A-Z]", password);
				Assert.Matches("[0-9]", password);
				// With every option off and length 1, the single character is a lowercase letter,
				// the class that stays on.
				Options(false, false, false, "#", 1);
				Assert.Matches("^[a-z]$", AccessManagerCore.GeneratePassword());
			}
			finally
			{
				Options(options);
			}
		}

		[Fact]
		public void CalendarWritesThePickedDateInTheDateFormat()
		{
			Program.Start();
			string format = AccessManagerCore.dateFormat;
			// A fixed format makes the expected text below independent of the configured one; the
			// finally block puts the configured one back.
			AccessManagerCore.dateFormat = "yyyy-MM-dd";
			try
			{
				FromMainWindow(delegate(Form form)
				{
					TextBox expires = Ui.Get<TextBox>(form, "txtExpires");
					expires.Text = "2031-02-03";
					// Press returns with the calendar still open, so it is taken as the most
					// recently opened form.
					Ui.Press(form, "btnCalendar");
					FormCalendar calendar = (FormCalendar)Application.OpenForms[Application.OpenForms.Count - 1];
					// The calendar starts on the date already typed, parsed with the format set
					// above.
					Assert.Equal(new DateTime(2031, 2, 3), calendar.MonthView.SelectionStart);
					calendar.MonthView.SelectionStart = new DateTime(2032, 7, 9);
					Ui.Call(calendar, "monthCalendar_DateSelected", calendar.MonthView, new DateRangeEventArgs(calendar.MonthView.SelectionStart, calendar.MonthView.SelectionEnd));
					Assert.Equal("2032-07-09", expires.Text);
					Assert.True(calendar.IsDisposed);
					Ui.Press(form, "btnOK");
				});
			}
			finally
			{
				AccessManagerCore.dateFormat = format;
			}
			// Read after OK saved the dialog; the row holds a DateTime, so the restored format
			// does not matter.
			Assert.Equal(new DateTime(2032, 7, 9), DataStore.passwordView[0]["ExpiryDate"]);
		}

		[Fact]
		public void KeyboardTypesIntoEachFieldThatOpensIt()
		{
			Program.Start();
			// Slots: the keyboard's caption, its masked display with the count, the copied text,
			// the display and clipboard after Clear, and the three fields at the end.
			string[] seen = new string[5];
			FromMainWindow(delegate(Form form)
			{
				ItemCollection tools = Ui.Get<MenuButtonItem>(form, "MenuItemTools").Items;
				Ui.Answer(delegate(Form keyboard)
				{
					Ui.Get<CheckBox>(keyboard, "checkbox_show").Checked = false;
					// Shift applies to the next key only, giving & from 7 and then a lowercase a.
					// Caps Lock brackets the uppercase B, and Backspace removes the D, leaving
					// five characters: &aBc and a space.
					foreach (string key in new[] { "buttonShift", "buttonDigit7", "buttonA", "buttonCapsLock", "buttonB", "buttonCapsLock", "buttonC", "buttonSpace", "buttonD", "buttonBackspace" })
					{
						Ui.Press(keyboard, key);
					}
					seen[0] = keyboard.Text;
					seen[1] = Ui.Get<Label>(keyboard, "label_display").Text + Ui.Get<Label>(keyboard, "label_count").Text;
					Ui.Press(keyboard, "buttonCopy");
					seen[2] = Clipboard.GetText();
					Ui.Get<CheckBox>(keyboard, "checkbox_show").Checked = true;
					Ui.Press(keyboard, "buttonOk");
				});
				// The fourth Tools item opens the keyboard for the password field, as its caption
				// in seen[0] shows.
				tools[3].PerformClick();
				Ui.Answer(delegate(Form keyboard)
				{
					Ui.Press(keyboard, "buttonA");
					// Clear empties the display and the clipboard too, since seen[3] keeps no
					// trace of the text copied before.
					Ui.Press(keyboard, "buttonClear");
					seen[3] = Ui.Get<Label>(keyboard, "label_display").Text + Ui.Get<Label>(keyboard, "label_count").Text + Clipboard.GetText();
					// Only B follows Clear, so the field this keyboard serves, the username, gets
					// b.
					Ui.Press(keyboard, "buttonB");
					Ui.Press(keyboard, "buttonOk");
				});
				tools[2].PerformClick();
				Ui.Answer(delegate(Form keyboard)
				{
					Ui.Press(keyboard, "buttonE");
					// Cancel discards the E, leaving the passphrase empty in seen[4].
					Ui.Press(keyboard, "buttonCancel");
				});
				tools[4].PerformClick();
				seen[4] = Ui.Get<TextBox>(form, "txtPassword").Text + "|" + Ui.Get<ComboBox>(form, "UsernameCombo").Text + "|" + Ui.Get<TextBox>(form, "txtPassphrase").Text;
			});
			Assert.Equal(new[] { "Keyboard - Password", "•••••5 characters", "&aBc ", "0 characters", "&aBc |b|" }, seen);
		}

		[Fact]
		public void NotesListTheirLinksAndEditThroughTheMenus()
		{
			Program.Start();
			FromMainWindow(delegate(Form form)
			{
				RichTextBox notes = Ui.Get<RichTextBox>(form, "txtNotes");
				// Two links on separate lines: a web address and a bare e-mail address.
				notes.Text = "Bank http://bank.example\nmail bob@example.org";
				Ui.Get<TD.SandBar.ToolBar>(form, "toolbarMain").Items[5].PerformClick();
				DropDownMenuItem links = Ui.Get<DropDownMenuItem>(form, "popupLinks");
				links.DropDown.Refresh();
				Assert.True(links.DropDown.Visible);
				Assert.Equal(new[] { "http://bank.example", "bob@example.org" }, new[] { links.Items[0].Text, links.Items[1].Text });
				// Clicking the web link raises one notice, closed with OK.
				Ui.Answer();
				links.Items[0].PerformClick();
				Assert.Equal(new[] { AccessManagerCore.LookupResource("0400") }, Ui.Messages);

				// The Edit items are used by index, and the assert after each step shows its
				// effect: 1 copies, 2 pastes, 4 undoes the paste, 0 cuts, 3 selects all, and 5
				// leaves the clipboard empty.
				ItemCollection edit = Ui.Get<MenuButtonItem>(form, "MenuItemEdit").Items;
				notes.Select(0, 4);
				edit[1].PerformClick();
				Assert.Equal("Bank", Clipboard.GetText());
				notes.Select(notes.TextLength, 0);
				edit[2].PerformClick();
				Assert.EndsWith("orgBank", notes.Text);
				edit[4].PerformClick();
				Assert.EndsWith("example.org", notes.Text);
				notes.Select(0, 4);
				edit[0].PerformClick();
				Assert.StartsWith(" http", notes.Text);
				edit[3].PerformClick();
				Assert.Equal(notes.Text, notes.SelectedText);
				edit[5].PerformClick();
				Assert.Equal("", Clipboard.GetText());
				Ui.Get<CheckBox>(form, "chkHighlight").Checked = true;
				Assert.Equal(AccessManagerCore.notesHighlightColor, notes.BackColor);
			});
		}

		[Fact]
		public void ExtractLinksKnowsEachKindOfLink()
		{
			ArrayList links = AccessManagerCore.ExtractLinks("see http://a.example https://s.example ftp://f.example\nmailto:x@y.example, bob@example.org www.example.com example.com plain");
			Assert.Equal(new object[] { "http://a.example", "https://s.example", "ftp://f.example", "mailto:x@y.example", "bob@example.org", "www.example.com" }, links.ToArray());
		}

		[Fact]
		public void LinkedDocumentIsBrowsedOpenedEncryptedAndDecrypted()
		{
			Program.Start();
			// A unique temp name keeps this file and its .enc partner apart from other runs; the
			// finally block deletes both, whichever one exists.
			string path = Path.Combine(Path.GetTempPath(), "am-document-" + Guid.NewGuid().ToString("N") + ".txt");
			File.WriteAllText(path, "account details");
			// The document actions run with isEvaluationUser false, and the finally block restores
			// true, the value Program.Start sets.
			AccessManagerCore.isEvaluationUser = false;
			try
			{
				FromMainWindow(delegate(Form form)
				{
					TextBox document = Ui.Get<TextBox>(form, "txtDocument");
					// The browse button's file dialog is answered by typing the path and pressing
					// Open.
					Ui.Answer(Ui.OpenFile(path));
					Ui.Press(form, "btnOpenFileDialog");
					Assert.Equal(path, document.Text);
					Ui.Answer();
					Ui.Press(form, "bitemAccessDocumentNow");
					Assert.Equal(new[] { AccessManagerCore.LookupResource("3140") + AccessManagerCore.doubleLineBreak + path }, Ui.Messages);
					// Encrypting replaces the file with path.enc, scrambles its contents and
					// stores the new name on the entry's row.
					Ui.Press(form, "bitemEncryptDocument");
					Assert.Equal(path + ".enc", document.Text);
					Assert.False(File.Exists(path));
					Assert.NotEqual("account details", File.ReadAllText(path + ".enc"));
					Assert.Equal(path + ".enc", DataStore.passwordView[0]["Document"]);
					// The same button on an .enc document decrypts it back to the original name
					// and text.
					Ui.Press(form, "bitemEncryptDocument");
					Assert.Equal(path, document.Text);
					Assert.False(File.Exists(path + ".enc"));
					Assert.Equal("account details", File.ReadAllText(path));
				});
			}
			finally
			{
				AccessManagerCore.isEvaluationUser = true;
				File.Delete(path);
				File.Delete(path + ".enc");
			}
		}

		[Fact]
		public void AuthenticationItemsAreAddedEditedCopiedAndDeleted()
		{
			Program.Start();
			AccessManagerCore.isEvaluationUser = false;
			try
			{
				FromMainWindow(delegate(Form form)
				{
					// The steps run from the items dialog's own loop. Each Answer inside them
					// replaces the timer and leaves the items dialog alone, because it was already
					// showing.
					Ui.Answer(Ui.Later(delegate(Form items)
					{
						// Each add asks two FormInput questions in turn, challenge then response.
						Ui.Answer(Ui.Type("Mother's name?"), Ui.Type("Smith"));
						Ui.Press(items, "addButton");
						Ui.Answer(Ui.Type("First pet?"), Ui.Type("Rex"));
						Ui.Press(items, "addButton");
						// Edit asks both questions again for the selected item, changing Rex to
						// Fido, and copy then puts its response on the clipboard.
						Ui.Answer(Ui.Type("First pet?"), Ui.Type("Fido"));
						Ui.Press(items, "editButton");
						Ui.Press(items, "copyButton");
						Assert.Equal("Fido", Clipboard.GetText());
						Ui.Get<ListView>(items, "listView").Items[0].Selected = true;
						// Deleting asks a question, answered Yes; the Smith item goes and one item
						// remains.
						Ui.Answer(Ui.Reply(DialogResult.Yes));
						Ui.Press(items, "deleteButton");
						Assert.Equal(1, Ui.Get<ListView>(items, "listView").Items.Count);
					}));
					Ui.Get<MenuButtonItem>(form, "MenuItemTools").Items[5].PerformClick();
				});
			}
			finally
			{
				AccessManagerCore.isEvaluationUser = true;
			}
			// Reloaded from the database, one row remains, tied to the first entry's PasswordID
			// and holding the edited values.
			DataStore.LoadAuthenticate("0");
			DataRow row = DataStore.authenticate.Rows[0];
			Assert.Equal(new object[] { 1, DataStore.passwordView[0]["PasswordID"], "First pet?", "Fido" }, new object[] { DataStore.authenticate.Rows.Count, row["PasswordID"], row["Challenge"], row["Response"] });
		}

		[Fact]
		public void PreviewShowsTheEntryWithPagesZoomPrintAndExport()
		{
			Program.Start();
			string path = Path.Combine(Path.GetTempPath(), "am-preview-" + Guid.NewGuid().ToString("N") + ".txt");
			// The steps run inside the report dialog, so what they see is collected here and
			// asserted after it closes.
			List<int> pages = new List<int>();
			float zoom = 0;
			string print = null;
			// A letter sheet at 72 dpi: its pixels are points, the unit Mono's print graphics places text in.
			Bitmap sheet = new Bitmap(612, 792);
			sheet.SetResolution(72, 72);
			FromMainWindow(delegate(Form form)
			{
				// 6000 characters of notes spill the entry onto a second page.
				Ui.Get<RichTextBox>(form, "txtNotes").Text = new string('x', 6000);
				Ui.Answer(Ui.Later(delegate(Form report)
				{
					DataDynamics.ActiveReports.Viewer.ReportViewer viewer = ((FormReport)report).reportViewer.ReportViewer;
					Assert.StartsWith(AccessManagerCore.LookupResource("5410") + " Free Edition version ", ((FormReport)report).reportViewer.Document.Pages[0].Lines[0]);
					pages.Add(((FormReport)report).reportViewer.Document.Pages.Count);
					// The second page's footer: its caption, the date and the time once.
					IList<string> second = ((FormReport)report).reportViewer.Document.Pages[1].Lines;
					Assert.Matches("Printed: " + DateTime.Now.ToString("ddd dd-MMM-yyyy") + " \\S+$", second[second.Count - 1]);
					using (Graphics graphics = Graphics.FromImage(sheet))
					{
						graphics.Clear(Color.White);
						// PrintPage is not public, so it is reached by reflection to draw the
						// second page onto the letter sheet.
						typeof(DataDynamics.ActiveReports.Document.Document).GetMethod("PrintPage", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { graphics, ((FormReport)report).reportViewer.Document.Pages[1], new Rectangle(100, 100, 650, 900) });
					}
					foreach (string button in new[] { "ButtonViewNextPage", "ButtonViewPreviousPage", "ButtonViewLastPage", "ButtonViewFirstPage" })
					{
						Ui.Press(report, button);
						pages.Add(viewer.CurrentPage);
					}
					Ui.Press(report, "ButtonViewZoomIn");
					zoom = viewer.Zoom;
					// Go to page is answered 2, then with empty input, which ends on page 1.
					Ui.Answer(Ui.Type("2"));
					Ui.Call(report, "ButtonViewGoToPage_Click", null, EventArgs.Empty);
					pages.Add(viewer.CurrentPage);
					Ui.Answer(Ui.Type(""));
					Ui.Call(report, "ButtonViewGoToPage_Click", null, EventArgs.Empty);
					pages.Add(viewer.CurrentPage);
					// The print dialog is only recorded and cancelled.
					Ui.Answer(delegate(Form dialog)
					{
						print = dialog.Text;
						dialog.DialogResult = DialogResult.Cancel;
					});
					Ui.Press(report, "ButtonFilePrint");
					Ui.Answer(delegate(Form export)
					{
						Ui.Get<TextBox>(export, "TextBoxFileName").Text = path;
						Ui.Press(export, "ButtonOK");
					});
					Ui.Press(report, "ButtonFileExport");
				}));
				Ui.Press(form, "bitemPreview");
			});
			// The loop finds the bounding box of every non-white pixel. The first such pixel
			// starts the box because a union with the empty rectangle at 0,0 would stretch it to
			// the corner.
			Rectangle ink = Rectangle.Empty;
			for (int x = 0; x < sheet.Width; x++)
			{
				for (int y = 0; y < sheet.Height; y++)
				{
					if (sheet.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
					{
						ink = ink.IsEmpty ? new Rectangle(x, y, 1, 1) : Rectangle.Union(ink, new Rectangle(x, y, 1, 1));
					}
				}
			}
			// One-inch margins on a 612 by 792 point sheet leave 468 by 648. 648 over 66 lines is
			// about 9.82 points a line, so the last line starts near 72 + 65 × 9.82 ≈ 710.
			try
			{
				// Printed inside the margins of an inch, the footer on the last of the page's 66 lines.
				Assert.True(new Rectangle(72, 72, 468, 648).Contains(ink) && ink.Bottom > 710, ink.ToString());
				// First the page count, then the pages after Next, Previous, Last, First, Go to 2
				// and Go to with empty input.
				Assert.Equal(new[] { 2, 2, 1, 2, 1, 2, 1 }, pages);
				// One Zoom In step brings the zoom to 1.1, compared to three decimal places.
				Assert.Equal(1.1f, zoom, 3);
				Assert.Equal("Print", print);
				// The export keeps at least 81 of the x's in one unbroken run.
				Assert.Contains(new string('x', 81), File.ReadAllText(path));
			}
			finally
			{
				File.Delete(path);
			}
		}

		/// <summary>
		/// Opens the first entry from the main window, as a double-click does, and runs the steps on
		/// its FormPassword.
		/// </summary>
		private static void FromMainWindow(Action<Form> steps)
		{
			using (FormMain main = new FormMain())
			{
				main.Show();
				Ui.Get<ListView>(main, "listPasswords").Items[0].Selected = true;
				// The entry dialog that ItemActivate opens is modal, so the steps are queued first
				// and run from its loop. If they leave it open it is cancelled, and their failures
				// are rethrown from the Call below.
				Ui.Answer(Ui.Later(steps));
				Ui.Call(main, "listPasswords_ItemActivate", null, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Returns the five generation settings as they were, using the defaults passed to GetValue
		/// for unset keys. It then writes only as many values as were given, in key order, so
		/// Options() reads without writing and Options(saved) restores all five.
		/// </summary>
		private static object[] Options(params object[] values)
		{
			string[] keys = { "PasswordMixedCase", "PasswordNumeric", "PasswordSymbol", "PasswordSymbols", "PasswordLength" };
			object[] current = { AccessManagerCore.SettingsStore.GetValue("Options", keys[0], true), AccessManagerCore.SettingsStore.GetValue("Options", keys[1], true), AccessManagerCore.SettingsStore.GetValue("Options", keys[2], false), AccessManagerCore.SettingsStore.GetValue("Options", keys[3], "[];'#,./"), AccessManagerCore.SettingsStore.GetValue("Options", keys[4], 10) };
			for (int i = 0; i < values.Length; i++)
			{
				AccessManagerCore.SettingsStore.SetValue("Options", keys[i], values[i]);
			}
			return current;
		}
	}
}
