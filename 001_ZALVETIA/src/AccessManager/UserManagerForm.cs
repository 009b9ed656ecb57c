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
	    private SessionState sessionState = new SessionState();
		private DataView usersView;
		internal bool UsersChanged = false;

		private ToolBar toolBar;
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
            b.az = DateTime.Now;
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
			switch (b.aq)
			{
				case "Office 2002": toolBar.Renderer = new Office2002Renderer();break;
				case "Whidbey": toolBar.Renderer = new WhidbeyRenderer();break;
				case "Media Player": toolBar.Renderer = new __nabf34f8547faae3c4d572393();break;
			}
			
			usersView = new DataView(c.cd, "", "Username", DataViewRowState.CurrentRows);

			for (int i = 0; i < usersView.Count; i++)
			{
				usersListBox.Items.Add(usersView[i]["Username"].ToString());
			}

			if (usersListBox.Items.Count > 0)
			{
				usersListBox.SelectedIndex = 0;
			}

			sessionState.__neaef2e4a56e62ad3f4bc7862 = SessionState.__n597b93e67a163ca4902afacc.__na333b500d2b534c3efbe3c28;
			sessionState.__nc962f79104b154eb90287fff = c.a08165dc28b1288a;
		}

		private void Add_Click(object sender, EventArgs e)
		{
			NewUserDialog dialog = new NewUserDialog();
			dialog.Text = messenger.__n1ac6c6d2c5b49bf0944a6568;

			dialog.gu = b.aq;

			dialog.gy.MaxLength = 50;

			dialog.ee1ea14dc0885c7d.Text = "Enter a name for the new user.";

			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				if (dialog.gy.Text == "")
					return;

				for (int r = 0; r < usersView.Count; r++)
				{
					if (usersView[r]["Username"].ToString().ToLower() == dialog.gy.Text.ToLower())
					{
                        messenger.__n60e32d94aba43943b17ecfc6("The user '" + dialog.gy.Text + "' already exists.");
						return;
					}
				}

				Application.DoEvents();
				Cursor.Current = Cursors.WaitCursor;

				DataRow row = c.cd.NewRow();
				row["UserID"] = c.cn("UserID", "Users");
				row["Username"] = dialog.gy.Text;
				c.cd.Rows.Add(row);
				c.cv();

				usersListBox.Items.Add(dialog.gy.Text);

				for (int r = 0; r < usersListBox.Items.Count; r++)
				{
					if (usersListBox.Items[r].ToString() == dialog.gy.Text)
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

			if (selectedName == "Administrator")
			{
				messenger.__n60e32d94aba43943b17ecfc6("Cannot delete the user 'Administrator'.");
				return;
			}

			string question = "Deleting this user will also delete all the passwords that they own.  Are you sure you want to delete this user?";


			if (messenger.a441e4fac0c52a9e(question) != DialogResult.Yes) { return; }

			Cursor.Current = Cursors.WaitCursor;

			string userName = usersListBox.Text;

			try
			{
				sessionState.ccec46d48c413a05("AccessID in (SELECT AccessID FROM Users INNER JOIN Passwords ON Passwords.UserID = Users.UserID WHERE Username = '" + userName.Replace("'", "''") + "'");

				int selectedIndex = usersListBox.SelectedIndex;

				usersView[selectedIndex].Delete();
				c.cv();

				usersListBox.Items.RemoveAt(selectedIndex);

				if (selectedIndex == usersListBox.Items.Count)
				{
					selectedIndex--;
				}

				usersListBox.SelectedIndex = selectedIndex;
				UsersChanged = true;
			}
			catch (Exception error)
			{
				messenger.__n491125cd90aa44e08e51b695(error);
			}

			Cursor.Current = Cursors.Default;

		}

		private void Help_Click(object sender, EventArgs e)
		{
			b.bl(this, @"Setup and manage users.html");
		}
	}
}
