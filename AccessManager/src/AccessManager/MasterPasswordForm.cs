/*
 * Changes the master password stored in the current user's row of DataStore.users. Load finds that
 * row by AccessManagerCore.userName. When the row's master password is empty, Load disables the
 * current-password box, since there is nothing to match. Ok_Click checks, in order, that the row
 * exists, that the new value is not "<None>", that the current entry matches the stored value and
 * that the confirmation matches. Only then does it write the new value and save the users.
 * Entering a password box opens AccessManagerCore's keyboard for that box. Typing a new password
 * updates a strength bar and a combinations label.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TD.SandBar;
using System.Data;

using ZALVETIA.Utilities;

namespace ZALVETIA.AccessManager
{
	public partial class MasterPasswordForm : Form
	{
        private AppMessenger messenger;
		/// <summary>
		/// Row for AccessManagerCore.userName, found at load; it stays null when no user matches,
		/// and Ok_Click then stops with a message.
		/// </summary>
		private DataRow userRow;

		private TD.SandBar.ToolBar toolBar;
		private ButtonItem okButton;
		private ButtonItem cancelButton;
		private TextBox currentPasswordTextBox;
		private Label currentPasswordLabel;
		private TextBox newPasswordTextBox;
		private Label newPasswordLabel;
		private TextBox confirmPasswordTextBox;
		private Label confirmPasswordLabel;
        private Label infoLabel;
		private ButtonItem helpButton;
		private ProgressBar strengthProgressBar;
		private Label strengthLabel;
		private Label combinationsLabel;
        private Label combinationsCaptionLabel;
		private PictureBox currentPasswordPicture;
		private PictureBox newPasswordPicture;
		private PictureBox confirmPasswordPicture;

		private ToolTip toolTip;
		private IContainer components;

		public MasterPasswordForm()
		{
            messenger = new AppMessenger("Access Manager");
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

		private void MasterPasswordForm_KeyDown(object sender, KeyEventArgs e)
		{
            AccessManagerCore.LastActivity = DateTime.Now;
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

		private void MasterPasswordForm_Load(object sender, EventArgs e)
		{
			switch (AccessManagerCore.ThemeName)
			{
				case "Office 2002": toolBar.Renderer = new Office2002Renderer();break;
				case "Whidbey": toolBar.Renderer = new WhidbeyRenderer();break;
				case "Media Player": toolBar.Renderer = new MediaPlayerRenderer();break;
			}
			
			toolTip.Active = AccessManagerCore.SettingsStore.GetValue("Options", "ShowTooltips", true);
			userRow = messenger.FindRowByValue(DataStore.users, "Username", AccessManagerCore.userName);
			
			// An empty stored value means no master password is set yet; the disabled box cannot
			// be typed into, so Ok_Click compares the empty stored value against the box's
			// unchanged text.
			if (userRow != null && userRow["Master Password"].ToString() == "")
			{
				currentPasswordLabel.Enabled = false;
				currentPasswordPicture.Visible = false;
				currentPasswordTextBox.Enabled = false;
			}
			
			// Evaluation users get no pictures beside the boxes and keep the plain title; other
			// users get " - " and their user name appended to the title.
			if (AccessManagerCore.isEvaluationUser)
			{
				currentPasswordPicture.Visible = false;
				newPasswordPicture.Visible = false;
				confirmPasswordPicture.Visible = false;
			}
			else
			{
				Text += " - " + AccessManagerCore.userName;
			}
		}
		
		private void Cancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void Help_Click(object sender, EventArgs e)
		{
			AccessManagerCore.OpenHelp(this, @"Set the Master Password.html");
		}

		private void Ok_Click(object sender, EventArgs e)
		{
			if (userRow == null)
			{
                messenger.ShowLinkMessage("Cannot find user '" + AccessManagerCore.userName + "'.");
				return;
			}

			// The literal text "<None>" is rejected as a new password before any other check.
			if (newPasswordTextBox.Text == "<None>")
			{
                messenger.ShowLinkMessage("Master Password cannot be '<None>'.");
				return;
			}

			// Plain string comparison against the stored value, so case matters, and an empty
			// stored value matches an empty box.
			if (userRow["Master Password"].ToString() != currentPasswordTextBox.Text)
			{
                messenger.ShowLinkMessage("Incorrect password.");
				currentPasswordTextBox.Focus();
				return;
			}

			// Checked after the current password, so a wrong current password is reported first.
			if (newPasswordTextBox.Text != confirmPasswordTextBox.Text)
			{
                messenger.ShowLinkMessage("Confirm Master Password do not match.");
				newPasswordTextBox.Focus();
				return;
			}

			// The wait cursor covers only the write and the save, and is reset before the form
			// closes.
			Cursor.Current = Cursors.WaitCursor;
			// An empty new password with an empty confirmation passes every check and is stored;
			// the next Load then disables the current-password box.
			userRow["Master Password"] = newPasswordTextBox.Text;
			DataStore.SaveUsers();

			Cursor.Current = Cursors.Default;
			Close();
		}

		/// <summary>
		/// Each of the three Enter handlers opens the keyboard for its own box, with a caption
		/// naming that box.
		/// </summary>
		private void ConfirmPassword_Enter(object sender, EventArgs e)
		{
			AccessManagerCore.ShowKeyboard(this, confirmPasswordTextBox, "Confirm Master Password");
		}

		private void CurrentPassword_Enter(object sender, EventArgs e)
		{
			AccessManagerCore.ShowKeyboard(this, currentPasswordTextBox, "Current Master Password");
		}

		private void NewPassword_Enter(object sender, EventArgs e)
		{
			AccessManagerCore.ShowKeyboard(this, newPasswordTextBox, "New Master Password");

		}

		private void NewPassword_TextChanged(object sender, System.EventArgs e)
		{
			// The bar follows the length capped at 10, so a 14-character password shows the same
			// value as a 10-character one.
			strengthProgressBar.Value = Math.Min(newPasswordTextBox.Text.Length, 10);

			// The label text comes from a fixed table keyed by length; lengths 0 to 20 have
			// entries, and 21 or more show "Number too large".
			switch (newPasswordTextBox.Text.Length)
			{
				case 0: combinationsLabel.Text = "1";  break;
				case 1: combinationsLabel.Text = "65"; break;
				case 2: combinationsLabel.Text = "4,225"; break;
				case 3: combinationsLabel.Text = "274,625"; break;
				case 4: combinationsLabel.Text = "18 million"; break;
				case 5: combinationsLabel.Text = "1,160 million"; break;
				case 6: combinationsLabel.Text = "75 billion"; break;
				case 7: combinationsLabel.Text = "4,902 billion"; break;
				case 8: combinationsLabel.Text = "319 trillion"; break;
				case 9: combinationsLabel.Text = "20,712 trillion"; break;
				case 10: combinationsLabel.Text = "1.35E + 18"; break;
				case 11: combinationsLabel.Text = "8.75E + 19"; break;
				case 12: combinationsLabel.Text = "5.69E + 21"; break;
				case 13: combinationsLabel.Text = "3.70E + 23"; break;
				case 14: combinationsLabel.Text = "2.40E + 25"; break;
				case 15: combinationsLabel.Text = "1.56E + 27"; break;
				case 16: combinationsLabel.Text = "1.02E + 29"; break;
				case 17: combinationsLabel.Text = "6.60E + 30"; break;
				case 18: combinationsLabel.Text = "4.29E + 32"; break;
				case 19: combinationsLabel.Text = "2.79E + 34"; break;
				case 20: combinationsLabel.Text = "1.81E + 36"; break;
				default: combinationsLabel.Text = "Number too large"; break;
			}

		}
	}
}
