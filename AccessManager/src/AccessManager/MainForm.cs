/*
 * Lets the user edit the owner name, owner email and license key held as static values on
 * AccessManagerCore, and applies them on OK. Load copies those values into the text boxes and
 * records the evaluation and upgrade-prompt flags. Ok_Click writes the boxes back, validates the
 * license and compares both flags with the recorded ones. If either flag changed, it shows a
 * progress dialog, saves passwords and settings and exits the application. Otherwise it stores the
 * three values in the "Main" section of the settings store and closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TD.SandBar;

using ZALVETIA.Utilities;

namespace ZALVETIA.AccessManager
{
	public partial class MainForm : Form
	{
		private AppMessenger messenger = new AppMessenger("Access Manager");
		private DataAccess dataAccess = new DataAccess();

		/// <summary>
		/// Snapshot of AccessManagerCore.isEvaluationUser taken at load; Ok_Click compares against
		/// it to detect a change and restores it when the server refresh fails.
		/// </summary>
		private bool originalEditionFlag = false;
		private bool originalOnlineFlag = false;

		private TD.SandBar.ToolBar toolBar;
		private ButtonItem okButton;
		private ButtonItem cancelButton;
		private ButtonItem helpButton;
		private TextBox sendPasswordTextBox;
		private TextBox ownerEmailTextBox;
		private Label ownerEmailLabel;
		private Label sendPasswordLabel;
		private TextBox ownerNameTextBox;
		private Label ownerNameLabel;
		private ButtonItem clearButton;
		private Container components = null;

		public MainForm()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void MainForm_KeyDown(object sender, KeyEventArgs e)
		{
            // The shared activity timestamp is updated on every key press, whatever the key.
            AccessManagerCore.LastActivity = DateTime.Now;
			// Alt+F4 is treated like Enter, so it goes through Ok_Click and applies the edits
			// instead of just closing.
			if ((e.Alt && e.KeyCode == Keys.F4) || e.KeyCode == Keys.Enter)
			{
 				e.Handled = true; 
				Ok_Click(sender, e);
			}
			if (e.KeyCode == Keys.Escape)
			{
 				e.Handled = true; 
				Cancel_Click(sender, e);
			}
			if (e.KeyCode == Keys.F1)
			{
 				e.Handled = true; 
				Help_Click(sender, e);
			}

		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// A theme name not listed here leaves the toolbar renderer unchanged.
			switch (AccessManagerCore.ThemeName)
			{
				case "Office 2002": toolBar.Renderer = new Office2002Renderer();break;
                case "Whidbey": toolBar.Renderer = new WhidbeyRenderer(); break;
                case "Media Player": toolBar.Renderer = new MediaPlayerRenderer(); break;
			}

			ownerNameTextBox.Text = AccessManagerCore.ownerName;
			ownerEmailTextBox.Text = AccessManagerCore.ownerEmail;
			sendPasswordTextBox.Text = AccessManagerCore.licenseKey;
			// Both flags are recorded before any edit, so they reflect the state when the form
			// opened.
			originalEditionFlag = AccessManagerCore.isEvaluationUser;
			originalOnlineFlag = AccessManagerCore.showUpgradePrompt;
		}

		private void Cancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void Clear_Click(object sender, EventArgs e)
		{
			ownerNameTextBox.Clear();
			ownerEmailTextBox.Clear();
			sendPasswordTextBox.Clear();
		}

		private void Help_Click(object sender, EventArgs e)
		{
			AccessManagerCore.OpenHelp(this, @"Upgrade to the Professional edition.html");
		}

		private void Ok_Click(object sender, EventArgs e)
		{
			AccessManagerCore.ownerName = ownerNameTextBox.Text;
			AccessManagerCore.ownerEmail = ownerEmailTextBox.Text;
			AccessManagerCore.licenseKey = sendPasswordTextBox.Text;
            // Runs after the three values are copied in, so it sees the key just typed; the checks
            // below read the flags after this call.
            AccessManagerCore.ValidateLicense();

			// A non-empty key that still leaves the user in evaluation mode shows a message and
			// keeps the form open, with nothing written to the settings store.
			if (AccessManagerCore.isEvaluationUser && sendPasswordTextBox.Text != "")
			{
                messenger.ShowLinkMessage("Subscribe to the Professional edition.");
				return;
			}

			if (AccessManagerCore.showUpgradePrompt != originalOnlineFlag || AccessManagerCore.isEvaluationUser != originalEditionFlag)
			{
				// When the prompt flag is now on, evaluation info must be refreshed; if that
				// fails, both flags go back to their snapshots before returning.
				if (AccessManagerCore.showUpgradePrompt && !AccessManagerCore.RefreshEvaluationInfo())
				{
					AccessManagerCore.isEvaluationUser = originalEditionFlag;
					AccessManagerCore.showUpgradePrompt = originalOnlineFlag;
	                messenger.ShowLinkMessage("Cannot access web server.");
	                return;
				}

				FormProgress updateForm = new FormProgress();
				updateForm.MessageLabel.Text = "Updating, please wait...";
				updateForm.ShowDialog(this);
				messenger.ShowLinkMessage("Please re-start Access Manager to complete the update process.");
				// Passwords and settings are saved before Application.Exit is called.
				DataStore.SavePasswords();

				AccessManagerCore.SettingsStore.Save();
				Application.Exit();
			}

            // Reached when neither flag changed; the three values go under the "Main" section.
            AccessManagerCore.SettingsStore.SetValue("Main", "OwnerName", ownerNameTextBox.Text);
            AccessManagerCore.SettingsStore.SetValue("Main", "OwnerEmail", ownerEmailTextBox.Text);
            AccessManagerCore.SettingsStore.SetValue("Main", "SendPassword", sendPasswordTextBox.Text);

            AccessManagerCore.SettingsStore.Save();

			Close();
		}

	}
}
