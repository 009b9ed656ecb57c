/*
 * Starts the program and runs the main window, which lists the password entries and opens every
 * other screen from its menus. Main loads settings, shows a splash screen, opens and loads the
 * database, then runs this form. The list's rows are filled from DataStore.passwordView in view
 * order, so list item i is view row i. Any handler that changes entries, or the data loaded behind
 * them, refills the list, or selection indexes would point at the wrong rows. Reports get their
 * own DataView over the password table, each with its own sort and filter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TD.SandBar;
using ZALVETIA.Utilities;

namespace ZALVETIA.AccessManager
{
	/// <summary>
	/// The main window: the list of password entries, and the menus that open every other screen.
	/// </summary>
	public class FormMain : Form
	{
		private MenuBar				menuBar;
		private MenuButtonItem		menuFile;
		private MenuButtonItem		menuTools;
		private MenuButtonItem		menuReports;
		private MenuButtonItem		menuHelp;
		private ListView			listPasswords;
		private ColumnHeader		columnTitle;
		private ColumnHeader		columnType;
		private ColumnHeader		columnUsername;
		private ProgressBar			progressImport;

		public FormMain()
		{
			InitializeComponent();
		}

		[STAThread]
		static void Main()
		{
			// A second running copy is told so and stops before any settings or data are touched.
			if (AccessManagerCore.IsAlreadyRunning())
			{
				AccessManagerCore.Messenger.ShowLinkMessage("Access Manager is already running.");
				return;
			}
			AccessManagerCore.LoadSettings();
			FormStartup splash = new FormStartup();
			splash.Show();
			// Lets the splash screen paint before the slow database open blocks the thread.
			Application.DoEvents();
			DataStore.OpenDatabase();
			// When the open fails, Main returns without running the main window.
			if (DataStore.openFailed)
			{
				// The database could not be opened, and the user has been told why.
				return;
			}
			DataStore.LoadAll();
			splash.Close();
			Application.Run(new FormMain());
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.menuBar = new MenuBar();
			this.menuFile = new MenuButtonItem();
			this.menuTools = new MenuButtonItem();
			this.menuReports = new MenuButtonItem();
			this.menuHelp = new MenuButtonItem();
			this.listPasswords = new ListView();
			this.columnTitle = new ColumnHeader();
			this.columnType = new ColumnHeader();
			this.columnUsername = new ColumnHeader();
			this.progressImport = new ProgressBar();
			this.SuspendLayout();
			// 
			// menuBar
			// 
			this.menuBar.Items.AddRange(new ToolbarItemBase[] {
				this.menuFile,
				this.menuTools,
				this.menuReports,
				this.menuHelp});
			this.menuBar.Name = "menuBar";
			// 
			// menuFile
			// 
			this.menuFile.Text = "&File";
			this.menuFile.Items.Add("&New Entry", new EventHandler(this.NewEntry_Activate));
			this.menuFile.Items.Add("&Import...", new EventHandler(this.Import_Activate));
			this.menuFile.Items.Add("&Backup...", new EventHandler(this.Backup_Activate));
			this.menuFile.Items.Add("E&xit", new EventHandler(this.Exit_Activate)).BeginGroup = true;
			// 
			// menuTools
			// 
			this.menuTools.Text = "&Tools";
			this.menuTools.Items.Add("&Users...", new EventHandler(this.Users_Activate));
			this.menuTools.Items.Add("&Types...", new EventHandler(this.Types_Activate));
			this.menuTools.Items.Add("&Master Password...", new EventHandler(this.MasterPassword_Activate));
			this.menuTools.Items.Add("Change &Owner...", new EventHandler(this.ChangeOwner_Activate));
			this.menuTools.Items.Add("&Database Properties...", new EventHandler(this.DatabaseProperties_Activate));
			// 
			// menuReports
			// 
			this.menuReports.Text = "&Reports";
			this.menuReports.Items.Add("&Password List", new EventHandler(this.PasswordList_Activate));
			this.menuReports.Items.Add("&User List", new EventHandler(this.UserList_Activate));
			this.menuReports.Items.Add("&Access Status", new EventHandler(this.AccessStatus_Activate));
			this.menuReports.Items.Add("&Inactive Passwords", new EventHandler(this.InactivePasswords_Activate));
			// 
			// menuHelp
			// 
			this.menuHelp.Text = "&Help";
			this.menuHelp.Items.Add("&Help", new EventHandler(this.Help_Activate));
			this.menuHelp.Items.Add("Check for &Updates", new EventHandler(this.CheckForUpdates_Activate));
			this.menuHelp.Items.Add("&Register...", new EventHandler(this.Register_Activate));
			// 
			// listPasswords
			// 
			this.listPasswords.Columns.AddRange(new ColumnHeader[] {
				this.columnTitle,
				this.columnType,
				this.columnUsername});
			this.listPasswords.Dock = DockStyle.Fill;
			this.listPasswords.FullRowSelect = true;
			this.listPasswords.HideSelection = false;
			this.listPasswords.MultiSelect = false;
			this.listPasswords.Name = "listPasswords";
			this.listPasswords.View = View.Details;
			this.listPasswords.ItemActivate += new EventHandler(this.listPasswords_ItemActivate);
			// 
			// columnTitle
			// 
			this.columnTitle.Text = "Title";
			this.columnTitle.Width = 200;
			// 
			// columnType
			// 
			this.columnType.Text = "Type";
			this.columnType.Width = 120;
			// 
			// columnUsername
			// 
			this.columnUsername.Text = "Username";
			this.columnUsername.Width = 150;
			// 
			// progressImport
			// 
			this.progressImport.Dock = DockStyle.Bottom;
			this.progressImport.Maximum = 50;
			this.progressImport.Name = "progressImport";
			this.progressImport.Visible = false;
			// 
			// FormMain
			// 
			this.ClientSize = new System.Drawing.Size(500, 360);
			this.Controls.Add(this.listPasswords);
			this.Controls.Add(this.progressImport);
			this.Controls.Add(this.menuBar);
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuBar;
			this.Name = "FormMain";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Access Manager";
			this.Closing += new CancelEventHandler(this.FormMain_Closing);
			this.KeyDown += new KeyEventHandler(this.FormMain_KeyDown);
			this.Load += new EventHandler(this.FormMain_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void FormMain_Load(object sender, EventArgs e)
		{
			// Only these three theme names change the renderer; any other name keeps the menu
			// bar's default look.
			switch (AccessManagerCore.ThemeName)
			{
				case "Office 2002":
					menuBar.Renderer = new Office2002Renderer();
					break;
				case "Whidbey":
					menuBar.Renderer = new WhidbeyRenderer();
					break;
				case "Media Player":
					menuBar.Renderer = new MediaPlayerRenderer();
					break;
			}
			listPasswords.Font = AccessManagerCore.dataFont;
			listPasswords.ForeColor = AccessManagerCore.dataForeColor;
			listPasswords.BackColor = AccessManagerCore.dataBackColor;
			ListPasswords();
		}

		private void FormMain_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set, so the form sees every key before the focused control, and each
			// key press counts as activity.
			AccessManagerCore.LastActivity = DateTime.Now;
			if (e.KeyCode == Keys.F1)
			{
				// Marking the key handled keeps F1 from also reaching the focused control.
				e.Handled = true;
				Help_Activate(sender, e);
			}
		}

		private void FormMain_Closing(object sender, CancelEventArgs e)
		{
			// With the setting on, every close first backs up the files; a non-empty result is a
			// message for the user. Settings are saved on each close either way.
			if (AccessManagerCore.SettingsStore.GetValue("Backup", "BackupOnClosing", false))
			{
				string result = AccessManagerCore.BackupFiles();
				if (result != "")
				{
					AccessManagerCore.Messenger.ShowLinkMessage(result);
				}
			}
			AccessManagerCore.SettingsStore.Save();
		}

		/// <summary>
		/// Fills the list from the password view, so list item i is passwordView[i].
		/// </summary>
		private void ListPasswords()
		{
			listPasswords.BeginUpdate();
			listPasswords.Items.Clear();
			for (int i = 0; i < DataStore.passwordView.Count; i++)
			{
				listPasswords.Items.Add(new ListViewItem(new string[] {
					DataStore.passwordView[i]["Title"].ToString(),
					DataStore.passwordView[i]["Type"].ToString(),
					DataStore.passwordView[i]["Username"].ToString()}));
			}
			listPasswords.EndUpdate();
		}

		private void listPasswords_ItemActivate(object sender, EventArgs e)
		{
			if (listPasswords.SelectedIndices.Count == 0)
			{
				return;
			}
			// MultiSelect is off, so the first selected index is the only one, and it indexes
			// passwordView directly.
			int index = listPasswords.SelectedIndices[0];
			// Access statistics are updated when an entry is opened, even if the dialog is then
			// cancelled.
			DataStore.UpdateAccessStats(index);
			FormPassword form = new FormPassword();
			form.CurrentRecord = DataStore.passwordView[index].Row;
			if (form.ShowDialog(this) == DialogResult.OK)
			{
				DataStore.SavePasswords();
			}
			form.Dispose();
			// Refills the list whatever the dialog returned, since the entry may have been
			// changed.
			ListPasswords();
		}

		private void NewEntry_Activate(object sender, EventArgs e)
		{
			DataStore.AddDefaultEntry();
			ListPasswords();
		}

		private void Import_Activate(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "Comma-separated files (*.csv)|*.csv|XML files (*.xml)|*.xml";
			dialog.Title = "Import passwords";
			if (dialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			// Yes lets entries whose title is already in the database be imported again; any other
			// answer skips them.
			bool allowDuplicates = AccessManagerCore.Messenger.ShowMessage("Import entries whose title is already in the database?", this) == DialogResult.Yes;
			progressImport.Value = 0;
			progressImport.Visible = true;
			Cursor.Current = Cursors.WaitCursor;
			int count;
			// The file kind is chosen by extension, ignoring case: ".XML" goes to the XML import,
			// and every other name, whatever the filter, goes to the CSV import.
			if (dialog.FileName.ToLower().EndsWith(".xml"))
			{
				count = DataStore.ImportXml(dialog.FileName, allowDuplicates, progressImport);
			}
			else
			{
				count = DataStore.ImportCsv(dialog.FileName, allowDuplicates, progressImport);
			}
			// Stamps the import with the current-culture weekday, day, month and year, a 24-hour
			// time, then the user name.
			DataStore.SetSystemItem("LastImport", DateTime.Now.ToString("ddd dd-MMM-yyyy HH:mm:ss ") + AccessManagerCore.userName);
			progressImport.Visible = false;
			Cursor.Current = Cursors.Default;
			ListPasswords();
			AccessManagerCore.Messenger.ShowLinkMessage(count + " entries imported.", this);
		}

		private void Backup_Activate(object sender, EventArgs e)
		{
			ShowForm(new FormBackup());
		}

		private void Exit_Activate(object sender, EventArgs e)
		{
			Close();
		}

		private void Users_Activate(object sender, EventArgs e)
		{
			FormUsers form = new FormUsers();
			ShowForm(form);
			// When access changed, all data is reloaded, because the set of entries shown may
			// differ.
			if (form.accessChanged)
			{
				DataStore.LoadAll();
				ListPasswords();
			}
		}

		private void Types_Activate(object sender, EventArgs e)
		{
			ShowForm(new FormTypes());
		}

		private void MasterPassword_Activate(object sender, EventArgs e)
		{
			ShowForm(new FormSetPassword());
		}

		private void ChangeOwner_Activate(object sender, EventArgs e)
		{
			// Changing the owner needs a selected entry; with none, nothing happens.
			if (listPasswords.SelectedIndices.Count == 0)
			{
				return;
			}
			FormOwner form = new FormOwner();
			form.OwnerRow = DataStore.passwordView[listPasswords.SelectedIndices[0]].Row;
			ShowForm(form);
			ListPasswords();
		}

		private void DatabaseProperties_Activate(object sender, EventArgs e)
		{
			ShowForm(new FormDatabase());
		}

		private void PasswordList_Activate(object sender, EventArgs e)
		{
			// The list's sub-report filters the authentication items of every entry.
			DataStore.LoadAuthenticate("0");
			AuthListReport report = new AuthListReport();
			report.DataSource = DataStore.passwordView;
			ShowReport(report);
		}

		private void UserList_Activate(object sender, EventArgs e)
		{
			UserListReport report = new UserListReport();
			// An empty filter with CurrentRows shows every row not deleted, sorted by user name.
			report.DataSource = new DataView(DataStore.passwords, "", "Username", DataViewRowState.CurrentRows);
			ShowReport(report);
		}

		private void AccessStatus_Activate(object sender, EventArgs e)
		{
			AccessStatusReport report = new AccessStatusReport();
			report.DataSource = new DataView(DataStore.passwords, "", "ExpiryDate", DataViewRowState.CurrentRows);
			ShowReport(report);
		}

		private void InactivePasswords_Activate(object sender, EventArgs e)
		{
			// Inactive: not opened for ninety days.
			InactiveAccessReport report = new InactiveAccessReport();
			DataView view = new DataView(DataStore.passwords, "", "AccessedDate", DataViewRowState.CurrentRows);
			// DataView expressions read date literals between # signs in invariant month/day/year
			// form, so the cutoff is written with the invariant culture, not the user's.
			view.RowFilter = "AccessedDate < #" + DateTime.Today.AddDays(-90).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "#";
			report.DataSource = view;
			ShowReport(report);
		}

		private void Help_Activate(object sender, EventArgs e)
		{
			AccessManagerCore.OpenHelp(this, "Page1.html");
		}

		private void CheckForUpdates_Activate(object sender, EventArgs e)
		{
			AccessManagerCore.CheckForUpdates(true, this);
		}

		private void Register_Activate(object sender, EventArgs e)
		{
			ShowForm(new FormRegister());
		}

		private void ShowForm(Form form)
		{
			// Shown modally, then disposed, so each call must pass a new form.
			form.ShowDialog(this);
			form.Dispose();
		}

		private void ShowReport(DataDynamics.ActiveReports.ActiveReport report)
		{
			FormReport form = new FormReport();
			form.Icon = this.Icon;
			form.themeName = AccessManagerCore.ThemeName;
			form.exportFileName = AccessManagerCore.Messenger.ReportFileName;
			form.report = report;
			ShowForm(form);
		}
	}
}
