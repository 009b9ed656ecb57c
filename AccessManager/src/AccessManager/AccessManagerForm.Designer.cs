#region Imported Types
using System;
using System.ComponentModel;
using System.Windows.Forms;
#endregion

namespace ZALVETIA.AccessManager
{
    partial class AccessManagerForm
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolBar = new TD.SandBar.ToolBar();
            this.addButton = new TD.SandBar.ButtonItem();
            this.editButton = new TD.SandBar.ButtonItem();
            this.deleteButton = new TD.SandBar.ButtonItem();
            this.copyButton = new TD.SandBar.ButtonItem();
            this.helpButton = new TD.SandBar.ButtonItem();
            this.closeButton = new TD.SandBar.ButtonItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.toolBar)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
                                                                              this.addButton,
                                                                              this.editButton,
                                                                              this.deleteButton,
                                                                              this.copyButton,
                                                                              this.helpButton,
                                                                              this.closeButton});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(293, 25);
            this.toolBar.TabIndex = 0;
            this.toolBar.Text = "";
            // 
            // addButton
            // 
            this.addButton.Text = "&Add";
            this.addButton.Activate += new System.EventHandler(this.AddButton_Click);
            // 
            // editButton
            // 
            this.editButton.Text = "&Edit";
            this.editButton.Activate += new System.EventHandler(this.EditButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Text = "&Delete";
            this.deleteButton.Activate += new System.EventHandler(this.DeleteButton_Click);
            // 
            // copyButton
            // 
            this.copyButton.BeginGroup = true;
            this.copyButton.Text = "C&opy";
            this.copyButton.Activate += new System.EventHandler(this.CopyButton_Click);
            // 
            // helpButton
            // 
            this.helpButton.BeginGroup = true;
            this.helpButton.Text = "&Help";
            this.helpButton.Activate += new System.EventHandler(this.HelpButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Text = "&Close";
            this.closeButton.Activate += new System.EventHandler(this.CloseButton_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.label1,
                                                                                 this.groupBox1});
            this.panel1.Location = new System.Drawing.Point(7, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(170, 18);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Challenge";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(170, 2);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.label2,
                                                                                 this.groupBox2});
            this.panel2.Location = new System.Drawing.Point(180, 29);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(106, 18);
            this.panel2.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            this.label2.Text = "Response";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(106, 2);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // listView
            // 
            this.listView.AllowDrop = true;
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                       this.columnHeader1,
                                                                                       this.columnHeader2});
            this.listView.FullRowSelect = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(7, 50);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(279, 104);
            this.listView.SmallImageList = this.imageList;
            this.listView.TabIndex = 3;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.DragOver += new System.Windows.Forms.DragEventHandler(this.ListView_DragOver);
            this.listView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListView_MouseDown);
            this.listView.Resize += new System.EventHandler(this.ListView_Resize);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Challenge";
            this.columnHeader1.Width = 170;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Response";
            this.columnHeader2.Width = 100;
            // 
            // AccessManagerForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(293, 161);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.listView,
                                                                          this.panel2,
                                                                          this.panel1,
                                                                          this.toolBar});
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccessManagerForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Authentication";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.AccessManagerForm_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AccessManagerForm_KeyDown);
            this.Load += new System.EventHandler(this.AccessManagerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.toolBar)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
