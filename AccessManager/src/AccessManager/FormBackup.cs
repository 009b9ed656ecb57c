/*
 * Edits the backup settings kept in the "Backup" section of AccessManagerCore.SettingsStore, and
 * can start a backup. FormBackup_Load fills the file list and the two folder options from that
 * section, falling back to defaults where keys are missing. The add, remove and browse handlers
 * then change the list and folders. The OK handler validates the input, writes the settings back,
 * calls AccessManagerCore.BackupFiles and closes, while the cancel handler only validates and
 * normalises the folders before closing. The closing handler writes the same keys plus
 * BackupOnClosing, with the file list stored as one string that has "|" between paths.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZALVETIA.Utilities;

namespace ZALVETIA.AccessManager
{
    public partial class FormBackup : Form
    {
        private TD.SandBar.ToolBar m_toolBarTop;
        private TD.SandBar.ButtonItem m_btnOK;
        /// <summary>
        /// Enabled only while at least one of the two locations is checked; the load and
        /// CheckedChanged handlers keep it in step.
        /// </summary>
        private TD.SandBar.ButtonItem m_btnCancel;
        private TD.SandBar.ButtonItem m_btnHelp;
        /// <summary>
        /// Its state is stored as BackupOnClosing, which only the closing handler writes, not the
        /// OK handler.
        /// </summary>
        private CheckBox m_chkOnClosing;
        private GroupBox m_grpPath1;
        private Button m_btnBrowse1;
        private TextBox m_tbxBackupFolder1;
        private Label m_lblBackupFolder1;
        private GroupBox m_grpPath2;
        private Button m_btnBrowse2;
        private TextBox m_tbxBackupFolder2;
        private Label m_lblBackupFolder2;
        private CheckBox m_chkUse2;
        private CheckBox m_chkUse1;
        /// <summary>
        /// Paths to back up, persisted as the "|"-joined Files value; OK refuses to run while it is
        /// empty.
        /// </summary>
        private ListBox m_lbxFiles;
        private TD.SandBar.ButtonItem m_btnAdd;
        private TD.SandBar.ButtonItem m_btnRemove;
        /// <summary>
        /// Shows the Data of the LastBackup row from DataStore.systemItems, or resource 1280 when
        /// no such row exists.
        /// </summary>
        private Label m_lblLastBackup;
        private Label m_lblLastBackupData;
        private Label m_lblTitle;
        /// <summary>
        /// Shows the list box's current text, the selected path, as a tooltip, refreshed in
        /// m_lbxFiles_MouseEnter.
        /// </summary>
        private ToolTip m_ttFiles;
        private AppMessenger m_messenger;
        private System.ComponentModel.IContainer components;

        public FormBackup()
        {
            // Every prompt and error message of this form goes through this messenger.
            m_messenger = new AppMessenger("Access Manager");

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on explicit disposal, before the base form cleans
            // itself up.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Writes the state of both locations, BackupOnClosing and the file list back to the Backup
        /// section without any validation, so whatever the boxes hold at this point is stored,
        /// empty paths included.
        /// </summary>
        private void FormBackup_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            const string SECTION = "Backup";
            ConfigStore m_cfile = AccessManagerCore.SettingsStore;

            m_cfile.SetValue(SECTION, "UseLocation1", m_chkUse1.Checked);

            m_cfile.SetValue(SECTION, "Path1", m_tbxBackupFolder1.Text);

            m_cfile.SetValue(SECTION, "UseLocation2", m_chkUse2.Checked);

            m_cfile.SetValue(SECTION, "Path2", m_tbxBackupFolder2.Text);

            m_cfile.SetValue(SECTION, "BackupOnClosing", m_chkOnClosing.Checked);

            // Each path is followed by "|" and the last one is then cut off: "C:\a.mdb" and
            // "C:\b.txt" give "C:\a.mdb|C:\b.txt|", stored as "C:\a.mdb|C:\b.txt". An empty list
            // stays "", which the load handler treats as a request for the default files.
            string s = "";
            for (int i = 0;i < m_lbxFiles.Items.Count; i++)
                s += m_lbxFiles.Items[i] + "|";

            if (s != "")
            {
                s = s.Substring(0,s.Length-1);
            }

            m_cfile.SetValue(SECTION, "Files", s);
        }



        /// <summary>
        /// Stamps AccessManagerCore.LastActivity on every key press, then sends Alt+F4 and Escape
        /// to the cancel handler, so its folder checks still apply, and sends F1 to help.
        /// </summary>
        private void FormBackup_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            AccessManagerCore.LastActivity = System.DateTime.Now;

            if ((e.Alt && e.KeyCode == Keys.F4) || (e.KeyCode == Keys.Escape))
            {
                // Marking the key handled stops it from being processed further.
                e.Handled = true;
                m_btnCancel_Click(sender,e);
            }

            if (e.KeyCode == Keys.F1)
            {
                e.Handled = true;
                m_btnHelp_Click(sender,e);
            }

        }

        private void FormBackup_Load(object sender, System.EventArgs e)
        {
            const string ITEM = "LastBackup";
            const string SECTION = "Backup";
            ConfigStore m_cfile = AccessManagerCore.SettingsStore;

            // Theme names other than these three leave the toolbar's current renderer in place.
            switch (AccessManagerCore.ThemeName)
            {
                case "Office 2002":
                    m_toolBarTop.Renderer = new TD.SandBar.Office2002Renderer();
                    break;
                case "Whidbey":
                    m_toolBarTop.Renderer = new TD.SandBar.WhidbeyRenderer();
                    break;
                case "Media Player":
                    m_toolBarTop.Renderer = new MediaPlayerRenderer();
                    break;
            }

            // The last-backup text comes from the systemItems row whose Item column equals
            // LastBackup.
            System.Data.DataRow dr = m_messenger.FindRowByValue(DataStore.systemItems,"Item",ITEM);

            if (dr != null){ m_lblLastBackup.Text = dr["Data"].ToString();}else{m_lblLastBackup.Text = AccessManagerCore.LookupResource("1280");}

            char separator = '|';
            string sFiles;

            // An empty Files value, whether the key is absent or an emptied list was saved, falls
            // back to the database file and AccessManager.config in the startup folder.
            sFiles = m_cfile.GetValue(SECTION, "Files", "");
            if (sFiles == "")
            {
                m_lbxFiles.Items.Add(DataStore.databasePath);
                m_lbxFiles.Items.Add(Application.StartupPath + @"\AccessManager.config");
            }
            else
            {
                // Paths are split on "|", the same separator the save code joins them with.
                string[] stra = sFiles.Split(separator);

                for(int i=0;i<stra.Length;i++)
                    m_lbxFiles.Items.Add(stra[i]);
            }

            // Selecting the first entry gives the remove handler and the tooltip an item to work
            // on.
            if (m_lbxFiles.Items.Count > 0)
                m_lbxFiles.SelectedIndex = 0;



            // When keys are absent the defaults are location 1 on, location 2 off, BackupOnClosing
            // off, plus the folder paths below.
            if (m_cfile.GetValue(SECTION, "UseLocation2",false))
                m_chkUse2.Checked = true;
            else
                m_chkUse2.Checked = false;

            if (m_cfile.GetValue(SECTION, "UseLocation1",true))
                m_chkUse1.Checked = true;
            else
                m_chkUse1.Checked = false;

            this.m_tbxBackupFolder1.Text = m_cfile.GetValue(SECTION,"Path1","E:\\Backup\\");
            this.m_tbxBackupFolder2.Text = m_cfile.GetValue(SECTION,"Path2","A:\\Backup\\");

            if (m_cfile.GetValue(SECTION, "BackupOnClosing", false))
                this.m_chkOnClosing.Checked = true;
            else
                this.m_chkOnClosing.Checked = false;

            // Re-evaluated here because both checkboxes were just set from the stored settings.
            this.m_btnCancel.Enabled = m_chkUse1.Checked || m_chkUse2.Checked;
        }

        /// <summary>
        /// Appends every file picked in a multi-select dialog that opens in My Documents; paths
        /// already in the list are not filtered out.
        /// </summary>
        private void m_btnAdd_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();

            openFileDialog.Multiselect = true ; 
                                                            
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Filter = "All Files (*.*)|*.*";
            openFileDialog.Title = AccessManagerCore.LookupResource("1210");

            openFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);


            if(openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK )
            {
                foreach (string sPath in openFileDialog.FileNames)
                {
                    m_lbxFiles.Items.Add(sPath);
                }



            }        
        }

        /// <summary>
        /// Checks in order that the list is not empty and that each checked location has a folder,
        /// stopping at the first failure with a message and focus on the empty box. It then adds a
        /// missing trailing backslash to each non-empty folder, stores both locations and the file
        /// list, runs AccessManagerCore.BackupFiles, shows any non-empty error text it returns, and
        /// closes.
        /// </summary>
        private void m_btnOK_Click(object sender, System.EventArgs e)
        {

            const string SECTION = "Backup";
            ConfigStore m_cfile = AccessManagerCore.SettingsStore;

            if (m_lbxFiles.Items.Count == 0)
            {
                m_messenger.ShowLinkMessage(AccessManagerCore.LookupResource("1220"));
                return;
            }

            if (m_tbxBackupFolder1.Text == "" && this.m_chkUse1.Checked)
            {
                m_messenger.ShowLinkMessage(AccessManagerCore.LookupResource("1230"));
                m_tbxBackupFolder1.Focus();
                return;
            }

            if (m_tbxBackupFolder2.Text == "" && this.m_chkUse2.Checked)
            {
                m_messenger.ShowLinkMessage(AccessManagerCore.LookupResource("1240"));
                m_tbxBackupFolder2.Focus();
                return;
            }

            // "D:\Backup" becomes "D:\Backup\"; an empty path stays empty, which can only happen
            // here when its location is unchecked.
            if (!m_tbxBackupFolder1.Text.EndsWith(@"\") &&
                (m_tbxBackupFolder1.Text != ""))
                m_tbxBackupFolder1.Text = m_tbxBackupFolder1.Text + @"\";

            if (!m_tbxBackupFolder2.Text.EndsWith(@"\") &&
                (m_tbxBackupFolder2.Text != ""))
                    m_tbxBackupFolder2.Text = m_tbxBackupFolder2.Text + @"\";

            m_cfile.SetValue(SECTION, "UseLocation1", m_chkUse1.Checked);

            m_cfile.SetValue(SECTION, "Path1", m_tbxBackupFolder1.Text);

            m_cfile.SetValue(SECTION, "UseLocation2", m_chkUse2.Checked);

            m_cfile.SetValue(SECTION, "Path2", m_tbxBackupFolder2.Text);



          
            // Same join as in the closing handler: trailing "|" after each path, last one removed.
            string s = "";
            for (int i = 0;i < m_lbxFiles.Items.Count; i++)
                s += m_lbxFiles.Items[i] + "|";

            if (s != "")
            {
                s = s.Substring(0,s.Length-1);
            }

            m_cfile.SetValue(SECTION, "Files", s);

            // BackupFiles reports failure as returned text; "" means there is nothing to show.
            string sError = AccessManagerCore.BackupFiles();

                if (sError != "")
                      m_messenger.ShowLinkMessage(sError);

            // The form closes even when an error message was shown.
            this.Close();
        }

        /// <summary>
        /// Applies the same per-location folder checks and trailing-backslash step as OK, but skips
        /// the file-list check and stores nothing itself before closing.
        /// </summary>
        private void m_btnCancel_Click(object sender, System.EventArgs e)
        {

            if (m_tbxBackupFolder1.Text == "" && this.m_chkUse1.Checked)
            {
                m_messenger.ShowLinkMessage(AccessManagerCore.LookupResource("1230"));
                m_tbxBackupFolder1.Focus();
                return;
            }

            if (m_tbxBackupFolder2.Text == "" && this.m_chkUse2.Checked)
            {
                m_messenger.ShowLinkMessage(AccessManagerCore.LookupResource("1240"));
                m_tbxBackupFolder2.Focus();
                return;
            }

            if (m_tbxBackupFolder1.Text != "" && !m_tbxBackupFolder1.Text.EndsWith(@"\"))
            {
                    m_tbxBackupFolder1.Text = m_tbxBackupFolder1.Text + @"\";
            }

            // Same rule as for the first folder written as a negation: a backslash is appended
            // only when the path is neither empty nor already ending in one.
            if (!(m_tbxBackupFolder2.Text == "" || m_tbxBackupFolder2.Text.EndsWith(@"\")))
            {
                m_tbxBackupFolder2.Text = m_tbxBackupFolder2.Text + @"\";
            }          

            this.Close();
        }

        private void m_btnHelp_Click(object sender, EventArgs e)
        {
            AccessManagerCore.OpenHelp(this, "Page13.html");
        }

        /// <summary>
        /// Puts the chosen folder into the first path box. The trailing-backslash step runs even
        /// when the dialog is cancelled, so an empty box becomes a lone backslash.
        /// </summary>
        private void m_btnBrowse1_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog openFileDialog = new FolderBrowserDialog();
            openFileDialog.Description = AccessManagerCore.LookupResource("1270");

            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) 
            {
                m_tbxBackupFolder1.Text = openFileDialog.SelectedPath;
            }

            if (!m_tbxBackupFolder1.Text.EndsWith(@"\"))
                m_tbxBackupFolder1.Text += @"\";
        }

        /// <summary>
        /// Mirror of m_btnBrowse1_Click for the second path box, with the same trailing-backslash
        /// step after the dialog.
        /// </summary>
        private void m_btnBrowse2_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog openFileDialog = new FolderBrowserDialog();
            openFileDialog.Description = AccessManagerCore.LookupResource("1270");

            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) 
            {
                m_tbxBackupFolder2.Text = openFileDialog.SelectedPath;
            }

            if (!m_tbxBackupFolder2.Text.EndsWith(@"\"))
                m_tbxBackupFolder2.Text += @"\";
        }

        /// <summary>
        /// Matches the first location's label, path box and browse button to its checkbox, and
        /// keeps Cancel enabled only while either location is checked.
        /// </summary>
        private void m_chkUse1_CheckedChanged(object sender, System.EventArgs e)
        {
            this.m_lblBackupFolder1.Enabled = this.m_chkUse1.Checked;
            this.m_tbxBackupFolder1.Enabled = this.m_chkUse1.Checked;
            this.m_btnBrowse1.Enabled = this.m_chkUse1.Checked;
            this.m_btnCancel.Enabled = this.m_chkUse1.Checked || this.m_chkUse2.Checked;
        }

        /// <summary>
        /// Mirror of m_chkUse1_CheckedChanged for the second location.
        /// </summary>
        private void m_chkUse2_CheckedChanged(object sender, System.EventArgs e)
        {
            this.m_lblBackupFolder2.Enabled = this.m_chkUse2.Checked;
            this.m_tbxBackupFolder2.Enabled = this.m_chkUse2.Checked;
            this.m_btnBrowse2.Enabled = this.m_chkUse2.Checked;
            this.m_btnCancel.Enabled = this.m_chkUse1.Checked || this.m_chkUse2.Checked;
        }

        /// <summary>
        /// Refuses on an empty list, asks for confirmation, and does nothing when no item is
        /// selected.
        /// </summary>
        private void m_btnRemove_Click(object sender, System.EventArgs e)
        {
            if (m_lbxFiles.Items.Count == 0)
            {
                m_messenger.ShowLinkMessage(AccessManagerCore.LookupResource("1250"));
                return;
            }

            if (m_messenger.ShowMessage(AccessManagerCore.LookupResource("1260")) == DialogResult.No)
                return;

            int i = m_lbxFiles.SelectedIndex;

            if (i < 0)
                return;

            m_lbxFiles.Items.RemoveAt(m_lbxFiles.SelectedIndex);

            // Keeps the selection at the same position, or moves it to the new last item when the
            // last one was removed: with three items, removing index 2 leaves a count of 2, so i
            // drops to 1.
            if (i == m_lbxFiles.Items.Count){i--;}

            // After the only item is removed, nothing is selected.
            if (m_lbxFiles.Items.Count > 0)
                m_lbxFiles.SelectedIndex = i;
        }

        /// <summary>
        /// Turning the tooltip off and on again refreshes it to the currently selected path.
        /// </summary>
        private void m_lbxFiles_MouseEnter(object sender, EventArgs e)
        {
            this.m_ttFiles.Active = false;
            this.m_ttFiles.SetToolTip(this.m_lbxFiles, this.m_lbxFiles.Text);
            this.m_ttFiles.Active = true;
        }
    }



}
