/*
 * A dialog that changes the Owner value of a password row, either for that one row or for every
 * password held by the current owner. The caller must set OwnerRow before the form loads. Load
 * then shows the current owner and picks a toolbar renderer from the theme name. OK, Enter or
 * Alt+F4 checks the typed name against the users table and then does one of two things: it writes
 * the row and calls SavePasswords, or, after a yes/no question, calls DataStore.ReassignOwner. It
 * then closes with DialogResult OK. Cancel and Escape close without setting a result, and F1 opens
 * a help page.
 */
namespace ZALVETIA.AccessManager
{using ZALVETIA.Utilities;

	public partial class FormOwner : System.Windows.Forms.Form
	{
		/// <summary>
		/// This row's Owner column is shown on load and is overwritten when the single-password
		/// option is chosen. It is internal so the calling code can set it.
		/// </summary>
		internal System.Data.DataRow OwnerRow;
		private TD.SandBar.ButtonItem buttonItem1;
		private TD.SandBar.ButtonItem btnOK;
		private TD.SandBar.ButtonItem btnCancel;
		private TD.SandBar.ButtonItem btnHelp;
		private TD.SandBar.ToolBar tbCommand;
		private System.Windows.Forms.Label lblCurrentOwner;
		private System.Windows.Forms.Label lblCurrentOwnerLabel;
		private System.Windows.Forms.TextBox txtNewOwner;
		private System.Windows.Forms.Label lblNewOwner;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.RadioButton optThisPassword;
		private System.Windows.Forms.RadioButton optAllPasswords;
		/// <summary>
		/// This messenger handles every prompt in the form: the empty-name and unknown-user
		/// messages and the yes/no confirmation. It also does the users-table lookup.
		/// </summary>
		private ZALVETIA.Utilities.AppMessenger messenger;
		/// <summary>
		///	Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormOwner()
		{
			messenger = new ZALVETIA.Utilities.AppMessenger (
				"Access Manager");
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
			// Managed components are released only when called through Dispose, not from a
			// finalizer.
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new 
				System.Resources.ResourceManager(typeof(FormOwner));
			this.buttonItem1 = new TD.SandBar.ButtonItem();
			this.btnOK = new TD.SandBar.ButtonItem();
			this.btnCancel = new TD.SandBar.ButtonItem();
			this.btnHelp = new TD.SandBar.ButtonItem();
			this.tbCommand = new TD.SandBar.ToolBar();
			this.lblCurrentOwner = new System.Windows.Forms.Label();
			this.lblCurrentOwnerLabel = new System.Windows.Forms.Label();
			this.txtNewOwner = new System.Windows.Forms.TextBox();
			this.lblNewOwner = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.optThisPassword = new System.Windows.Forms.RadioButton();
			this.optAllPasswords = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// buttonItem1
			// 
			this.buttonItem1.Icon = ((System.Drawing.Icon)
				(resources.GetObject("buttonItem1.Icon")));
			this.buttonItem1.Text = "OK";
			// 
			// btnOK
			// 
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject(
				"btnOK.Image")));
			this.btnOK.Text = "OK";
			this.btnOK.Activate += new System.EventHandler(this.btnOK_Activate);
			// 
			// btnCancel
			// 
			this.btnCancel.BeginGroup = true;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Activate += new System.EventHandler(this.btnCancel_Activate);
			// 
			// btnHelp
			// 
			this.btnHelp.BeginGroup = true;
			this.btnHelp.Text = "&Help";
			this.btnHelp.Activate += new System.EventHandler(this.btnHelp_Activate);
			// 
			// tbCommand
			// 
			this.tbCommand.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tbCommand.Guid = System.Guid.NewGuid();
			this.tbCommand.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
																  this.btnOK,
																  this.btnCancel,
																  
																  this.btnHelp});
			this.tbCommand.Location = new System.Drawing.Point(0, 147);
			this.tbCommand.Name = "tbCommand";
			this.tbCommand.Size = new System.Drawing.Size(246, 24);
			this.tbCommand.TabIndex = 7;
			this.tbCommand.Text = "";
			// 
			// lblCurrentOwner
			// 
			this.lblCurrentOwner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblCurrentOwner.BackColor = System.Drawing.SystemColors.Window;
			this.lblCurrentOwner.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCurrentOwner.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblCurrentOwner.Location = new System.Drawing.Point(91, 89);
			this.lblCurrentOwner.Name = "lblCurrentOwner";
			this.lblCurrentOwner.Size = new System.Drawing.Size(148, 20);
			this.lblCurrentOwner.TabIndex = 6;
			this.lblCurrentOwner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCurrentOwnerLabel
			// 
			this.lblCurrentOwnerLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblCurrentOwnerLabel.Location = new System.Drawing.Point(7, 89);
			this.lblCurrentOwnerLabel.Name = "lblCurrentOwnerLabel";
			this.lblCurrentOwnerLabel.Size = new System.Drawing.Size(77, 20);
			this.lblCurrentOwnerLabel.TabIndex = 5;
			this.lblCurrentOwnerLabel.Text = "Current owner";
			this.lblCurrentOwnerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtNewOwner
			// 
			this.txtNewOwner.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtNewOwner.Location = new System.Drawing.Point(91, 118);
			this.txtNewOwner.MaxLength = 250;
			this.txtNewOwner.Name = "txtNewOwner";
			this.txtNewOwner.Size = new System.Drawing.Size(148, 20);
			this.txtNewOwner.TabIndex = 1;
			this.txtNewOwner.Text = "";
			// 
			// lblNewOwner
			// 
			this.lblNewOwner.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblNewOwner.Location = new System.Drawing.Point(7, 118);
			this.lblNewOwner.Name = "lblNewOwner";
			this.lblNewOwner.Size = new System.Drawing.Size(77, 20);
			this.lblNewOwner.TabIndex = 0;
			this.lblNewOwner.Text = "&New owner";
			this.lblNewOwner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblInfo
			// 
			this.lblInfo.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.lblInfo.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblInfo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lblInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblInfo.Location = new System.Drawing.Point(7, 7);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(232, 19);
			this.lblInfo.TabIndex = 2;
			this.lblInfo.Text = "Enter the name of a new owner for:";
			this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// optThisPassword
			// 
			this.optThisPassword.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.optThisPassword.Checked = true;
			this.optThisPassword.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optThisPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.optThisPassword.Location = new System.Drawing.Point(7, 35);
			this.optThisPassword.Name = "optThisPassword";
			this.optThisPassword.Size = new System.Drawing.Size(232, 20);
			this.optThisPassword.TabIndex = 3;
			this.optThisPassword.TabStop = true;
			this.optThisPassword.Text = "&This password only";
			// 
			// optAllPasswords
			// 
			this.optAllPasswords.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.optAllPasswords.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optAllPasswords.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.optAllPasswords.Location = new System.Drawing.Point(7, 62);
			this.optAllPasswords.Name = "optAllPasswords";
			this.optAllPasswords.Size = new System.Drawing.Size(232, 20);
			this.optAllPasswords.TabIndex = 4;
			this.optAllPasswords.Text = "&All passwords belonging to the current owner";
			// 
			// FormOwner
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(246, 171);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																 this.lblInfo,
																 this.optAllPasswords,
																 this.optThisPassword,
																 this.txtNewOwner,
																 this.lblNewOwner,
																 this.lblCurrentOwner,
																 this.lblCurrentOwnerLabel,
																 this.tbCommand});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.KeyPreview = true;
			this.Name = "FormOwner";
			this.ShowInTaskbar = false;
			this.StartPosition = 
				System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Change Password Owner";
			this.Load += new System.EventHandler(this.FormOwner_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(
				this.FormOwner_KeyDown);
			this.ResumeLayout(false);

		}
		#endregion

		private void FormOwner_KeyDown(object sender, 
			System.Windows.Forms.KeyEventArgs e)
		{
			// Every key press counts as user activity, so the shared last-activity time is
			// refreshed before any other handling.
			AccessManagerCore.LastActivity = System.DateTime.Now;
			// Alt+F4 and Enter both run the OK path rather than closing the dialog. KeyPreview
			// lets the form see these keys even when the text box has focus.
			if ((e.Alt && e.KeyCode == System.Windows.Forms.Keys.F4) || 
				e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				e.Handled = true;
				// The key checks are separate ifs rather than else-ifs, but no single key matches
				// more than one of them.
				btnOK_Activate(sender, e);
			}
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				e.Handled = true;
				btnCancel_Activate(sender, e);
			}
			if (e.KeyCode == System.Windows.Forms.Keys.F1)
			{
				e.Handled = true;
				btnHelp_Activate(sender, e);
			}
		}

		private void FormOwner_Load(object sender, 
			System.EventArgs e)
		{
			// Any other renderer name leaves the toolbar's default renderer in place.
			switch (ZALVETIA.AccessManager.AccessManagerCore.ThemeName)
			{
				case "Office 2002":
					tbCommand.Renderer = new TD.SandBar.Office2002Renderer();
					break;
				case "Whidbey":
					tbCommand.Renderer = new TD.SandBar.WhidbeyRenderer();
					break;
				case "Media Player":
					tbCommand.Renderer = new ZALVETIA.Utilities.MediaPlayerRenderer();
					break;
			}
			// OwnerRow must be assigned before the form is shown, because its Owner value is read
			// here on load.
			this.lblCurrentOwner.Text = OwnerRow["Owner"].ToString();
		}

		private void btnCancel_Activate(object sender, System.EventArgs e)
		{
			// DialogResult is not set here, so the caller cannot read OK for a cancelled dialog.
			Close();
		}

		private void btnHelp_Activate(object sender, System.EventArgs e)
		{
			// The help page name is fixed, and this form is passed as the owner.
			AccessManagerCore.OpenHelp (this, "Page17.html");
		}

		private void btnOK_Activate(object sender, 
			System.EventArgs e)
		{
			// Only a fully empty entry is rejected. Whitespace or other text goes on to the user
			// lookup.
			if (txtNewOwner.Text ==  "")
			{
				messenger.ShowLinkMessage (
					AccessManagerCore.LookupResource("2810"));
				txtNewOwner.Focus ();
				return;
			}
			// The new owner must match a Username in the users table. A null result is treated as
			// an unknown user, and the dialog stays open.
			if (messenger.FindRowByValue(
				ZALVETIA.AccessManager.DataStore.users, "Username", txtNewOwner.Text
				) == null)
			{
				messenger.ShowLinkMessage (txtNewOwner.Text + 
					AccessManagerCore.LookupResource ("2820"));
				return;
			}

			System.Windows.Forms.Cursor.Current = 
				System.Windows.Forms.Cursors.WaitCursor;

			// Both radio buttons share one container, so checking one clears the other. At most
			// one of the two branches below runs.
			if (this.optThisPassword.Checked )
			{
				OwnerRow["Owner"] = txtNewOwner.Text;
				// Only this single row is changed before the save, even if the old owner has other
				// passwords.
				ZALVETIA.AccessManager.DataStore.SavePasswords();
			}
			if (optAllPasswords.Checked )
			{
				// The question names the owner shown at load, which is the one passed to
				// ReassignOwner.
				string question = AccessManagerCore.LookupResource(
					"2830") + lblCurrentOwner.Text + "?";

				// If the user declines, nothing is changed, but the dialog still closes with OK.
				if (messenger.ShowMessage (question) == 
					System.Windows.Forms.DialogResult.Yes)
				{
					ZALVETIA.AccessManager.DataStore.ReassignOwner(lblCurrentOwner.Text, txtNewOwner.Text);
				}
			}

			// The cursor is set back to Default, not to whatever it was before.
			System.Windows.Forms.Cursor.Current = 
				System.Windows.Forms.Cursors.Default;


			// Setting the result before Close lets the caller tell a completed OK apart from
			// Cancel or Escape.
			DialogResult = System.Windows.Forms.DialogResult.OK;

			Close();
		}
	}
}
