/*
 * Shows a read-only dialog of facts about the password database: the file name, folder and size,
 * stored version and timestamps, and the user and password counts. On load it reads the path and
 * connection string from DataStore, looks up named rows in DataStore.systemItems, and runs count
 * queries through a VistaDB DataAccess. Pressing Close, Escape, Enter or Alt+F4 closes the form.
 * Each key press also refreshes AccessManagerCore.LastActivity.
 */
#region using

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Drawing2D;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Security.Principal;
using ZALVETIA.Utilities;

#endregion

namespace ZALVETIA.AccessManager
{
	public class FormDatabase : System.Windows.Forms.Form
	{
		#region Designer generated code
		private TD.SandBar.ToolBar tbCommand;
		private TD.SandBar.ButtonItem btnClose;
		private System.Windows.Forms.Label lblLocationLabel;
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.Label lblNameLabel;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblSizeLabel;
		private System.Windows.Forms.Label lblSize;
		private System.Windows.Forms.Label lblKB;
		private System.Windows.Forms.Label lblVersionLabel;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblCurrentUserLabel;
		private System.Windows.Forms.Label lblCurrentUser;
		private System.Windows.Forms.Label lblPrivatePasswordsLabel;
		private System.Windows.Forms.Label lblPrivatePasswords;
		private System.Windows.Forms.Label lblSharedPasswordsLabel;
		private System.Windows.Forms.Label lblSharedPasswords;
		private System.Windows.Forms.Label lblTotalPasswordsLabel;
		private System.Windows.Forms.Label lblTotalPasswords;
		private System.Windows.Forms.Label lblTotalUsers;
		private System.Windows.Forms.Label lblTotalUsersLabel;
		private System.Windows.Forms.Label lblLastFailedLogonLabel;
		private System.Windows.Forms.Label lblLastFailedLogon;
		private System.Windows.Forms.Label lblLastImportLabel;
		private System.Windows.Forms.Label lblLastImport;
		private System.Windows.Forms.Label lblLastExportLabel;
		private System.Windows.Forms.Label lblLastExport;
		/// <summary>
		/// Holds designer components so Dispose can release them with the form.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormDatabase()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tbCommand = new TD.SandBar.ToolBar();
			this.btnClose = new TD.SandBar.ButtonItem();
			this.lblLocationLabel = new System.Windows.Forms.Label();
			this.lblLocation = new System.Windows.Forms.Label();
			this.lblNameLabel = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblSizeLabel = new System.Windows.Forms.Label();
			this.lblSize = new System.Windows.Forms.Label();
			this.lblKB = new System.Windows.Forms.Label();
			this.lblVersionLabel = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblCurrentUserLabel = new System.Windows.Forms.Label();
			this.lblCurrentUser = new System.Windows.Forms.Label();
			this.lblPrivatePasswordsLabel = new System.Windows.Forms.Label();
			this.lblPrivatePasswords = new System.Windows.Forms.Label();
			this.lblSharedPasswordsLabel = new System.Windows.Forms.Label();
			this.lblSharedPasswords = new System.Windows.Forms.Label();
			this.lblTotalPasswordsLabel = new System.Windows.Forms.Label();
			this.lblTotalPasswords = new System.Windows.Forms.Label();
			this.lblTotalUsers = new System.Windows.Forms.Label();
			this.lblTotalUsersLabel = new System.Windows.Forms.Label();
			this.lblLastFailedLogonLabel = new System.Windows.Forms.Label();
			this.lblLastFailedLogon = new System.Windows.Forms.Label();
			this.lblLastImportLabel = new System.Windows.Forms.Label();
			this.lblLastImport = new System.Windows.Forms.Label();
			this.lblLastExportLabel = new System.Windows.Forms.Label();
			this.lblLastExport = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// tbCommand
			// 
			this.tbCommand.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tbCommand.Guid = new System.Guid("bc8b576f-caab-44be-9619-238161c80212");
			this.tbCommand.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
																			   this.btnClose});
			this.tbCommand.Location = new System.Drawing.Point(0, 302);
			this.tbCommand.Name = "tbCommand";
			this.tbCommand.Size = new System.Drawing.Size(383, 22);
			this.tbCommand.TabIndex = 19;
			this.tbCommand.Text = "";
			// 
			// btnClose
			// 
			this.btnClose.Text = "&Close";
			this.btnClose.Activate += new System.EventHandler(this.btnClose_Click);
			// 
			// lblLocationLabel
			// 
			this.lblLocationLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblLocationLabel.Location = new System.Drawing.Point(7, 36);
			this.lblLocationLabel.Name = "lblLocationLabel";
			this.lblLocationLabel.Size = new System.Drawing.Size(100, 20);
			this.lblLocationLabel.TabIndex = 2;
			this.lblLocationLabel.Text = "Database Location";
			this.lblLocationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLocation
			// 
			this.lblLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblLocation.BackColor = System.Drawing.SystemColors.Window;
			this.lblLocation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLocation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblLocation.Location = new System.Drawing.Point(114, 36);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(262, 54);
			this.lblLocation.TabIndex = 3;
			// 
			// lblNameLabel
			// 
			this.lblNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblNameLabel.Location = new System.Drawing.Point(7, 7);
			this.lblNameLabel.Name = "lblNameLabel";
			this.lblNameLabel.Size = new System.Drawing.Size(100, 20);
			this.lblNameLabel.TabIndex = 0;
			this.lblNameLabel.Text = "Database Name";
			this.lblNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblName
			// 
			this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblName.BackColor = System.Drawing.SystemColors.Window;
			this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblName.Location = new System.Drawing.Point(114, 7);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(262, 20);
			this.lblName.TabIndex = 1;
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSizeLabel
			// 
			this.lblSizeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSizeLabel.Location = new System.Drawing.Point(7, 186);
			this.lblSizeLabel.Name = "lblSizeLabel";
			this.lblSizeLabel.Size = new System.Drawing.Size(100, 20);
			this.lblSizeLabel.TabIndex = 4;
			this.lblSizeLabel.Text = "Database Size";
			this.lblSizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSize
			// 
			this.lblSize.BackColor = System.Drawing.SystemColors.Window;
			this.lblSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSize.Location = new System.Drawing.Point(114, 186);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new System.Drawing.Size(42, 20);
			this.lblSize.TabIndex = 5;
			this.lblSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblKB
			// 
			this.lblKB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblKB.Location = new System.Drawing.Point(161, 186);
			this.lblKB.Name = "lblKB";
			this.lblKB.Size = new System.Drawing.Size(21, 20);
			this.lblKB.TabIndex = 6;
			this.lblKB.Text = "KB";
			this.lblKB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVersionLabel
			// 
			this.lblVersionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblVersionLabel.Location = new System.Drawing.Point(7, 215);
			this.lblVersionLabel.Name = "lblVersionLabel";
			this.lblVersionLabel.Size = new System.Drawing.Size(100, 20);
			this.lblVersionLabel.TabIndex = 7;
			this.lblVersionLabel.Text = "Database Version";
			this.lblVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVersion
			// 
			this.lblVersion.BackColor = System.Drawing.SystemColors.Window;
			this.lblVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblVersion.Location = new System.Drawing.Point(114, 215);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(42, 20);
			this.lblVersion.TabIndex = 8;
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCurrentUserLabel
			// 
			this.lblCurrentUserLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblCurrentUserLabel.Location = new System.Drawing.Point(7, 273);
			this.lblCurrentUserLabel.Name = "lblCurrentUserLabel";
			this.lblCurrentUserLabel.Size = new System.Drawing.Size(100, 20);
			this.lblCurrentUserLabel.TabIndex = 11;
			this.lblCurrentUserLabel.Text = "Current User";
			this.lblCurrentUserLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCurrentUser
			// 
			this.lblCurrentUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblCurrentUser.BackColor = System.Drawing.SystemColors.Window;
			this.lblCurrentUser.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCurrentUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblCurrentUser.Location = new System.Drawing.Point(114, 273);
			this.lblCurrentUser.Name = "lblCurrentUser";
			this.lblCurrentUser.Size = new System.Drawing.Size(102, 20);
			this.lblCurrentUser.TabIndex = 12;
			this.lblCurrentUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPrivatePasswordsLabel
			// 
			this.lblPrivatePasswordsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPrivatePasswordsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPrivatePasswordsLabel.Location = new System.Drawing.Point(227, 215);
			this.lblPrivatePasswordsLabel.Name = "lblPrivatePasswordsLabel";
			this.lblPrivatePasswordsLabel.Size = new System.Drawing.Size(100, 20);
			this.lblPrivatePasswordsLabel.TabIndex = 13;
			this.lblPrivatePasswordsLabel.Text = "Private Passwords";
			this.lblPrivatePasswordsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPrivatePasswords
			// 
			this.lblPrivatePasswords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPrivatePasswords.BackColor = System.Drawing.SystemColors.Window;
			this.lblPrivatePasswords.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPrivatePasswords.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPrivatePasswords.Location = new System.Drawing.Point(334, 215);
			this.lblPrivatePasswords.Name = "lblPrivatePasswords";
			this.lblPrivatePasswords.Size = new System.Drawing.Size(42, 20);
			this.lblPrivatePasswords.TabIndex = 14;
			this.lblPrivatePasswords.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSharedPasswordsLabel
			// 
			this.lblSharedPasswordsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSharedPasswordsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSharedPasswordsLabel.Location = new System.Drawing.Point(227, 244);
			this.lblSharedPasswordsLabel.Name = "lblSharedPasswordsLabel";
			this.lblSharedPasswordsLabel.Size = new System.Drawing.Size(100, 20);
			this.lblSharedPasswordsLabel.TabIndex = 15;
			this.lblSharedPasswordsLabel.Text = "Shared Passwords";
			this.lblSharedPasswordsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSharedPasswords
			// 
			this.lblSharedPasswords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSharedPasswords.BackColor = System.Drawing.SystemColors.Window;
			this.lblSharedPasswords.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSharedPasswords.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSharedPasswords.Location = new System.Drawing.Point(334, 244);
			this.lblSharedPasswords.Name = "lblSharedPasswords";
			this.lblSharedPasswords.Size = new System.Drawing.Size(42, 20);
			this.lblSharedPasswords.TabIndex = 16;
			this.lblSharedPasswords.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTotalPasswordsLabel
			// 
			this.lblTotalPasswordsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTotalPasswordsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTotalPasswordsLabel.Location = new System.Drawing.Point(227, 273);
			this.lblTotalPasswordsLabel.Name = "lblTotalPasswordsLabel";
			this.lblTotalPasswordsLabel.Size = new System.Drawing.Size(100, 20);
			this.lblTotalPasswordsLabel.TabIndex = 17;
			this.lblTotalPasswordsLabel.Text = "Total Passwords";
			this.lblTotalPasswordsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTotalPasswords
			// 
			this.lblTotalPasswords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTotalPasswords.BackColor = System.Drawing.SystemColors.Window;
			this.lblTotalPasswords.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTotalPasswords.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTotalPasswords.Location = new System.Drawing.Point(334, 273);
			this.lblTotalPasswords.Name = "lblTotalPasswords";
			this.lblTotalPasswords.Size = new System.Drawing.Size(42, 20);
			this.lblTotalPasswords.TabIndex = 18;
			this.lblTotalPasswords.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTotalUsers
			// 
			this.lblTotalUsers.BackColor = System.Drawing.SystemColors.Window;
			this.lblTotalUsers.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTotalUsers.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTotalUsers.Location = new System.Drawing.Point(114, 244);
			this.lblTotalUsers.Name = "lblTotalUsers";
			this.lblTotalUsers.Size = new System.Drawing.Size(42, 20);
			this.lblTotalUsers.TabIndex = 10;
			this.lblTotalUsers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTotalUsersLabel
			// 
			this.lblTotalUsersLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTotalUsersLabel.Location = new System.Drawing.Point(7, 244);
			this.lblTotalUsersLabel.Name = "lblTotalUsersLabel";
			this.lblTotalUsersLabel.Size = new System.Drawing.Size(100, 20);
			this.lblTotalUsersLabel.TabIndex = 9;
			this.lblTotalUsersLabel.Text = "Total Users";
			this.lblTotalUsersLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLastFailedLogonLabel
			// 
			this.lblLastFailedLogonLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblLastFailedLogonLabel.Location = new System.Drawing.Point(6, 99);
			this.lblLastFailedLogonLabel.Name = "lblLastFailedLogonLabel";
			this.lblLastFailedLogonLabel.Size = new System.Drawing.Size(100, 20);
			this.lblLastFailedLogonLabel.TabIndex = 22;
			this.lblLastFailedLogonLabel.Text = "Last Failed Logon";
			this.lblLastFailedLogonLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLastFailedLogon
			// 
			this.lblLastFailedLogon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblLastFailedLogon.BackColor = System.Drawing.SystemColors.Window;
			this.lblLastFailedLogon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLastFailedLogon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblLastFailedLogon.Location = new System.Drawing.Point(113, 99);
			this.lblLastFailedLogon.Name = "lblLastFailedLogon";
			this.lblLastFailedLogon.Size = new System.Drawing.Size(262, 20);
			this.lblLastFailedLogon.TabIndex = 23;
			this.lblLastFailedLogon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLastImportLabel
			// 
			this.lblLastImportLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblLastImportLabel.Location = new System.Drawing.Point(7, 128);
			this.lblLastImportLabel.Name = "lblLastImportLabel";
			this.lblLastImportLabel.Size = new System.Drawing.Size(100, 20);
			this.lblLastImportLabel.TabIndex = 24;
			this.lblLastImportLabel.Text = "Last Import";
			this.lblLastImportLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLastImport
			// 
			this.lblLastImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblLastImport.BackColor = System.Drawing.SystemColors.Window;
			this.lblLastImport.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLastImport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblLastImport.Location = new System.Drawing.Point(114, 128);
			this.lblLastImport.Name = "lblLastImport";
			this.lblLastImport.Size = new System.Drawing.Size(262, 20);
			this.lblLastImport.TabIndex = 25;
			this.lblLastImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLastExportLabel
			// 
			this.lblLastExportLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblLastExportLabel.Location = new System.Drawing.Point(7, 157);
			this.lblLastExportLabel.Name = "lblLastExportLabel";
			this.lblLastExportLabel.Size = new System.Drawing.Size(100, 20);
			this.lblLastExportLabel.TabIndex = 26;
			this.lblLastExportLabel.Text = "Last Export";
			this.lblLastExportLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLastExport
			// 
			this.lblLastExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblLastExport.BackColor = System.Drawing.SystemColors.Window;
			this.lblLastExport.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLastExport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblLastExport.Location = new System.Drawing.Point(114, 157);
			this.lblLastExport.Name = "lblLastExport";
			this.lblLastExport.Size = new System.Drawing.Size(262, 20);
			this.lblLastExport.TabIndex = 27;
			this.lblLastExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FormDatabase
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(383, 324);
			this.ControlBox = false;
			this.Controls.Add(this.lblLastExport);
			this.Controls.Add(this.lblLastExportLabel);
			this.Controls.Add(this.lblLastImport);
			this.Controls.Add(this.lblLastImportLabel);
			this.Controls.Add(this.lblLastFailedLogon);
			this.Controls.Add(this.lblLastFailedLogonLabel);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblVersionLabel);
			this.Controls.Add(this.lblKB);
			this.Controls.Add(this.lblCurrentUser);
			this.Controls.Add(this.lblCurrentUserLabel);
			this.Controls.Add(this.lblSize);
			this.Controls.Add(this.lblSizeLabel);
			this.Controls.Add(this.lblTotalUsers);
			this.Controls.Add(this.lblTotalUsersLabel);
			this.Controls.Add(this.lblTotalPasswords);
			this.Controls.Add(this.lblTotalPasswordsLabel);
			this.Controls.Add(this.lblSharedPasswords);
			this.Controls.Add(this.lblSharedPasswordsLabel);
			this.Controls.Add(this.lblPrivatePasswords);
			this.Controls.Add(this.lblPrivatePasswordsLabel);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblNameLabel);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.lblLocationLabel);
			this.Controls.Add(this.tbCommand);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.KeyPreview = true;
			this.Name = "FormDatabase";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Password Database Properties";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDatabase_KeyDown);
			this.Load += new System.EventHandler(this.FormDatabase_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// KeyPreview is set in InitializeComponent, so this runs before the focused control sees
		/// the key.
		/// </summary>
		private void FormDatabase_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Any key counts as user activity, even one that does not close the form.
			AccessManagerCore.LastActivity = System.DateTime.Now;
			// Since && binds tighter than ||, the form closes on Alt+F4, on Escape alone, or on
			// Enter alone.
			if(e.Alt == true && e.KeyCode == System.Windows.Forms.Keys.F4 
				|| e.KeyCode == System.Windows.Forms.Keys.Escape || e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				// Marking the key handled stops it from reaching other handlers after the form
				// closes.
				e.Handled = true;
				btnClose_Click(sender, e);
			}
		}

		#endregion

		private void FormDatabase_Load(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			#region Apply Toolbar Renderers
			// Any other theme name leaves the toolbar's renderer unchanged.
			switch (AccessManagerCore.ThemeName)
			{
				case "Office 2002":
					this.tbCommand.Renderer = new TD.SandBar.Office2002Renderer();
					break;
				case "Whidbey":
					this.tbCommand.Renderer = new TD.SandBar.WhidbeyRenderer();
					break;
				case "Media Player":
					this.tbCommand.Renderer = new ZALVETIA.Utilities.MediaPlayerRenderer();
					break;
			}
			#endregion
			AppMessenger messenger = new AppMessenger("Access Manager");
			DataAccess dataAccess = new DataAccess();
			try
			{
				// The FileInfo is read again only at the size step, where Length needs the file to
				// exist.
				FileInfo fiDatabase = new FileInfo(DataStore.databasePath);
				dataAccess.Provider = DataAccess.DataProvider.VistaDB;
				dataAccess.ConnectionString = DataStore.ConnectionString;
				lblName.Text = Path.GetFileName(DataStore.databasePath);
				lblLocation.Text = Path.GetDirectoryName(Path.GetFullPath(DataStore.databasePath));
				DataRow oRow;
				oRow = messenger.FindRowByValue(DataStore.systemItems, "Item", "LastFailedLogon");
				// Each timestamp is shown as the stored Data text, or as "Not known" when the
				// system item is absent.
				lblLastFailedLogon.Text = oRow != null? oRow["Data"].ToString() : "Not known";
				oRow = messenger.FindRowByValue(DataStore.systemItems, "Item", "LastImport");
				lblLastImport.Text = oRow != null? oRow["Data"].ToString() : "Not known";
				oRow = messenger.FindRowByValue(DataStore.systemItems, "Item", "LastExport");
				lblLastExport.Text = oRow != null? oRow["Data"].ToString() : "Not known";
				// Integer division truncates to whole kilobytes. For example, 1,536,999 bytes /
				// 1024 = 1500, which is shown as "1,500".
				lblSize.Text = (System.Convert.ToInt32(fiDatabase.Length/1024)).ToString("#,###");
				oRow = messenger.FindRowByValue(DataStore.systemItems, "Item", "DatabaseVersion");
				// If no DatabaseVersion row exists, the version label stays blank.
				if(oRow != null)
					lblVersion.Text = oRow["Data"].ToString();
				// DISTINCT makes this count each logon once.
				lblTotalUsers.Text = dataAccess.ExecuteScalar("SELECT COUNT(DISTINCT LOGON) FROM USERS").ToString();
				lblCurrentUser.Text = AccessManagerCore.userName;
				// This counts every USERS row, repeated logons included. The result is shown as
				// the private password count and feeds the total.
				int iUsers = System.Convert.ToInt32(dataAccess.ExecuteScalar("SELECT COUNT(LOGON) FROM USERS"));
				lblPrivatePasswords.Text = iUsers.ToString("#,##0");
				int iSharedPasswords = System.Convert.ToInt32(dataAccess.ExecuteScalar("SELECT COUNT(ENKRYPTKEY) FROM STANDARD_PASSWORDS"));
				lblSharedPasswords.Text = iSharedPasswords.ToString("#,##0");
				// For example, 12 private plus 5 shared gives a total of "17".
				lblTotalPasswords.Text = (iUsers + iSharedPasswords).ToString("#,##0");
				Cursor.Current = Cursors.Default;
			}
			catch(System.InvalidOperationException)
			{
				// An InvalidOperationException from any step shows resource message 1410 as a link
				// message. Every other exception goes to ShowError.
				messenger.ShowLinkMessage(AccessManagerCore.LookupResource("1410"));
			}
			catch(Exception ex)
			{
				messenger.ShowError(ex);
			}
		}

		/// <summary>
		/// Also called from FormDatabase_KeyDown for the closing keys.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
