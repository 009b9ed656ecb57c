namespace ZALVETIA.AccessManager
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	partial class FormRegister
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolBarMain = new TD.SandBar.ToolBar();
			this.buttonOK = new TD.SandBar.ButtonItem();
			this.buttonClear = new TD.SandBar.ButtonItem();
			this.buttonCancel = new TD.SandBar.ButtonItem();
			this.buttonHelp = new TD.SandBar.ButtonItem();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelWebSite = new System.Windows.Forms.Label();
			this.textBoxEmail = new System.Windows.Forms.TextBox();
			this.labelKey = new System.Windows.Forms.Label();
			this.textBoxKey = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.toolBarMain)).BeginInit();
			this.SuspendLayout();
			// 
			// toolBarMain
			// 
			this.toolBarMain.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolBarMain.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
																			 this.buttonOK,
																			 this.buttonClear,
																			 this.buttonCancel,
																			 this.buttonHelp});
			this.toolBarMain.Location = new System.Drawing.Point(0, 93);
			this.toolBarMain.Name = "toolBarMain";
			this.toolBarMain.Size = new System.Drawing.Size(310, 25);
			this.toolBarMain.TabIndex = 6;
			this.toolBarMain.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.Text = "OK";
			this.buttonOK.Activate += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonClear
			// 
			this.buttonClear.BeginGroup = true;
			this.buttonClear.Text = "C&lear";
			this.buttonClear.Activate += new System.EventHandler(this.buttonClear_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.BeginGroup = true;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Activate += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.BeginGroup = true;
			this.buttonHelp.Text = "&Help";
			this.buttonHelp.Activate += new System.EventHandler(this.buttonHelp_Click);
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(7, 8);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(90, 20);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "&Name";
			this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxName
			// 
			this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxName.Location = new System.Drawing.Point(100, 8);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(203, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// labelWebSite
			// 
			this.labelWebSite.Location = new System.Drawing.Point(7, 35);
			this.labelWebSite.Name = "labelWebSite";
			this.labelWebSite.Size = new System.Drawing.Size(90, 20);
			this.labelWebSite.TabIndex = 2;
			this.labelWebSite.Text = "&E-mail";
			this.labelWebSite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxEmail
			// 
			this.textBoxEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxEmail.Location = new System.Drawing.Point(100, 35);
			this.textBoxEmail.Name = "textBoxEmail";
			this.textBoxEmail.Size = new System.Drawing.Size(203, 20);
			this.textBoxEmail.TabIndex = 3;
			// 
			// labelKey
			// 
			this.labelKey.Location = new System.Drawing.Point(7, 62);
			this.labelKey.Name = "labelKey";
			this.labelKey.Size = new System.Drawing.Size(90, 20);
			this.labelKey.TabIndex = 4;
			this.labelKey.Text = "&Key";
			this.labelKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxKey
			// 
			this.textBoxKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxKey.Location = new System.Drawing.Point(100, 62);
			this.textBoxKey.Name = "textBoxKey";
			this.textBoxKey.Size = new System.Drawing.Size(203, 20);
			this.textBoxKey.TabIndex = 5;
			// 
			// FormRegister
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(310, 118);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.textBoxKey,
																		  this.labelKey,
																		  this.textBoxEmail,
																		  this.labelWebSite,
																		  this.textBoxName,
																		  this.labelName,
																		  this.toolBarMain});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormRegister";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Register";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormRegister_KeyDown);
			this.Load += new System.EventHandler(this.FormRegister_Load);
			((System.ComponentModel.ISupportInitialize)(this.toolBarMain)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
