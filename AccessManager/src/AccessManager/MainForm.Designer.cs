using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZALVETIA.AccessManager
{
	partial class MainForm
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolBar = new TD.SandBar.ToolBar();
			this.okButton = new TD.SandBar.ButtonItem();
			this.clearButton = new TD.SandBar.ButtonItem();
			this.cancelButton = new TD.SandBar.ButtonItem();
			this.helpButton = new TD.SandBar.ButtonItem();
			this.ownerNameLabel = new System.Windows.Forms.Label();
			this.ownerNameTextBox = new System.Windows.Forms.TextBox();
			this.ownerEmailLabel = new System.Windows.Forms.Label();
			this.ownerEmailTextBox = new System.Windows.Forms.TextBox();
			this.sendPasswordLabel = new System.Windows.Forms.Label();
			this.sendPasswordTextBox = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.toolBar)).BeginInit();
			this.SuspendLayout();
			// 
			// toolBar
			// 
			this.toolBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolBar.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
																			 this.okButton,
																			 this.clearButton,
																			 this.cancelButton,
																			 this.helpButton});
			this.toolBar.Location = new System.Drawing.Point(0, 93);
			this.toolBar.Name = "toolBar";
			this.toolBar.Size = new System.Drawing.Size(310, 25);
			this.toolBar.TabIndex = 6;
			this.toolBar.Text = "";
			// 
			// okButton
			// 
			this.okButton.Text = "OK";
			this.okButton.Activate += new System.EventHandler(this.Ok_Click);
			// 
			// clearButton
			// 
			this.clearButton.BeginGroup = true;
			this.clearButton.Text = "C&lear";
			this.clearButton.Activate += new System.EventHandler(this.Clear_Click);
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
			// ownerNameLabel
			// 
			this.ownerNameLabel.Location = new System.Drawing.Point(7, 8);
			this.ownerNameLabel.Name = "ownerNameLabel";
			this.ownerNameLabel.Size = new System.Drawing.Size(90, 20);
			this.ownerNameLabel.TabIndex = 0;
			this.ownerNameLabel.Text = "Owner &name";
			this.ownerNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ownerNameTextBox
			// 
			this.ownerNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ownerNameTextBox.Location = new System.Drawing.Point(100, 8);
			this.ownerNameTextBox.Name = "ownerNameTextBox";
			this.ownerNameTextBox.Size = new System.Drawing.Size(203, 20);
			this.ownerNameTextBox.TabIndex = 1;
			// 
			// ownerEmailLabel
			// 
			this.ownerEmailLabel.Location = new System.Drawing.Point(7, 35);
			this.ownerEmailLabel.Name = "ownerEmailLabel";
			this.ownerEmailLabel.Size = new System.Drawing.Size(90, 20);
			this.ownerEmailLabel.TabIndex = 2;
			this.ownerEmailLabel.Text = "Owner &e-mail";
			this.ownerEmailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ownerEmailTextBox
			// 
			this.ownerEmailTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ownerEmailTextBox.Location = new System.Drawing.Point(100, 35);
			this.ownerEmailTextBox.Name = "ownerEmailTextBox";
			this.ownerEmailTextBox.Size = new System.Drawing.Size(203, 20);
			this.ownerEmailTextBox.TabIndex = 3;
			// 
			// sendPasswordLabel
			// 
			this.sendPasswordLabel.Location = new System.Drawing.Point(7, 62);
			this.sendPasswordLabel.Name = "sendPasswordLabel";
			this.sendPasswordLabel.Size = new System.Drawing.Size(90, 20);
			this.sendPasswordLabel.TabIndex = 4;
			this.sendPasswordLabel.Text = "&Key";
			this.sendPasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// sendPasswordTextBox
			// 
			this.sendPasswordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.sendPasswordTextBox.Location = new System.Drawing.Point(100, 62);
			this.sendPasswordTextBox.Name = "sendPasswordTextBox";
			this.sendPasswordTextBox.Size = new System.Drawing.Size(203, 20);
			this.sendPasswordTextBox.TabIndex = 5;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(310, 118);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.sendPasswordTextBox,
																		  this.sendPasswordLabel,
																		  this.ownerEmailTextBox,
																		  this.ownerEmailLabel,
																		  this.ownerNameTextBox,
																		  this.ownerNameLabel,
																		  this.toolBar});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Register";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.toolBar)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
