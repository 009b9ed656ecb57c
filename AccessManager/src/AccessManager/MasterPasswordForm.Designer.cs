using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZALVETIA.AccessManager
{
	partial class MasterPasswordForm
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
			this.okButton = new TD.SandBar.ButtonItem();
			this.cancelButton = new TD.SandBar.ButtonItem();
			this.helpButton = new TD.SandBar.ButtonItem();
			this.infoLabel = new System.Windows.Forms.Label();
			this.currentPasswordLabel = new System.Windows.Forms.Label();
			this.currentPasswordTextBox = new System.Windows.Forms.TextBox();
			this.currentPasswordPicture = new System.Windows.Forms.PictureBox();
			this.newPasswordLabel = new System.Windows.Forms.Label();
			this.newPasswordTextBox = new System.Windows.Forms.TextBox();
			this.newPasswordPicture = new System.Windows.Forms.PictureBox();
			this.confirmPasswordLabel = new System.Windows.Forms.Label();
			this.confirmPasswordTextBox = new System.Windows.Forms.TextBox();
			this.confirmPasswordPicture = new System.Windows.Forms.PictureBox();
			this.strengthLabel = new System.Windows.Forms.Label();
			this.strengthProgressBar = new System.Windows.Forms.ProgressBar();
			this.combinationsCaptionLabel = new System.Windows.Forms.Label();
			this.combinationsLabel = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.toolBar)).BeginInit();
			this.SuspendLayout();
			// 
			// toolBar
			// 
			this.toolBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolBar.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
																			 this.okButton,
																			 this.cancelButton,
																			 this.helpButton});
			this.toolBar.Location = new System.Drawing.Point(0, 195);
			this.toolBar.Name = "toolBar";
			this.toolBar.Size = new System.Drawing.Size(330, 25);
			this.toolBar.TabIndex = 14;
			this.toolBar.Text = "";
			// 
			// okButton
			// 
			this.okButton.Text = "OK";
			this.okButton.Activate += new System.EventHandler(this.Ok_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.BeginGroup = true;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Activate += new System.EventHandler(this.Cancel_Click);
			// 
			// helpButton
			// 
			this.helpButton.BeginGroup = true;
			this.helpButton.Text = "&Help";
			this.helpButton.Activate += new System.EventHandler(this.Help_Click);
			// 
			// infoLabel
			// 
			this.infoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.infoLabel.Location = new System.Drawing.Point(7, 7);
			this.infoLabel.Name = "infoLabel";
			this.infoLabel.Size = new System.Drawing.Size(316, 30);
			this.infoLabel.TabIndex = 0;
			this.infoLabel.Text = "Enter the current Master Password, then the new Master Password twice.";
			// 
			// currentPasswordLabel
			// 
			this.currentPasswordLabel.Location = new System.Drawing.Point(7, 44);
			this.currentPasswordLabel.Name = "currentPasswordLabel";
			this.currentPasswordLabel.Size = new System.Drawing.Size(130, 20);
			this.currentPasswordLabel.TabIndex = 1;
			this.currentPasswordLabel.Text = "&Current Master Password";
			this.currentPasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// currentPasswordTextBox
			// 
			this.currentPasswordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.currentPasswordTextBox.Location = new System.Drawing.Point(140, 44);
			this.currentPasswordTextBox.Name = "currentPasswordTextBox";
			this.currentPasswordTextBox.PasswordChar = '*';
			this.currentPasswordTextBox.Size = new System.Drawing.Size(160, 20);
			this.currentPasswordTextBox.TabIndex = 2;
			this.currentPasswordTextBox.Enter += new System.EventHandler(this.CurrentPassword_Enter);
			// 
			// currentPasswordPicture
			// 
			this.currentPasswordPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.currentPasswordPicture.Location = new System.Drawing.Point(306, 46);
			this.currentPasswordPicture.Name = "currentPasswordPicture";
			this.currentPasswordPicture.Size = new System.Drawing.Size(16, 16);
			this.currentPasswordPicture.TabStop = false;
			// 
			// newPasswordLabel
			// 
			this.newPasswordLabel.Location = new System.Drawing.Point(7, 70);
			this.newPasswordLabel.Name = "newPasswordLabel";
			this.newPasswordLabel.Size = new System.Drawing.Size(130, 20);
			this.newPasswordLabel.TabIndex = 3;
			this.newPasswordLabel.Text = "&New Master Password";
			this.newPasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// newPasswordTextBox
			// 
			this.newPasswordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.newPasswordTextBox.Location = new System.Drawing.Point(140, 70);
			this.newPasswordTextBox.Name = "newPasswordTextBox";
			this.newPasswordTextBox.PasswordChar = '*';
			this.newPasswordTextBox.Size = new System.Drawing.Size(160, 20);
			this.newPasswordTextBox.TabIndex = 4;
			this.newPasswordTextBox.Enter += new System.EventHandler(this.NewPassword_Enter);
			this.newPasswordTextBox.TextChanged += new System.EventHandler(this.NewPassword_TextChanged);
			// 
			// newPasswordPicture
			// 
			this.newPasswordPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.newPasswordPicture.Location = new System.Drawing.Point(306, 72);
			this.newPasswordPicture.Name = "newPasswordPicture";
			this.newPasswordPicture.Size = new System.Drawing.Size(16, 16);
			this.newPasswordPicture.TabStop = false;
			// 
			// confirmPasswordLabel
			// 
			this.confirmPasswordLabel.Location = new System.Drawing.Point(7, 96);
			this.confirmPasswordLabel.Name = "confirmPasswordLabel";
			this.confirmPasswordLabel.Size = new System.Drawing.Size(130, 20);
			this.confirmPasswordLabel.TabIndex = 5;
			this.confirmPasswordLabel.Text = "Con&firm Master Password";
			this.confirmPasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// confirmPasswordTextBox
			// 
			this.confirmPasswordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.confirmPasswordTextBox.Location = new System.Drawing.Point(140, 96);
			this.confirmPasswordTextBox.Name = "confirmPasswordTextBox";
			this.confirmPasswordTextBox.PasswordChar = '*';
			this.confirmPasswordTextBox.Size = new System.Drawing.Size(160, 20);
			this.confirmPasswordTextBox.TabIndex = 6;
			this.confirmPasswordTextBox.Enter += new System.EventHandler(this.ConfirmPassword_Enter);
			// 
			// confirmPasswordPicture
			// 
			this.confirmPasswordPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.confirmPasswordPicture.Location = new System.Drawing.Point(306, 98);
			this.confirmPasswordPicture.Name = "confirmPasswordPicture";
			this.confirmPasswordPicture.Size = new System.Drawing.Size(16, 16);
			this.confirmPasswordPicture.TabStop = false;
			// 
			// strengthLabel
			// 
			this.strengthLabel.Location = new System.Drawing.Point(7, 124);
			this.strengthLabel.Name = "strengthLabel";
			this.strengthLabel.Size = new System.Drawing.Size(130, 20);
			this.strengthLabel.TabIndex = 7;
			this.strengthLabel.Text = "Strength";
			this.strengthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// strengthProgressBar
			// 
			this.strengthProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.strengthProgressBar.Location = new System.Drawing.Point(140, 126);
			this.strengthProgressBar.Maximum = 10;
			this.strengthProgressBar.Name = "strengthProgressBar";
			this.strengthProgressBar.Size = new System.Drawing.Size(160, 16);
			this.strengthProgressBar.TabIndex = 8;
			// 
			// combinationsCaptionLabel
			// 
			this.combinationsCaptionLabel.Location = new System.Drawing.Point(7, 150);
			this.combinationsCaptionLabel.Name = "combinationsCaptionLabel";
			this.combinationsCaptionLabel.Size = new System.Drawing.Size(130, 20);
			this.combinationsCaptionLabel.TabIndex = 9;
			this.combinationsCaptionLabel.Text = "Combinations";
			this.combinationsCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// combinationsLabel
			// 
			this.combinationsLabel.Location = new System.Drawing.Point(140, 150);
			this.combinationsLabel.Name = "combinationsLabel";
			this.combinationsLabel.Size = new System.Drawing.Size(160, 20);
			this.combinationsLabel.TabIndex = 10;
			this.combinationsLabel.Text = "1";
			this.combinationsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// MasterPasswordForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(330, 220);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.combinationsLabel,
																		  this.combinationsCaptionLabel,
																		  this.strengthProgressBar,
																		  this.strengthLabel,
																		  this.confirmPasswordPicture,
																		  this.confirmPasswordTextBox,
																		  this.confirmPasswordLabel,
																		  this.newPasswordPicture,
																		  this.newPasswordTextBox,
																		  this.newPasswordLabel,
																		  this.currentPasswordPicture,
																		  this.currentPasswordTextBox,
																		  this.currentPasswordLabel,
																		  this.infoLabel,
																		  this.toolBar});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MasterPasswordForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Master Password";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MasterPasswordForm_KeyDown);
			this.Load += new System.EventHandler(this.MasterPasswordForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.toolBar)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
