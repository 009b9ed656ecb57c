namespace ZALVETIA.AccessManager
{
    using System;
    using System.Windows.Forms;

    partial class FormUsers
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolBar = new TD.SandBar.ToolBar();
            this.addButton = new TD.SandBar.ButtonItem();
            this.deleteButton = new TD.SandBar.ButtonItem();
            this.closeButton = new TD.SandBar.ButtonItem();
            this.helpButton = new TD.SandBar.ButtonItem();
            this.captionLabel = new System.Windows.Forms.Label();
            this.userList = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.toolBar)).BeginInit();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
                                                                             this.addButton,
                                                                             this.deleteButton,
                                                                             this.closeButton,
                                                                             this.helpButton});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(250, 25);
            this.toolBar.TabIndex = 0;
            this.toolBar.Text = "";
            // 
            // addButton
            // 
            this.addButton.Text = "&Add";
            this.addButton.Activate += new System.EventHandler(this.AddUser);
            // 
            // deleteButton
            // 
            this.deleteButton.Text = "&Delete";
            this.deleteButton.Activate += new System.EventHandler(this.DeleteUser);
            // 
            // closeButton
            // 
            this.closeButton.BeginGroup = true;
            this.closeButton.Text = "&Close";
            this.closeButton.Activate += new System.EventHandler(this.CloseForm);
            // 
            // helpButton
            // 
            this.helpButton.BeginGroup = true;
            this.helpButton.Text = "&Help";
            this.helpButton.Activate += new System.EventHandler(this.ShowHelp);
            // 
            // captionLabel
            // 
            this.captionLabel.Location = new System.Drawing.Point(7, 30);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Size = new System.Drawing.Size(236, 18);
            this.captionLabel.TabIndex = 1;
            this.captionLabel.Text = "&Users";
            this.captionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // userList
            // 
            this.userList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.userList.IntegralHeight = false;
            this.userList.Location = new System.Drawing.Point(7, 50);
            this.userList.Name = "userList";
            this.userList.Size = new System.Drawing.Size(236, 173);
            this.userList.TabIndex = 2;
            // 
            // FormUsers
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(250, 230);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.userList,
                                                                          this.captionLabel,
                                                                          this.toolBar});
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUsers";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Users";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormUsers_KeyDown);
            this.Load += new System.EventHandler(this.FormUsers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.toolBar)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
