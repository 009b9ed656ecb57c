/*
 * Lets the user view, add and delete user names held in DataStore.users, through a list box kept
 * in step with a DataView sorted by Username. On load it applies the toolbar theme, fills the list
 * in username order and points the DataAccess helper at DataStore.ConnectionString. Adding appends
 * a row with the next id and saves. Deleting runs a database command for the name, removes the row
 * and the list entry, saves, and sets accessChanged. Key presses update
 * AccessManagerCore.LastActivity, and map Escape or Alt+F4 to closing and F1 to help.
 */
namespace ZALVETIA.AccessManager
{
    using ZALVETIA.Utilities;
    using System;
    using System.Data;
    using System.Windows.Forms;
    using TD.SandBar;

    public partial class FormUsers : Form
    {
        private DataAccess dataAccess;
        /// <summary>
        /// Sorted on Username, which DeleteUser depends on because DataView.Find searches the sort
        /// key.
        /// </summary>
        private DataView userView;
        /// <summary>
        /// Starts false in the constructor and is set only after a user is deleted without error.
        /// </summary>
        internal bool accessChanged;
        private TD.SandBar.ToolBar toolBar;
        private ButtonItem helpButton;
        private ListBox userList;
        private ButtonItem addButton;
        private ButtonItem deleteButton;
        private ButtonItem closeButton;
        private Label captionLabel;
        private AppMessenger messenger;
        private System.ComponentModel.Container components;

        public FormUsers()
        {
            this.messenger = new AppMessenger("Access Manager");
            this.dataAccess = new DataAccess();
            this.accessChanged = false;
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

        private void FormUsers_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press counts as activity, including keys not handled below.
            AccessManagerCore.LastActivity = DateTime.Now;
            if ((e.Alt && (e.KeyCode == Keys.F4)) || (e.KeyCode == Keys.Escape))
            {
                e.Handled = true;
                this.CloseForm(sender, e);
            }
            if (e.KeyCode == Keys.F1)
            {
                e.Handled = true;
                this.ShowHelp(sender, e);
            }
        }

        private void FormUsers_Load(object sender, EventArgs e)
        {
            // An unknown or missing theme name leaves the toolbar renderer as designed.
            if (AccessManagerCore.ThemeName != null)
            {
                switch (AccessManagerCore.ThemeName)
                {
                    case "Office 2002":
                        this.toolBar.Renderer = new Office2002Renderer();
                        break;

                    case "Whidbey":
                        this.toolBar.Renderer = new WhidbeyRenderer();
                        break;

                    case "Media Player":
                        this.toolBar.Renderer = new MediaPlayerRenderer();
                        break;
                }
            }

            // An empty filter with CurrentRows leaves out deleted rows, and filling the list from
            // this view gives it the view's Username order at load time.
            this.userView = new DataView(DataStore.users, "", "Username", DataViewRowState.CurrentRows);
            for (int i = 0; i < this.userView.Count; i++)
            {
                this.userList.Items.Add(this.userView[i]["Username"].ToString());
            }
            // The first entry is selected only when the list has items, so an empty list gets no
            // selection.
            if (this.userList.Items.Count > 0)
            {
                this.userList.SelectedIndex = 0;
            }
            // The provider and connection are set here rather than in the constructor, so
            // DeleteUser's command relies on the form having loaded.
            this.dataAccess.Provider = DataAccess.DataProvider.VistaDB;
            this.dataAccess.ConnectionString = DataStore.ConnectionString;
        }

        private void AddUser(object sender, EventArgs e)
        {
            FormInput input = new FormInput();
            input.Text = this.messenger.ApplicationName;
            input.ThemeName = AccessManagerCore.ThemeName;
            input.InputBox.MaxLength = 50;
            input.PromptLabel.Text = AccessManagerCore.LookupResource("4010");
            if (input.ShowDialog(this) == DialogResult.OK)
            {
                // An empty name is dropped silently; a name of only spaces passes this check.
                if (input.InputBox.Text == "")
                {
                    input.Dispose();
                    return;
                }
                // Duplicates are checked case-insensitively against the view: adding "admin" when
                // "Admin" exists shows the message with the typed name and stops.
                for (int i = 0; i < this.userView.Count; i++)
                {
                    if (this.userView[i]["Username"].ToString().ToLower() == input.InputBox.Text.ToLower())
                    {
                        this.messenger.ShowLinkMessage(AccessManagerCore.LookupResource("4020") + AccessManagerCore.doubleLineBreak + input.InputBox.Text);
                        input.Dispose();
                        return;
                    }
                }
                // DoEvents processes pending window messages, such as repaints left after the
                // dialog closed, before the wait cursor appears and the save runs.
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
                DataRow row = DataStore.users.NewRow();
                // The id comes from DataStore.NextId for the UserID column of Users, not from the
                // in-memory table.
                row["UserID"] = DataStore.NextId("UserID", "Users");
                row["Username"] = input.InputBox.Text;
                DataStore.users.Rows.Add(row);
                DataStore.SaveUsers();
                this.userList.Items.Add(input.InputBox.Text);
                // The new entry is found by text rather than assumed to be last, then selected; if
                // several entries share that text, the last match wins.
                for (int j = 0; j < this.userList.Items.Count; j++)
                {
                    if (this.userList.Items[j].ToString() == input.InputBox.Text)
                    {
                        this.userList.SelectedIndex = j;
                    }
                }
                Cursor.Current = Cursors.Default;
            }
            input.Dispose();
        }

        private void CloseForm(object sender, EventArgs e)
        {
            base.Close();
        }

        private void DeleteUser(object sender, EventArgs e)
        {
            // Only an exact, case-sensitive match on Administrator is refused; every other name
            // asks for confirmation first.
            if (this.userList.Text == "Administrator")
            {
                this.messenger.ShowLinkMessage(AccessManagerCore.LookupResource("4030"));
            }
            else if (this.messenger.ShowMessage(AccessManagerCore.LookupResource("4040")) == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                // Single quotes are doubled so the name can sit inside the quoted literal that
                // ends the command; ab'c becomes ab''c.
                string userName = this.userList.Text.Replace("'", "''");
                try
                {
                    // The command text is decoded, interned, and followed by the escaped name and
                    // a closing quote. It runs before any in-memory change, so if it throws, the
                    // table and the list stay as they were.
                    this.dataAccess.ExecuteNonQuery(string.Intern(StringDecoder.Decode("썭쩫텯𩝱\uE65F\uED37\uF45Aﮃɽॸဨ\u1755ṣ╲Ɐ㍰㩥䅥䡔你嘊崾搬欦爰礠翸蜤蹉锽鰱ꌻꧦ넀럠뻤", 1601356585)) + userName + "'");
                    int index = this.userList.SelectedIndex;
                    // Find uses the unescaped name against the Username sort key; if the name is
                    // not in the view, it returns -1 and only the list entry is removed.
                    int rowIndex = this.userView.Find(this.userList.Text);
                    if (rowIndex >= 0)
                    {
                        this.userView[rowIndex].Delete();
                    }
                    DataStore.SaveUsers();
                    this.userList.Items.RemoveAt(index);
                    // When the last item is removed, the index equals the new count, so it steps
                    // back: deleting index 4 from five items leaves count 4 and selects index 3.
                    // Deleting the only item gives -1, which clears the selection.
                    if (index == this.userList.Items.Count)
                    {
                        index--;
                    }
                    this.userList.SelectedIndex = index;
                    this.accessChanged = true;
                }
                catch (Exception exception)
                {
                    this.messenger.ShowError(exception);
                }
                Cursor.Current = Cursors.Default;
            }
        }

        private void ShowHelp(object sender, EventArgs e)
        {
            // F1 and the help button both route here, passing the form as owner of the help
            // window.
            AccessManagerCore.OpenHelp(this, "Page16.html");
        }
    }
}
