using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZALVETIA.AccessManager
{
    partial class FormBackup
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_toolBarTop = new TD.SandBar.ToolBar();
            this.m_btnOK = new TD.SandBar.ButtonItem();
            this.m_btnCancel = new TD.SandBar.ButtonItem();
            this.m_btnAdd = new TD.SandBar.ButtonItem();
            this.m_btnRemove = new TD.SandBar.ButtonItem();
            this.m_btnHelp = new TD.SandBar.ButtonItem();
            this.m_lblTitle = new System.Windows.Forms.Label();
            this.m_lbxFiles = new System.Windows.Forms.ListBox();
            this.m_grpPath1 = new System.Windows.Forms.GroupBox();
            this.m_chkUse1 = new System.Windows.Forms.CheckBox();
            this.m_lblBackupFolder1 = new System.Windows.Forms.Label();
            this.m_tbxBackupFolder1 = new System.Windows.Forms.TextBox();
            this.m_btnBrowse1 = new System.Windows.Forms.Button();
            this.m_grpPath2 = new System.Windows.Forms.GroupBox();
            this.m_chkUse2 = new System.Windows.Forms.CheckBox();
            this.m_lblBackupFolder2 = new System.Windows.Forms.Label();
            this.m_tbxBackupFolder2 = new System.Windows.Forms.TextBox();
            this.m_btnBrowse2 = new System.Windows.Forms.Button();
            this.m_chkOnClosing = new System.Windows.Forms.CheckBox();
            this.m_lblLastBackupData = new System.Windows.Forms.Label();
            this.m_lblLastBackup = new System.Windows.Forms.Label();
            this.m_ttFiles = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_toolBarTop)).BeginInit();
            this.m_grpPath1.SuspendLayout();
            this.m_grpPath2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_toolBarTop
            // 
            this.m_toolBarTop.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
                                                                                  this.m_btnOK,
                                                                                  this.m_btnCancel,
                                                                                  this.m_btnAdd,
                                                                                  this.m_btnRemove,
                                                                                  this.m_btnHelp});
            this.m_toolBarTop.Location = new System.Drawing.Point(0, 0);
            this.m_toolBarTop.Name = "m_toolBarTop";
            this.m_toolBarTop.Size = new System.Drawing.Size(400, 25);
            this.m_toolBarTop.TabIndex = 0;
            this.m_toolBarTop.Text = "";
            // 
            // m_btnOK
            // 
            this.m_btnOK.Text = "&Back Up";
            this.m_btnOK.Activate += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.Activate += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnAdd
            // 
            this.m_btnAdd.BeginGroup = true;
            this.m_btnAdd.Text = "&Add Files";
            this.m_btnAdd.Activate += new System.EventHandler(this.m_btnAdd_Click);
            // 
            // m_btnRemove
            // 
            this.m_btnRemove.Text = "&Remove";
            this.m_btnRemove.Activate += new System.EventHandler(this.m_btnRemove_Click);
            // 
            // m_btnHelp
            // 
            this.m_btnHelp.BeginGroup = true;
            this.m_btnHelp.Text = "&Help";
            this.m_btnHelp.Activate += new System.EventHandler(this.m_btnHelp_Click);
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Location = new System.Drawing.Point(8, 30);
            this.m_lblTitle.Name = "m_lblTitle";
            this.m_lblTitle.Size = new System.Drawing.Size(384, 18);
            this.m_lblTitle.TabIndex = 1;
            this.m_lblTitle.Text = "&Files to back up";
            this.m_lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lbxFiles
            // 
            this.m_lbxFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lbxFiles.HorizontalScrollbar = true;
            this.m_lbxFiles.IntegralHeight = false;
            this.m_lbxFiles.Location = new System.Drawing.Point(8, 50);
            this.m_lbxFiles.Name = "m_lbxFiles";
            this.m_lbxFiles.Size = new System.Drawing.Size(384, 95);
            this.m_lbxFiles.TabIndex = 2;
            this.m_lbxFiles.MouseEnter += new System.EventHandler(this.m_lbxFiles_MouseEnter);
            // 
            // m_grpPath1
            // 
            this.m_grpPath1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpPath1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                     this.m_chkUse1,
                                                                                     this.m_lblBackupFolder1,
                                                                                     this.m_tbxBackupFolder1,
                                                                                     this.m_btnBrowse1});
            this.m_grpPath1.Location = new System.Drawing.Point(8, 152);
            this.m_grpPath1.Name = "m_grpPath1";
            this.m_grpPath1.Size = new System.Drawing.Size(384, 72);
            this.m_grpPath1.TabIndex = 3;
            this.m_grpPath1.TabStop = false;
            this.m_grpPath1.Text = "Location 1";
            // 
            // m_chkUse1
            // 
            this.m_chkUse1.Location = new System.Drawing.Point(8, 18);
            this.m_chkUse1.Name = "m_chkUse1";
            this.m_chkUse1.Size = new System.Drawing.Size(200, 20);
            this.m_chkUse1.TabIndex = 0;
            this.m_chkUse1.Text = "&Use this location";
            this.m_chkUse1.CheckedChanged += new System.EventHandler(this.m_chkUse1_CheckedChanged);
            // 
            // m_lblBackupFolder1
            // 
            this.m_lblBackupFolder1.Enabled = false;
            this.m_lblBackupFolder1.Location = new System.Drawing.Point(8, 44);
            this.m_lblBackupFolder1.Name = "m_lblBackupFolder1";
            this.m_lblBackupFolder1.Size = new System.Drawing.Size(50, 20);
            this.m_lblBackupFolder1.TabIndex = 1;
            this.m_lblBackupFolder1.Text = "Folder";
            this.m_lblBackupFolder1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_tbxBackupFolder1
            // 
            this.m_tbxBackupFolder1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tbxBackupFolder1.Enabled = false;
            this.m_tbxBackupFolder1.Location = new System.Drawing.Point(60, 44);
            this.m_tbxBackupFolder1.Name = "m_tbxBackupFolder1";
            this.m_tbxBackupFolder1.Size = new System.Drawing.Size(282, 20);
            this.m_tbxBackupFolder1.TabIndex = 2;
            // 
            // m_btnBrowse1
            // 
            this.m_btnBrowse1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnBrowse1.Enabled = false;
            this.m_btnBrowse1.Location = new System.Drawing.Point(346, 43);
            this.m_btnBrowse1.Name = "m_btnBrowse1";
            this.m_btnBrowse1.Size = new System.Drawing.Size(30, 22);
            this.m_btnBrowse1.TabIndex = 3;
            this.m_btnBrowse1.Text = "...";
            this.m_btnBrowse1.Click += new System.EventHandler(this.m_btnBrowse1_Click);
            // 
            // m_grpPath2
            // 
            this.m_grpPath2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpPath2.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                     this.m_chkUse2,
                                                                                     this.m_lblBackupFolder2,
                                                                                     this.m_tbxBackupFolder2,
                                                                                     this.m_btnBrowse2});
            this.m_grpPath2.Location = new System.Drawing.Point(8, 230);
            this.m_grpPath2.Name = "m_grpPath2";
            this.m_grpPath2.Size = new System.Drawing.Size(384, 72);
            this.m_grpPath2.TabIndex = 4;
            this.m_grpPath2.TabStop = false;
            this.m_grpPath2.Text = "Location 2";
            // 
            // m_chkUse2
            // 
            this.m_chkUse2.Location = new System.Drawing.Point(8, 18);
            this.m_chkUse2.Name = "m_chkUse2";
            this.m_chkUse2.Size = new System.Drawing.Size(200, 20);
            this.m_chkUse2.TabIndex = 0;
            this.m_chkUse2.Text = "U&se this location";
            this.m_chkUse2.CheckedChanged += new System.EventHandler(this.m_chkUse2_CheckedChanged);
            // 
            // m_lblBackupFolder2
            // 
            this.m_lblBackupFolder2.Enabled = false;
            this.m_lblBackupFolder2.Location = new System.Drawing.Point(8, 44);
            this.m_lblBackupFolder2.Name = "m_lblBackupFolder2";
            this.m_lblBackupFolder2.Size = new System.Drawing.Size(50, 20);
            this.m_lblBackupFolder2.TabIndex = 1;
            this.m_lblBackupFolder2.Text = "Folder";
            this.m_lblBackupFolder2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_tbxBackupFolder2
            // 
            this.m_tbxBackupFolder2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tbxBackupFolder2.Enabled = false;
            this.m_tbxBackupFolder2.Location = new System.Drawing.Point(60, 44);
            this.m_tbxBackupFolder2.Name = "m_tbxBackupFolder2";
            this.m_tbxBackupFolder2.Size = new System.Drawing.Size(282, 20);
            this.m_tbxBackupFolder2.TabIndex = 2;
            // 
            // m_btnBrowse2
            // 
            this.m_btnBrowse2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnBrowse2.Enabled = false;
            this.m_btnBrowse2.Location = new System.Drawing.Point(346, 43);
            this.m_btnBrowse2.Name = "m_btnBrowse2";
            this.m_btnBrowse2.Size = new System.Drawing.Size(30, 22);
            this.m_btnBrowse2.TabIndex = 3;
            this.m_btnBrowse2.Text = "...";
            this.m_btnBrowse2.Click += new System.EventHandler(this.m_btnBrowse2_Click);
            // 
            // m_chkOnClosing
            // 
            this.m_chkOnClosing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.m_chkOnClosing.Location = new System.Drawing.Point(8, 310);
            this.m_chkOnClosing.Name = "m_chkOnClosing";
            this.m_chkOnClosing.Size = new System.Drawing.Size(384, 20);
            this.m_chkOnClosing.TabIndex = 5;
            this.m_chkOnClosing.Text = "Back up when Access Manager &closes";
            // 
            // m_lblLastBackupData
            // 
            this.m_lblLastBackupData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_lblLastBackupData.Location = new System.Drawing.Point(8, 338);
            this.m_lblLastBackupData.Name = "m_lblLastBackupData";
            this.m_lblLastBackupData.Size = new System.Drawing.Size(80, 20);
            this.m_lblLastBackupData.TabIndex = 6;
            this.m_lblLastBackupData.Text = "Last backup";
            this.m_lblLastBackupData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblLastBackup
            // 
            this.m_lblLastBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblLastBackup.BackColor = System.Drawing.SystemColors.Window;
            this.m_lblLastBackup.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_lblLastBackup.Location = new System.Drawing.Point(92, 338);
            this.m_lblLastBackup.Name = "m_lblLastBackup";
            this.m_lblLastBackup.Size = new System.Drawing.Size(300, 20);
            this.m_lblLastBackup.TabIndex = 7;
            this.m_lblLastBackup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormBackup
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(400, 366);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.m_lblLastBackup,
                                                                          this.m_lblLastBackupData,
                                                                          this.m_chkOnClosing,
                                                                          this.m_grpPath2,
                                                                          this.m_grpPath1,
                                                                          this.m_lbxFiles,
                                                                          this.m_lblTitle,
                                                                          this.m_toolBarTop});
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBackup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Backup";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormBackup_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormBackup_KeyDown);
            this.Load += new System.EventHandler(this.FormBackup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_toolBarTop)).EndInit();
            this.m_grpPath1.ResumeLayout(false);
            this.m_grpPath2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
