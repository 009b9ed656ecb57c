/*
 * Edits one password record in a modal dialog. Load copies every column of CurrentRecord, which
 * the caller must set before showing the form, into the controls and applies the theme, fonts,
 * colours and saved window position. Save validates the input, writes it back and ends the dialog
 * with OK, while Escape ends it with Cancel. Preview writes the same fields, saves the store and
 * shows a one-row report. The linked document can be browsed for, opened, or encrypted and
 * decrypted in place, with a trailing ".enc" on its path marking the encrypted state.
 */
using System;
using System.IO;
using System.Collections;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TD.SandBar;
using TD.Eyefinder;

namespace ZALVETIA.AccessManager
{
	public partial class FormPassword : Form
	{
		/// <summary>
		/// The row being edited. Load reads every column from it without a null check, and Save,
		/// Preview and the encryption toggle change it in place.
		/// </summary>
		internal DataRow			CurrentRecord;
		/// <summary>
		/// Set true when the title is typed in or left, or when Save finds the Type changed.
		/// Nothing in this form sets it back to false after the constructor.
		/// </summary>
		internal bool				IsModified;
		internal ComboBox			UsernameCombo;

		#region UI Controls

		private Label				lblTitle;
		private TextBox				txtPassword;
		private Label				lblUsername;
		private TextBox				txtPassphrase;
		private Label				lblDocument;
		private Label				lblPassword;
		internal ComboBox			TypeCombo;
		private TextBox				txtTitle;
		private Label				lblNotes;
		private RichTextBox			txtNotes;
		private Label				lblExpires;
		private Label				lblPassphrase;
		private TextBox				txtExpires;
		private Button				btnCalendar;
		private Label				lblType;
		private TextBox				txtDocument;
		private Button				btnOpenFileDialog;
		private Label				lblSharing;
		private ComboBox			cbxSharing;
		private Button				btnCancel;
		private Button				btnOK;
		private ImageList			imageList24x24;
		private HeaderControl		Header;
		private Label				lblDescription;
		private CheckBox			chkHighlight;
		private ButtonItem			bitemAccessDocumentNow;
		private ButtonItem			bitemCut;
		private ButtonItem			bitemCopy;
		private DropDownMenuItem	menuMain;
		private MenuButtonItem		MenuItemFile;
		private MenuButtonItem		MenuItemEdit;
		private MenuButtonItem		MenuItemTools;
		private MenuButtonItem		MenuItemView;
		private ButtonItem			bitemPreview;
		private TD.SandBar.ToolBar	toolbarMain;
		private ButtonItem			bitemSave;
		private ImageList			imageList16x16;
		private ContextMenuBarItem	menuTextBox;
		private MenuButtonItem		bitemCut2;
		private MenuButtonItem		bitemCopy2;
		private MenuButtonItem		bitemSelectAll;
		private MenuButtonItem		bitemUndo;
		private MenuButtonItem		bitemPreviousLinks;
		private MenuButtonItem		bitemGeneratePassword;
		private DropDownMenuItem	popupLinks;
		private PictureBox			picOpenDocument;
		private ToolTip				toolTip;
		private Button				btnBrowse;
		private MenuBar				mnubarMain;
		private MenuButtonItem		bitemEncryptDocument;
		private PictureBox			picCopyPassword;
		private PictureBox			picCopyUsername;
		private PictureBox			picCopyDocument;
		private PictureBox			picEncryptDocument;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Supplies the message boxes, date checks and conversion, file encryption and deletion,
		/// and report file name that the handlers below use.
		/// </summary>
		private ZALVETIA.Utilities.AppMessenger messenger;

		#endregion

		public FormPassword()
		{
			IsModified = false;
			messenger = new ZALVETIA.Utilities.AppMessenger("Access Manager");
			InitializeComponent();
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		#region Events

		private void cbxType_Enter(object sender, EventArgs e)
		{
			// Place the caret at the end of the text.
			TypeCombo.Select(TypeCombo.Text.Length, 0);
		}


		/// <summary>
		/// Runs on every close, whether the record was saved or cancelled, so the window geometry
		/// is kept either way. Left is stored only when it lies strictly between zero and the
		/// working-area width. A zero or off-screen Left therefore keeps the previously stored
		/// value, which matters because Load treats a stored 0 as "not placed".
		/// </summary>
		private void FormPassword_Closing(object sender, CancelEventArgs e)
		{
			// Save the form's position if the form is on screen.
			if (Left > 0)
				if (Left < SystemInformation.WorkingArea.Width)
					AccessManagerCore.SettingsStore.SetValue("Position", "Left", this.Left);

			// Top, width and height are stored unconditionally, even when Left was skipped.
			AccessManagerCore.SettingsStore.SetValue("Position", "Top", this.Top);
			AccessManagerCore.SettingsStore.SetValue("Position", "Width", this.Width);
			AccessManagerCore.SettingsStore.SetValue("Position", "Height", this.Height);
		}


		/// <summary>
		/// Alt+F4 saves the record, and so does Enter anywhere except the notes box, where Enter
		/// must still insert a line break. Escape cancels and F1 opens help. Every key press also
		/// refreshes LastActivity before any shortcut is handled.
		/// </summary>
		private void FormPassword_KeyDown(object sender, KeyEventArgs e)
		{
			AccessManagerCore.LastActivity = DateTime.Now;

			// Handle keyboard shortcuts.
			if ((e.Alt && e.KeyCode == Keys.F4) || (e.KeyCode == Keys.Enter && ActiveControl.Name != "txtNotes"))
			{
				e.Handled = true;
				Save(sender, e);
			}

			switch (e.KeyCode)
			{
				case Keys.Escape:
					e.Handled = true;
					Close(sender, e);
					break;
				case Keys.F1:
					e.Handled = true;
					Help(sender, e);
					break;
			}
		}


		private void FormPassword_Load(object sender, EventArgs e)
		{
			// Only these three theme names replace the toolbar renderer; any other name keeps the
			// renderer set in the designer.
			switch (AccessManagerCore.ThemeName)
			{
				case "Office 2002":
					toolbarMain.Renderer					= new Office2002Renderer();
					break;

				case "Whidbey":
					toolbarMain.Renderer					= new WhidbeyRenderer();
					break;

				case "Media Player":
					toolbarMain.Renderer					= new ZALVETIA.Utilities.MediaPlayerRenderer();
					break;
			}

			Header.SetActiveRenderer(AccessManagerCore.GetConfiguredRenderer());

			#region Set Form State

			// On a first run the defaults are Left 0 and Top 240, and width and height fall back
			// to the designer size.
			Left				= AccessManagerCore.SettingsStore.GetValue("Position", "Left", 0);
			Top					= AccessManagerCore.SettingsStore.GetValue("Position", "Top", 240);
			Width				= AccessManagerCore.SettingsStore.GetValue("Position", "Width", Width);
			Height				= AccessManagerCore.SettingsStore.GetValue("Position", "Height", Height);

			// A Left of 0, which is also the stored default, is taken to mean no usable position
			// was saved, so the form is centred on its owner instead.
			if (Left == 0)
			{
				CenterToParent();
			}
			txtNotes.DetectUrls				= AccessManagerCore.SettingsStore.GetValue("Options", "DetectURLs", true);

			#endregion

			#region Theming & Tooltips

			// Tooltips are set only when the option is on, and the three copy pictures share one
			// resource text.
			if (AccessManagerCore.SettingsStore.GetValue("Options", "ShowTooltips", true))
			{
				toolTip.SetToolTip(picCopyPassword, AccessManagerCore.LookupResource("2240"));
				toolTip.SetToolTip(picCopyUsername, AccessManagerCore.LookupResource("2240"));
				toolTip.SetToolTip(picCopyDocument, AccessManagerCore.LookupResource("2240"));
				this.toolTip.SetToolTip(picOpenDocument, AccessManagerCore.LookupResource("1060"));
			}

			txtTitle.ForeColor				= AccessManagerCore.dataForeColor;
			UsernameCombo.ForeColor			= AccessManagerCore.dataForeColor;
			txtPassword.ForeColor			= AccessManagerCore.dataForeColor;
			txtPassphrase.ForeColor			= AccessManagerCore.dataForeColor;
			txtDocument.ForeColor			= AccessManagerCore.dataForeColor;
			txtExpires.ForeColor			= AccessManagerCore.dataForeColor;
			TypeCombo.ForeColor				= AccessManagerCore.dataForeColor;
			cbxSharing.ForeColor			= AccessManagerCore.dataForeColor;
			txtNotes.ForeColor				= AccessManagerCore.dataForeColor;

			txtTitle.BackColor				= AccessManagerCore.dataBackColor;
			UsernameCombo.BackColor			= AccessManagerCore.dataBackColor;
			txtPassword.BackColor			= AccessManagerCore.dataBackColor;
			txtPassphrase.BackColor			= AccessManagerCore.dataBackColor;
			txtDocument.BackColor			= AccessManagerCore.dataBackColor;
			txtExpires.BackColor			= AccessManagerCore.dataBackColor;
			TypeCombo.BackColor				= AccessManagerCore.dataBackColor;
			cbxSharing.BackColor			= AccessManagerCore.dataBackColor;
			txtNotes.BackColor				= AccessManagerCore.dataBackColor;

			#endregion

			#region Load Form Data

			txtTitle.Font						= AccessManagerCore.dataFont;
			UsernameCombo.Font					= AccessManagerCore.dataFont;
			txtPassword.Font					= AccessManagerCore.dataFont;
			txtPassphrase.Font					= AccessManagerCore.dataFont;
			txtDocument.Font					= AccessManagerCore.dataFont;
			txtExpires.Font						= AccessManagerCore.dataFont;
			TypeCombo.Font						= AccessManagerCore.dataFont;
			cbxSharing.Font						= AccessManagerCore.dataFont;
			txtNotes.Font						= AccessManagerCore.dataFont;

			// Populate type combobox with saved types.
			DataView			v				= new DataView(DataStore.lookup, "TableName='Passwords' AND FieldName='Type'", "FieldValue", DataViewRowState.CurrentRows);

			// The view keeps only the lookup rows holding saved Password types, sorted by value,
			// so the combo lists them in order. The record's own type is assigned as text
			// afterwards and need not be one of the listed items.
			for (int i = 0; i < v.Count; i++)
			{
				TypeCombo.Items.Add(v[i]["FieldValue"]);
			}

			// Each column is read with ToString, so a DBNull field shows as an empty box.
			// ExpiryDate is formatted with the application date format and left empty when it is
			// null.
			txtTitle.Text						= CurrentRecord["Title"].ToString();
			UsernameCombo.Text					= CurrentRecord["Username"].ToString();
			txtPassword.Text					= CurrentRecord["Password"].ToString();
			txtPassphrase.Text					= CurrentRecord["Passphrase"].ToString();
			txtDocument.Text					= CurrentRecord["Document"].ToString();
			txtExpires.Text						= (CurrentRecord["ExpiryDate"] != DBNull.Value) ? ((DateTime)CurrentRecord["ExpiryDate"]).ToString(AccessManagerCore.dateFormat) : "";
			TypeCombo.Text						= CurrentRecord["Type"].ToString();

			cbxSharing.Items.Add(AccessManagerCore.LookupResource("3200"));
			cbxSharing.Items.Add(AccessManagerCore.LookupResource("3210"));
			// Shared is cast straight to bool, so that column must never be null. The combo holds
			// the two resource texts in a fixed order, and Save reverses this mapping by comparing
			// against the same text.
			cbxSharing.Text						= ((bool)CurrentRecord["Shared"]) ? AccessManagerCore.LookupResource("3210") : AccessManagerCore.LookupResource("3200");
			txtNotes.Text						= CurrentRecord["Notes"].ToString();
			// When NotesHighlight is true, checking the box fires chkHighlight_CheckedChanged,
			// which replaces the data back colour set above with the highlight colour.
			chkHighlight.Checked				= (bool)CurrentRecord["NotesHighlight"];

			// Evaluation users return here. Sharing keeps its designer state, no authentication
			// records are loaded, and the open and encrypt pictures keep their designer
			// visibility.
			if (AccessManagerCore.isEvaluationUser)
			{
				// Not in the free edition.

				// First remove the unused menu items.
				bitemCopy.Visible				= false;
				bitemEncryptDocument.Visible	= false;

				// Hide the picture buttons.
				picCopyPassword.Visible			= false;
				picCopyUsername.Visible			= false;
				picCopyDocument.Visible			= false;
				return;
			}

			// Professional version.

			cbxSharing.Enabled					= (CurrentRecord["Owner"].ToString() == AccessManagerCore.userName);

			// Load the password's authentication records.
			DataStore.LoadAuthenticate(CurrentRecord["PasswordID"].ToString());
			// LoadAuthenticate fills the shared DataStore.authenticate table for this PasswordID.
			// The open-document picture is shown only when that table holds at least one row.
			picOpenDocument.Visible				= DataStore.authenticate.Rows.Count > 0;
			// The encrypt picture marks a path ending in .enc, the suffix that the encryption
			// toggle adds and removes.
			picEncryptDocument.Visible			= txtDocument.Text.EndsWith(".enc");

			#endregion
		}


		/// <summary>
		/// Shows the authentication dialog modally for this record's PasswordID. Afterwards it
		/// re-checks DataStore.authenticate, which the dialog may have changed, to refresh the
		/// open-document picture. The form is disposed explicitly because ShowDialog does not
		/// dispose it on close.
		/// </summary>
		private void btnAuthentication_Click(object sender, EventArgs e)
		{
			// Open the authentication form for this password.
			AccessManagerForm			frmDocuments	= new AccessManagerForm();

			frmDocuments.Text					= frmDocuments.Text + " - " + txtTitle.Text;
			frmDocuments.PasswordId				= CurrentRecord["PasswordID"].ToString();
			frmDocuments.ShowDialog(this);
			picOpenDocument.Visible				= DataStore.authenticate.Rows.Count > 0;

			frmDocuments.Dispose();

			AccessManagerCore.ShowEvaluationDelay();
		}


		private void Close(object sender, EventArgs e)
		{
			// End the edit form without saving. Mono leaves the owner disabled when a modal form
			// is only hidden, so the dialog is ended through its result.
			this.DialogResult					= DialogResult.Cancel;
		}


		private void Help(object sender, EventArgs e)
		{
			AccessManagerCore.OpenHelp(this, "Page6.html");
		}


		/// <summary>
		/// Both checks run before anything is written, so a rejected save leaves CurrentRecord
		/// untouched and puts focus on the offending box. An empty expiry box passes and is stored
		/// as null through ConvertToDateOrNull.
		/// </summary>
		private void Save(object sender, EventArgs e)
		{
			// Save changes to the database.
			if (txtExpires.Text != "" && !messenger.IsDate(txtExpires.Text))
			{
				// Invalid date.
				messenger.ShowLinkMessage(AccessManagerCore.LookupResource("3010"));
				txtExpires.Focus();
				return;
			}

			if (txtTitle.Text == "")
			{
				// Blank describing field.
				messenger.ShowLinkMessage(AccessManagerCore.LookupResource("3020"));
				txtTitle.Focus();
				return;
			}

			Cursor.Current						= Cursors.WaitCursor;

			// Switch controls with focus so that changes are saved in case last control.
			this.SelectNextControl(this.ActiveControl, true, true, true, true);

			// Moving focus first lets the last edited control commit its value. Type is compared
			// before it is overwritten so that a type change sets IsModified; other fields set the
			// flag only through the title handlers.
			if (CurrentRecord["Type"].ToString() != TypeCombo.Text)
			{
				IsModified						= true;
			}

			CurrentRecord["Title"]				= txtTitle.Text;
			CurrentRecord["Username"]			= UsernameCombo.Text;
			CurrentRecord["Password"]			= txtPassword.Text;
			CurrentRecord["Passphrase"]			= txtPassphrase.Text;
			CurrentRecord["Document"]			= txtDocument.Text;
			CurrentRecord["ExpiryDate"]			= messenger.ConvertToDateOrNull(txtExpires.Text);
			CurrentRecord["Type"]				= TypeCombo.Text;
			CurrentRecord["Notes"]				= txtNotes.Text;
			CurrentRecord["NotesHighlight"]		= chkHighlight.Checked;
			CurrentRecord["Shared"]				= (cbxSharing.Text == AccessManagerCore.LookupResource("3210"));
			CurrentRecord["ModifiedDate"]		= DateTime.Now;
			CurrentRecord["ModifiedBy"]			= AccessManagerCore.userName;
			// ModifiedCount must hold a non-null int, and each save adds one, so 4 becomes 5.
			CurrentRecord["ModifiedCount"]		= (int)CurrentRecord["ModifiedCount"] + 1;
			CurrentRecord["AccessedDate"]		= DateTime.Now;
			CurrentRecord["AccessedBy"]			= AccessManagerCore.userName;
			// EndEdit commits the row within its DataTable. Unlike Preview and the encryption
			// toggle, this method does not call DataStore.SavePasswords.
			CurrentRecord.EndEdit();

			// The caller of ShowDialog sees OK; base.Close is then called to end the dialog.
			this.DialogResult					= DialogResult.OK;

			Cursor.Current						= Cursors.Default;

			base.Close();
		}

		#endregion


		#region Events - Toolbar

		private void bitemMenu_Click(object sender, EventArgs e)
		{
			menuMain.Show();
		}


		/// <summary>
		/// Writes the same fields and audit columns as Save and also saves the store at once, but
		/// leaves the form open. A preview therefore counts as a modification and raises
		/// ModifiedCount even when nothing changed. It skips the date and title checks that Save
		/// makes.
		/// </summary>
		private void bitemPreview_Click(object sender, EventArgs e)
		{
			Cursor.Current						= Cursors.WaitCursor;

			// Validate controls to ensure data is transferred to DataSource.
			this.SelectNextControl(this.ActiveControl, true, true, true, true);
			// Moving focus forward and then back makes the current control validate and commit its
			// value while returning focus to that control.
			this.SelectNextControl(this.ActiveControl, false, true, true, true);

			CurrentRecord["Title"]				= txtTitle.Text;
			CurrentRecord["Username"]			= UsernameCombo.Text;
			CurrentRecord["Password"]			= txtPassword.Text;
			CurrentRecord["Passphrase"]			= txtPassphrase.Text;
			CurrentRecord["Document"]			= txtDocument.Text;

			CurrentRecord["ExpiryDate"]			= messenger.ConvertToDateOrNull(txtExpires.Text);
			CurrentRecord["Type"]				= TypeCombo.Text;
			CurrentRecord["Notes"]				= txtNotes.Text;
			CurrentRecord["NotesHighlight"]		= chkHighlight.Checked;
			CurrentRecord["Shared"]				= (cbxSharing.Text == AccessManagerCore.LookupResource("3210"));

			CurrentRecord["ModifiedDate"]		= DateTime.Now;
			CurrentRecord["ModifiedBy"]			= AccessManagerCore.userName;
			CurrentRecord["ModifiedCount"]		= (int)CurrentRecord["ModifiedCount"] + 1;

			// Update the last accessed date.
			CurrentRecord["AccessedDate"]		= DateTime.Now;
			CurrentRecord["AccessedBy"]			= AccessManagerCore.userName;
			CurrentRecord.EndEdit();
			DataStore.SavePasswords();

			AuthSummaryReport				report	= new AuthSummaryReport();

			// The edition and version suffix is attached in ReportStart, so it is added to the
			// title when the report runs rather than now.
			if (AccessManagerCore.isEvaluationUser)
			{
				// Free version.
				report.ReportStart			+= delegate { report.titleLabel.Text = string.Concat(report.titleLabel.Text, " Free Edition version ", AccessManagerCore.baseVersion); };
			}
			else
			{
				// Professional version.
				report.ReportStart			+= delegate { report.titleLabel.Text = string.Concat(report.titleLabel.Text, " Professional Edition version ", AccessManagerCore.baseVersion, " licensed to ", AccessManagerCore.ownerName); };
			}

			// The report's data source is a one-element array holding only this record.
			DataRow[]						rows	= new DataRow[1];

			rows[0]							= CurrentRecord;

			report.DataSource				= rows;
			report.Run();

			ZALVETIA.Utilities.FormReport			rpt		= new ZALVETIA.Utilities.FormReport();

			// Hide the close button.
			rpt.closeButton.Visible			= false;
			rpt.Icon						= this.Icon;
			rpt.themeName					= AccessManagerCore.ThemeName;
			rpt.exportFileName				= messenger.ReportFileName;
			rpt.report						= report;

			AccessManagerCore.LastActivity = System.DateTime.Now;
			rpt.ShowDialog(this);
			rpt.Dispose();

			Cursor.Current					= Cursors.Default;
		}


		/// <summary>
		/// Replaces the clipboard contents with an empty string and reports any failure instead of
		/// throwing it.
		/// </summary>
		private void bitemClearClipboard_Click(object sender, EventArgs e)
		{
			try
			{
				Clipboard.SetDataObject("");
			}
			catch (Exception ex)
			{
				messenger.ShowError(ex);
			}
		}


		/// <summary>
		/// Copies only the notes selection, and the true flag keeps the data after the application
		/// exits. ExternalException, which the clipboard raises when it cannot be opened, gets its
		/// own message.
		/// </summary>
		private void bitemCopy_Click(object sender, EventArgs e)
		{
			try
			{
				Clipboard.SetDataObject(txtNotes.SelectedText, true);
			}
			catch (ExternalException)
			{
				messenger.ShowLinkMessage(AccessManagerCore.LookupResource("3030"));
			}
			catch (Exception ex)
			{
				messenger.ShowError(ex);
			}
		}


		private void bitemCut2_Click(object sender, EventArgs e)
		{
			txtNotes.Cut();
		}


		private void bitemPaste_Click(object sender, EventArgs e)
		{
			txtNotes.Paste();
		}


		private void bitemSelectAll_Click(object sender, EventArgs e)
		{
			txtNotes.Select(0, txtNotes.TextLength);
		}


		private void bitemUndo_Click(object sender, EventArgs e)
		{
			txtNotes.Undo();
		}


		/// <summary>
		/// Runs as the notes context menu opens. The link submenu is rebuilt from the current
		/// notes, and Cut and Copy are enabled only when the selection is non-empty.
		/// </summary>
		private void bitemPopup_EditNotes(object sender, MenuPopupEventArgs e)
		{
			Populate_PopupLinks();
			this.bitemCut2.Enabled				= (txtNotes.SelectionLength > 0);
			this.bitemCopy2.Enabled				= (txtNotes.SelectionLength > 0);
		}


		private void bitemNoteLink_Click(object sender, EventArgs e)
		{
			AccessManagerCore.OpenLinkFromMenu(sender);
		}


		private void HelpContentsItem_Click(object sender, EventArgs e)
		{
		}


		/// <summary>
		/// Puts a folder path, not a file, into the document box; cancelling the dialog leaves the
		/// box unchanged.
		/// </summary>
		private void bitemDocumentDefaultFolder_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog			objDialog	= new FolderBrowserDialog();

			objDialog.Description				= AccessManagerCore.LookupResource("3040");

			if (objDialog.ShowDialog() == DialogResult.OK)
			{
				txtDocument.Text				= objDialog.SelectedPath;
			}
		}


		private void bitemTools_Options_Click(object sender, EventArgs e)
		{
			messenger.CenterFormOverOwner(this, Owner);
		}


		/// <summary>
		/// Resizes the form to a fixed 412 by 375 pixels, with layout suspended so the controls are
		/// rearranged once.
		/// </summary>
		private void bitemCompact_Click(object sender, EventArgs e)
		{
			this.SuspendLayout();
			this.Width							= 412;
			this.Height							= 375;
			this.ResumeLayout(true);
		}


		private void menuView_Click(object sender, EventArgs e)
		{
			FormOptions						frmOptions	= new FormOptions();

			foreach (TabPage tabpage in frmOptions.tabOptions.TabPages)
			{
				if (tabpage.Name != "tabPagePasswordGeneration")
				{
					frmOptions.tabOptions.TabPages.Remove(tabpage);
				}
			}

			frmOptions.ShowDialog();

			frmOptions.Dispose();
		}


		/// <summary>
		/// The dialog starts in the user's personal folder and lists all files. Replacing a
		/// different, non-empty path asks first, and No cancels the change. If the current path is
		/// encrypted, the user may choose to decrypt that old file through the encryption toggle
		/// before its path is replaced.
		/// </summary>
		private void btnOpenFileDialog_Click(object sender, EventArgs e)
		{
			OpenFileDialog			dlgOpenFile		= new OpenFileDialog();

			dlgOpenFile.RestoreDirectory			= true;
			dlgOpenFile.Title						= AccessManagerCore.LookupResource("3090");
			dlgOpenFile.Filter						= "All Files (*.*)|*.*";
			dlgOpenFile.InitialDirectory			= Environment.GetFolderPath(Environment.SpecialFolder.Personal);

			if (dlgOpenFile.ShowDialog() == DialogResult.OK)
			{
				if (txtDocument.Text != dlgOpenFile.FileName && this.txtDocument.Text != "")
				{
					// Ask the user what to do.
					if (messenger.ShowMessage(AccessManagerCore.LookupResource("3100")) == DialogResult.No)
					{
						return;
					}
				}

				if (txtDocument.Text.EndsWith(".enc"))
				{
					// Verify the original encrypted file intentionally being replaced.
					string		question		= AccessManagerCore.LookupResource("3110");

					if (messenger.ShowMessage(question) == DialogResult.Yes)
					{
						picEncryptDocument_Click(sender, e);
					}
				}

				txtDocument.Text					= dlgOpenFile.FileName;
			}

			// Also runs when the dialog is cancelled, so the encrypt picture always matches the
			// path in the box.
			picEncryptDocument.Visible				= txtDocument.Text.EndsWith(".enc");
			txtDocument.Focus();
		}


		/// <summary>
		/// Opens the calendar without blocking, bound to txtExpires. When the current text is a
		/// date it is preselected, using Convert.ToDateTime, which parses with the current culture.
		/// </summary>
		private void btnCalendar_Click(object sender, EventArgs e)
		{
			ZALVETIA.Utilities.FormCalendar	frm				= new ZALVETIA.Utilities.FormCalendar();

			frm.DateTextBox				= this.txtExpires;

			frm.DateFormat		= AccessManagerCore.dateFormat;

			if (messenger.IsDate(this.txtExpires.Text))
			{
				// Select the date of the existing expiry date.
				frm.MonthView.SelectionStart	= System.Convert.ToDateTime(txtExpires.Text);
			}

			// Set calendar location to under the txtExpires control in screen coordinates.
			frm.Location	= this.PointToScreen(new Point(txtExpires.Left, txtExpires.Top + txtExpires.Height));

			frm.Show();
		}


		/// <summary>
		/// An encrypted document is first decrypted in place after a confirmation. The decrypted
		/// path that the toggle leaves in txtDocument is then what gets opened. An empty path, a
		/// missing encrypted file or a No answer stops here.
		/// </summary>
		private void btnAccess_Click(object sender, EventArgs e)
		{
			// Open the linked document, decrypting it first if it is encrypted.
			this.txtDocument.Focus();

			string				docPath				= this.txtDocument.Text;

			if (docPath == "")
			{
				messenger.ShowLinkMessage(AccessManagerCore.LookupResource("3120"));
				return;
			}

			if (this.txtDocument.Text.EndsWith(".enc"))
			{
				if (!File.Exists(this.txtDocument.Text))
				{
					messenger.ShowLinkMessage(string.Concat(AccessManagerCore.LookupResource("3060"), AccessManagerCore.doubleLineBreak, this.txtDocument.Text));
					return;
				}

				// Confirm decryption of the encrypted file.
				string							question	= AccessManagerCore.LookupResource("3130");

				if (messenger.ShowMessage(question) == DialogResult.No)
				{
					return;
				}

				picEncryptDocument_Click(sender, e);
			}

			Cursor.Current									= Cursors.WaitCursor;

			try
			{
				// Process.Start opens the path with its associated application. A Win32Exception,
				// for example when no application is registered or the file is missing, gets a
				// message naming the path.
				System.Diagnostics.Process.Start(this.txtDocument.Text);

				if (AccessManagerCore.SettingsStore.GetValue("Options", "RestoreAfterDocumentOpen", false))
				{
					this.Activate();
				}
			}
			catch (Win32Exception)
			{
				messenger.ShowLinkMessage(string.Concat(AccessManagerCore.LookupResource("3140"), AccessManagerCore.doubleLineBreak, this.txtDocument.Text));
			}
			catch (Exception ex)
			{
				messenger.ShowError(ex);
			}

			Cursor.Current						= Cursors.Default;
		}


		/// <summary>
		/// The passphrase uses the same generator as the password button below.
		/// </summary>
		private void btnGeneratePhrase_Click(object sender, EventArgs e)
		{
			txtPassphrase.Text					= AccessManagerCore.GeneratePassword();
		}


		private void btnGenerate_Click(object sender, EventArgs e)
		{
			txtPassword.Text					= AccessManagerCore.GeneratePassword();
		}


		private void bitemLinks_Click(object sender, EventArgs e)
		{
			popupLinks.Show();
		}


		private void menuPopupLinks_Popup(object sender, MenuPopupEventArgs e)
		{
			Populate_PopupLinks();
		}


		/// <summary>
		/// Picks one of two menu texts depending on whether the path currently ends in .enc,
		/// matching the direction the toggle will take.
		/// </summary>
		private void menuFile_Popup(object sender, MenuPopupEventArgs e)
		{
			bitemEncryptDocument.Text		= txtDocument.Text.EndsWith(".enc") ? AccessManagerCore.LookupResource("3150") : AccessManagerCore.LookupResource("3160");
		}


		/// <summary>
		/// Leaving the title marks the form modified even when nothing was edited.
		/// </summary>
		private void txtTitle_Leave(object sender, EventArgs e)
		{
			IsModified							= true;
		}


		private void txtTitle_KeyPress(object sender, KeyPressEventArgs e)
		{
			IsModified							= true;
		}


		/// <summary>
		/// Rebuilds the username list on every hover from the distinct Username values of the whole
		/// passwords table.
		/// </summary>
		private void cbxUsername_MouseEnter(object sender, EventArgs e)
		{
			ArrayList			items			= AccessManagerCore.GetDistinctValues(DataStore.passwordView.Table, "Username");

			UsernameCombo.Items.Clear();

			for (int i = 0; i < items.Count; i++)
			{
				this.UsernameCombo.Items.Add(items[i]);
			}
		}


		/// <summary>
		/// White is used whenever highlighting is off, not the configured data back colour, so
		/// unchecking replaces the colour that Load applied.
		/// </summary>
		private void chkHighlight_CheckedChanged(object sender, EventArgs e)
		{
			this.txtNotes.BackColor				= chkHighlight.Checked ? AccessManagerCore.notesHighlightColor : System.Drawing.Color.White;
		}


		/// <summary>
		/// Shows the link menu near the click point, 10 pixels to the left, positioned relative to
		/// the header control.
		/// </summary>
		private void lblDescription_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.popupLinks.Show(this.Header, new Point(e.X - 10, e.Y));
		}


		private void picOpenDocument_MouseDown(object sender, MouseEventArgs e)
		{
			picOpenDocument.BackColor			= Color.CornflowerBlue;
		}


		private void picOpenDocument_MouseLeave(object sender, EventArgs e)
		{
			picOpenDocument.BackColor			= AccessManagerCore.headingColor;
		}


		private void picOpenDocument_MouseEnter(object sender, EventArgs e)
		{
			picOpenDocument.BackColor			= AccessManagerCore.defaultBackColor;
		}


		/// <summary>
		/// Press, hover and leave each set a colour for feedback. The action runs only when the
		/// button is released with the pointer still inside the picture, so dragging off cancels
		/// it.
		/// </summary>
		private void picOpenDocument_MouseUp(object sender, MouseEventArgs e)
		{
			picOpenDocument.BackColor									= AccessManagerCore.headingColor;

			if (messenger.IsMouseInside(picOpenDocument, e) == true)
			{
				btnAuthentication_Click(sender, e);
			}
		}


		private void picKeyboardPassphrase_Click(object sender, EventArgs e)
		{
			// Show the on-screen keyboard for the passphrase.
			AccessManagerCore.ShowKeyboard(this, this.txtPassphrase, AccessManagerCore.LookupResource("3170"));
		}


		private void picKeyboardPassword_Click(object sender, EventArgs e)
		{
			// Show the on-screen keyboard for the password.
			AccessManagerCore.ShowKeyboard(this, this.txtPassword, AccessManagerCore.LookupResource("3180"));
		}


		private void picKeyboardUsername_Click(object sender, EventArgs e)
		{
			// Show the on-screen keyboard for the username.
			AccessManagerCore.ShowKeyboard(this, this.UsernameCombo, AccessManagerCore.LookupResource("3190"));
		}


		/// <summary>
		/// The tooltip is set again on each hover so that it shows the current, possibly long,
		/// path.
		/// </summary>
		private void txtDocument_MouseEnter(object sender, EventArgs e)
		{
			// Show the full path in a tooltip.
			this.toolTip.SetToolTip(this.txtDocument, this.txtDocument.Text);
		}


		/// <summary>
		/// Empty link text is ignored; any other link is started with its associated application in
		/// the same way as the document.
		/// </summary>
		private void txtNotes_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			if (e.LinkText == "")
			{
				return;
			}

			Cursor.Current						= Cursors.WaitCursor;

			try
			{
				System.Diagnostics.Process.Start(e.LinkText);

				if (AccessManagerCore.SettingsStore.GetValue("Options", "RestoreAfterDocumentOpen", false))
				{
					this.Activate();
				}
			}
			catch (Win32Exception)
			{
				// When starting fails, mailto links get a different message from other links.
				if (e.LinkText.StartsWith("mailto:"))
				{
					messenger.ShowLinkMessage(AccessManagerCore.LookupResource("0570"));
				}
				else
				{
					messenger.ShowLinkMessage(AccessManagerCore.LookupResource("0400"));
				}
			}
			catch (Exception ex)
			{
				messenger.ShowError(ex);
			}

			Cursor.Current						= Cursors.Default;
		}


		private void txtNotes_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				menuTextBox.Show(txtNotes, new Point(e.X, e.Y));
			}
		}


		/// <summary>
		/// The direction is chosen purely from the .enc suffix. A path such as report.pdf is
		/// encrypted to report.pdf.enc, and report.pdf.enc is decrypted back to report.pdf by
		/// cutting the last four characters. Both directions use the store's cipher key and
		/// initialisation vector.
		/// </summary>
		private void picEncryptDocument_Click(object sender, EventArgs e)
		{
			// Encrypt the linked document, or decrypt it if it is already encrypted.
			if (txtDocument.Text == "")
			{
				messenger.ShowLinkMessage(AccessManagerCore.LookupResource("3050"));
				return;
			}

			if (!File.Exists(txtDocument.Text))
			{
				messenger.ShowLinkMessage(string.Concat(AccessManagerCore.LookupResource("3060"), AccessManagerCore.doubleLineBreak, txtDocument.Text));
				return;
			}

			Cursor.Current						= Cursors.WaitCursor;

			string			sourcePath			= txtDocument.Text;
			string			newPath				= "";

			if (txtDocument.Text.EndsWith(".enc"))
			{
				// Trim .enc from the filename.
				newPath							= sourcePath.Substring(0, sourcePath.Length - 4);

				if (messenger.DecryptFile(sourcePath, newPath, DataStore.cipherKey, DataStore.initVector))
				{
					// The source is deleted only after the new file was written successfully. The
					// new path then goes into both the box and the record, and the store is saved
					// immediately.
					messenger.DeleteFile(sourcePath);
					this.txtDocument.Text				= newPath;
					this.CurrentRecord["Document"]		= newPath;
					DataStore.SavePasswords();
					this.picEncryptDocument.Visible		= false;
				}
				else
				{
					string		strCannot			= string.Concat(AccessManagerCore.LookupResource("3080"), AccessManagerCore.doubleLineBreak, sourcePath);
					messenger.ShowLinkMessage(strCannot);
					// On failure the partial output file is removed, and the original path stays
					// in the box and the record.
					messenger.DeleteFile(newPath);
				}
			}
			else
			{
				newPath								= string.Concat(sourcePath, ".enc");

				if (messenger.EncryptFile(sourcePath, newPath, DataStore.cipherKey, DataStore.initVector))
				{
					messenger.DeleteFile(sourcePath);
					this.txtDocument.Text				= newPath;
					this.CurrentRecord["Document"]		= newPath;
					DataStore.SavePasswords();
					this.picEncryptDocument.Visible		= true;
				}
				else
				{
					string		strCannot			= string.Concat(AccessManagerCore.LookupResource("3070"), AccessManagerCore.doubleLineBreak, sourcePath);
					messenger.ShowLinkMessage(strCannot);
					messenger.DeleteFile(newPath);
				}
			}

			Cursor.Current						= Cursors.Default;
		}

		#endregion

		/// <summary>
		/// Rebuilds both link menus from the links found in the notes, wiring every item to
		/// bitemNoteLink_Click, which opens the clicked item's link. When no link is found, the
		/// submenu is disabled and the popup gets one disabled placeholder; index 0 is that
		/// placeholder because the list was cleared above.
		/// </summary>
		private void Populate_PopupLinks()
		{
			// Clear all previously added links.
			bitemPreviousLinks.Items.Clear();
			this.popupLinks.Items.Clear();

			ArrayList			arrLinks;
			int					i;
			EventHandler		eventHandlerPreviousLinks;

			eventHandlerPreviousLinks			= new System.EventHandler(this.bitemNoteLink_Click);

			arrLinks							= AccessManagerCore.ExtractLinks(txtNotes.Text);

			// Add valid links to drop-down list.
			for (i = 0; i < arrLinks.Count; i++)
			{
				// Add these link objects to both menus.
				bitemPreviousLinks.Items.Add(arrLinks[i].ToString(), eventHandlerPreviousLinks);
				popupLinks.Items.Add(arrLinks[i].ToString(), eventHandlerPreviousLinks);
			}

			// Add a placeholder if the user has not added any meaningful links.
			bitemPreviousLinks.Enabled			= (this.bitemPreviousLinks.Items.Count > 0);

			if (this.bitemPreviousLinks.Enabled == false)
			{
				this.popupLinks.Items.Add(AccessManagerCore.LookupResource("0580"));
				popupLinks.Items[0].Enabled		= false;
			}
		}
	}
}
