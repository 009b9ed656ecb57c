/*
 * Lists the users in DataStore.users and lets them be added and deleted. Load builds a DataView
 * sorted by Username and fills the list box in the view's order. It also points dataAccess at
 * DataStore.ConnectionString. Add asks for a name, rejects an empty name or one already in use
 * (ignoring case), then adds and saves a row and selects the name. Delete removes the selected
 * user's passwords through dataAccess, deletes the view row at the selected list index, saves the
 * users and sets UsersChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using TD.SandBar;

using ZALVETIA.Utilities;

namespace ZALVETIA.AccessManager
{
	public partial class UserManagerForm : Form
	{
	    private AppMessenger messenger = new AppMessenger("Access Manager");
	    private DataAccess dataAccess = new DataAccess();
		private DataView usersView;
		/// <summary>
		/// Set to true after a successful delete; nothing in this form sets it back to false, and
		/// Add does not set it.
		/// </summary>
		internal bool UsersChanged = false;

		private TD.SandBar.ToolBar toolBar;
		private ButtonItem helpButton;
		private ListBox usersListBox;
		private ButtonItem addButton;
		private ButtonItem deleteButton;
		private ButtonItem closeButton;
		private Label usersLabel;
		private Container components = null;

		public UserManagerForm()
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

		private void UserManagerForm_KeyDown(object sender, KeyEventArgs e)
		{
            AccessManagerCore.LastActivity = DateTime.Now;
			if ((e.Alt && e.KeyCode == Keys.F4) || e.KeyCode == Keys.Escape)
			{
				e.Handled = true;
				Close_Click(sender, e);
			}
			if (e.KeyCode == Keys.F1)
			{
				e.Handled = true;
				Help_Click(sender, e);
			}

		}

		private void UserManagerForm_Load(object sender, EventArgs e)
		{
			switch (AccessManagerCore.ThemeName)
			{
				case "Office 2002": toolBar.Renderer = new Office2002Renderer();break;
				case "Whidbey": toolBar.Renderer = new WhidbeyRenderer();break;
				case "Media Player": toolBar.Renderer = new MediaPlayerRenderer();break;
			}
			
			// The empty filter keeps every current row, and sorting by Username fixes the list
			// order; at load, list index i names the same user as view row i.
			usersView = new DataView(DataStore.users, "", "Username", DataViewRowState.CurrentRows);

			for (int i = 0; i < usersView.Count; i++)
			{
				usersListBox.Items.Add(usersView[i]["Username"].ToString());
			}

			// Selects the first user so Delete has a selection; with no users, nothing is
			// selected.
			if (usersListBox.Items.Count > 0)
			{
				usersListBox.SelectedIndex = 0;
			}

			// The connection is set up once here; Delete's query uses it.
			dataAccess.Provider = DataAccess.DataProvider.VistaDB;
			dataAccess.ConnectionString = DataStore.ConnectionString;
		}

		private void Add_Click(object sender, EventArgs e)
		{
			FormInput dialog = new FormInput();
			dialog.Text = messenger.ApplicationName;

			dialog.ThemeName = AccessManagerCore.ThemeName;

			// New user names are limited to 50 characters.
			dialog.InputBox.MaxLength = 50;

			dialog.PromptLabel.Text = "Enter a name for the new user.";

			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				// An empty name closes the dialog without a message or a new row.
				if (dialog.InputBox.Text == "")
				{
					dialog.Dispose();
					return;
				}

				// The duplicate check ignores case, so "alice" is refused when "Alice" exists.
				for (int r = 0; r < usersView.Count; r++)
				{
					if (usersView[r]["Username"].ToString().ToLower() == dialog.InputBox.Text.ToLower())
					{
                        messenger.ShowLinkMessage("The user '" + dialog.InputBox.Text + "' already exists.");
						dialog.Dispose();
						return;
					}
				}

				Application.DoEvents();
				Cursor.Current = Cursors.WaitCursor;

				DataRow row = DataStore.users.NewRow();
				// The new id comes from DataStore.NextId for the "UserID" column of "Users".
				row["UserID"] = DataStore.NextId("UserID", "Users");
				row["Username"] = dialog.InputBox.Text;
				DataStore.users.Rows.Add(row);
				DataStore.SaveUsers();

				// The name is appended at the end of the list box and then found by exact text to
				// select it.
				usersListBox.Items.Add(dialog.InputBox.Text);

				for (int r = 0; r < usersListBox.Items.Count; r++)
				{
					if (usersListBox.Items[r].ToString() == dialog.InputBox.Text)
					{
						usersListBox.SelectedIndex = r;
					}
				}

				Cursor.Current = Cursors.Default;
			}

			dialog.Dispose();
		}

		private void Close_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void Delete_Click(object sender, EventArgs e)
		{
            string selectedName = usersListBox.Text;

			// Exact comparison, so the "Administrator" user cannot be deleted from here.
			if (selectedName == "Administrator")
			{
				messenger.ShowLinkMessage("Cannot delete the user 'Administrator'.");
				return;
			}

			string question = "Deleting this user will also delete all the passwords that they own.  Are you sure you want to delete this user?";


			if (messenger.ShowMessage(question) != DialogResult.Yes) { return; }

			Cursor.Current = Cursors.WaitCursor;

			try
			{
				dataAccess.ExecuteNonQuery("AccessID in (SELECT AccessID FROM Users INNER JOIN Passwords ON Passwords.UserID = Users.UserID WHERE Username = '" + selectedName.Replace("'", "''") + "')");

				int selectedIndex = usersListBox.SelectedIndex;

				usersView[selectedIndex].Delete();
				DataStore.SaveUsers();

				usersListBox.Items.RemoveAt(selectedIndex);

				// When the last item was removed, the selection moves up one; for example,
				// deleting index 2 of 3 leaves 2 items and selects index 1.
				if (selectedIndex == usersListBox.Items.Count)
				{
					selectedIndex--;
				}

				usersListBox.SelectedIndex = selectedIndex;
				UsersChanged = true;
			}
			catch (Exception error)
			{
				// Any failure in the query, the row delete or the save is shown as an error, and
				// the steps after the failing one are skipped.
				messenger.ShowError(error);
			}

			Cursor.Current = Cursors.Default;

		}

		private void Help_Click(object sender, EventArgs e)
		{
			AccessManagerCore.OpenHelp(this, @"Setup and manage users.html");
		}
	}
}
