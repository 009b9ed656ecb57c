/*
 * Lets the user view and edit the owner name, email and license key held in AccessManagerCore,
 * then validates and stores them. Load copies the three values into the text boxes and snapshots
 * the two evaluation flags before any edit. OK writes the boxes back to the core, runs license
 * validation and compares the flags with that snapshot. With an unchanged status it saves the
 * three values to the settings store and closes. With a changed status it either rolls the flags
 * back after a failed refresh, or shows progress, saves passwords and settings and exits the
 * application.
 */
namespace ZALVETIA.AccessManager
{
	using System;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	using System.Windows.Forms;
	using TD.SandBar;
	using ZALVETIA.Utilities;

	public partial class FormRegister : Form
	{
		private DataAccess dataAccess;
		/// <summary>
		/// Snapshot of AccessManagerCore.isEvaluationUser taken in Load; OK compares against it,
		/// and restores it when an evaluation refresh fails.
		/// </summary>
		private bool OwnerKeyBeforeForm;
		/// <summary>
		/// Snapshot of AccessManagerCore.showUpgradePrompt, used the same way as the field above.
		/// </summary>
		private bool OwnerAllowEvaluationBeforeForm;
		private TD.SandBar.ToolBar toolBarMain;
		private ButtonItem buttonOK;
		private ButtonItem buttonCancel;
		private ButtonItem buttonHelp;
		private TextBox textBoxKey;
		private TextBox textBoxEmail;
		private Label labelWebSite;
		private Label labelKey;
		private TextBox textBoxName;
		private Label labelName;
		private ButtonItem buttonClear;
		private AppMessenger messenger;
		private System.ComponentModel.Container components;

		public FormRegister()
		{
			this.messenger = new AppMessenger("Access Manager");
			this.dataAccess = new DataAccess();
			this.components = null;
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void FormRegister_KeyDown(object sender, KeyEventArgs e)
		{
			// Each key press on the form counts as user activity.
			AccessManagerCore.LastActivity = DateTime.Now;
			// Because && binds tighter than ||, this reads as (Alt+F4) or Enter, so both keys
			// submit through OK rather than closing the form.
			if (e.Alt && (e.KeyCode == Keys.F4) || (e.KeyCode == Keys.Enter))
			{
				e.Handled = true;
				this.buttonOK_Click(sender, e);
			}
			if (e.KeyCode == Keys.Escape)
			{
				e.Handled = true;
				this.buttonCancel_Click(sender, e);
			}
			if (e.KeyCode == Keys.F1)
			{
				e.Handled = true;
				this.buttonHelp_Click(sender, e);
			}
		}

		private void FormRegister_Load(object sender, EventArgs e)
		{
			switch (AccessManagerCore.ThemeName)
			{
				case "Office 2002":
					this.toolBarMain.Renderer = new Office2002Renderer();
					break;

				case "Whidbey":
					this.toolBarMain.Renderer = new WhidbeyRenderer();
					break;

				case "Media Player":
					this.toolBarMain.Renderer = new MediaPlayerRenderer();
					break;
			}
			this.textBoxName.Text = AccessManagerCore.ownerName;
			this.textBoxEmail.Text = AccessManagerCore.ownerEmail;
			this.textBoxKey.Text = AccessManagerCore.licenseKey;
			// Taken after the boxes are filled, so OK can tell whether validation changed the
			// user's status.
			this.OwnerKeyBeforeForm = AccessManagerCore.isEvaluationUser;
			this.OwnerAllowEvaluationBeforeForm = AccessManagerCore.showUpgradePrompt;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void buttonClear_Click(object sender, EventArgs e)
		{
			this.textBoxName.Clear();
			this.textBoxEmail.Clear();
			this.textBoxKey.Clear();
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			AccessManagerCore.OpenHelp(this, "Page23.html");
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			AccessManagerCore.ownerName = this.textBoxName.Text;
			AccessManagerCore.ownerEmail = this.textBoxEmail.Text;
			AccessManagerCore.licenseKey = this.textBoxKey.Text;
			// The core fields are overwritten before validation, so they keep the new text even
			// when one of the early returns below leaves the form open.
			AccessManagerCore.ValidateLicense();
			// If the user is still in evaluation after validation while a key was typed, the key
			// was not accepted; the form stays open with a message.
			if ((AccessManagerCore.isEvaluationUser && (this.textBoxKey.Text != "")))
			{
				this.messenger.ShowLinkMessage(AccessManagerCore.LookupResource("5740"));
				return;
			}
			if ((AccessManagerCore.showUpgradePrompt != this.OwnerAllowEvaluationBeforeForm) || (AccessManagerCore.isEvaluationUser != this.OwnerKeyBeforeForm))
			{
				// Only a change into the upgrade-prompt state needs a refresh; if that refresh
				// fails, both flags go back to their snapshot values and the form stays open.
				if (AccessManagerCore.showUpgradePrompt && !AccessManagerCore.RefreshEvaluationInfo())
				{
					AccessManagerCore.isEvaluationUser = this.OwnerKeyBeforeForm;
					AccessManagerCore.showUpgradePrompt = this.OwnerAllowEvaluationBeforeForm;
					this.messenger.ShowLinkMessage(AccessManagerCore.LookupResource("5750"));
					return;
				}
				FormProgress progress = new FormProgress();
				progress.ShowDialog(this);
				this.messenger.ShowLinkMessage(AccessManagerCore.LookupResource("3310"));
				DataStore.SavePasswords();
				AccessManagerCore.SettingsStore.Save();
				Application.Exit();
			}
			// Persist the three values under the Main section, then save the store before closing.
			AccessManagerCore.SettingsStore.SetValue("Main", "OwnerName", this.textBoxName.Text);
			AccessManagerCore.SettingsStore.SetValue("Main", "OwnerEmail", this.textBoxEmail.Text);
			AccessManagerCore.SettingsStore.SetValue("Main", string.Intern(StringDecoder.Decode("", 1235534221)), this.textBoxKey.Text);
			AccessManagerCore.SettingsStore.Save();
			base.Close();
		}
	}
}
