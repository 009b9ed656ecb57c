using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZALVETIA.AccessManager
{
	partial class UserManagerForm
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
			this.usersLabel = new System.Windows.Forms.Label();
			this.usersListBox = new System.Windows.Forms.ListBox();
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
			this.addButton.Activate += new System.EventHandler(this.Add_Click);
			// 
			// deleteButton
			// 
			this.deleteButton.Text = "&Delete";
			this.deleteButton.Activate += new System.EventHandler(this.Delete_Click);
			// 
			// closeButton
			// 
			this.closeButton.BeginGroup = true;
			this.closeButton.Text = "&Close";
			this.closeButton.Activate += new System.EventHandler(this.Close_Click);
			// 
			// helpButton
			// 
			this.helpButton.BeginGroup = true;
			this.helpButton.Text = "&Help";
			this.helpButton.Activate += new System.EventHandler(this.Help_Click);
			// 
			// usersLabel
			// 
			this.usersLabel.Location = new System.Drawing.Point(7, 30);
			this.usersLabel.Name = "usersLabel";
			this.usersLabel.Size = new System.Drawing.Size(236, 18);
			this.usersLabel.TabIndex = 1;
			this.usersLabel.Text = "&Users";
			this.usersLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// usersListBox
			// 
			this.usersListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.usersListBox.IntegralHeight = false;
			this.usersListBox.Location = new System.Drawing.Point(7, 50);
			this.usersListBox.Name = "usersListBox";
			this.usersListBox.Size = new System.Drawing.Size(236, 173);
			this.usersListBox.TabIndex = 2;
			// 
			// UserManagerForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(250, 230);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.usersListBox,
																		  this.usersLabel,
																		  this.toolBar});
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserManagerForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Users";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserManagerForm_KeyDown);
			this.Load += new System.EventHandler(this.UserManagerForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.toolBar)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
