/*
 * Shows the challenge and response phrases stored for the password whose id is in PasswordId, in a
 * two-column list. The user can add, edit, delete or copy an item, or drag its response out. Load
 * fills the list from DataStore.authenticate after DataStore.LoadAuthenticate. Each later change
 * writes the list item and the table row at the same index, then calls DataStore.SaveAuthenticate.
 * Window size round-trips through the shared settings store under the Authenticate section, while
 * theme, colours, font and row height come from AccessManagerCore.
 */
#region Imported Types
using ZALVETIA.Utilities;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TD.SandBar;
#endregion

namespace ZALVETIA.AccessManager
{
    public partial class AccessManagerForm : Form
    {
        /// <summary>
        /// Must be set before the form loads: Load passes it to DataStore.LoadAuthenticate, and
        /// AddButton_Click copies it into each new row's PasswordID column.
        /// </summary>
        internal string PasswordId;
        private TD.SandBar.ToolBar toolBar;
        private ButtonItem addButton;
        private ImageList imageList;
        private ListView listView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ButtonItem editButton;
        private ButtonItem deleteButton;
        private ButtonItem copyButton;
        private ButtonItem helpButton;
        private ButtonItem closeButton;
        private Panel panel1;
        private Panel panel2;
        private GroupBox groupBox1;
        private Label label1;
        private GroupBox groupBox2;
        private Label label2;
        private IContainer components;
        /// <summary>
        /// Created in the constructor; its ApplicationName titles the input dialogs, and it shows
        /// the delete confirmation, clipboard and error messages.
        /// </summary>
        private AppMessenger messenger;

        public AccessManagerForm() : base()
        {
            messenger = new AppMessenger("Access Manager");
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stores the current size so the next Load can restore it; Load falls back to 301 by 188
        /// when nothing was stored.
        /// </summary>
        private void AccessManagerForm_Closing(object sender, CancelEventArgs e)
        {
            AccessManagerCore.SettingsStore.SetValue("Authenticate", "Width", base.Width);
            AccessManagerCore.SettingsStore.SetValue("Authenticate", "Height", base.Height);
        }

        private void AccessManagerForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press, whatever the key, updates the shared last-activity time in
            // AccessManagerCore.
            AccessManagerCore.LastActivity = DateTime.Now;
            // Alt+F4 and Escape both route through CloseButton_Click, and marking the key handled
            // stops it being processed further.
            if (e.Alt == true & e.KeyCode == Keys.F4)
            {
                e.Handled = true;
                CloseButton_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                CloseButton_Click(sender, e);
            }
            switch (e.KeyCode)
            {
                case Keys.F1:
                    e.Handled = true;
                    HelpButton_Click(sender, e);
                    break;
            }
        }

        private void AccessManagerForm_Load(object sender, EventArgs e)
        {
            // Only the three listed theme names change the renderer; any other name leaves the
            // toolbar's existing renderer in place.
            switch (AccessManagerCore.ThemeName)
            {
                case "Office 2002":
                    toolBar.Renderer = new Office2002Renderer();
                    break;
                case "Whidbey":
                    toolBar.Renderer = new WhidbeyRenderer();
                    break;
                case "Media Player":
                    toolBar.Renderer = new MediaPlayerRenderer();
                    break;
            }
            base.Width = AccessManagerCore.SettingsStore.GetValue("Authenticate", "Width", 301);
            base.Height = AccessManagerCore.SettingsStore.GetValue("Authenticate", "Height", 188);
            // Centring runs after the stored size is applied, so the restored size, not the
            // designer size, is centred on the owner.
            base.CenterToParent();
            listView.ForeColor = AccessManagerCore.dataForeColor;
            listView.BackColor = AccessManagerCore.dataBackColor;
            listView.Font = AccessManagerCore.dataFont;
            imageList.ImageSize = new Size(1, AccessManagerCore.RowHeight);
            // Fills DataStore.authenticate with the rows for this PasswordId; the loop below then
            // reads that table by index.
            DataStore.LoadAuthenticate(PasswordId);
            // Rows are copied in table order, so list item i always mirrors DataStore.authenticate.Rows[i]. Edit and
            // Delete rely on this.
            for (int index = 0; index < DataStore.authenticate.Rows.Count; index++)
            {
                string[] values = new string[2];
                values[0] = DataStore.authenticate.Rows[index]["Challenge"].ToString();
                values[1] = DataStore.authenticate.Rows[index]["Response"].ToString();
                listView.Items.Add(new ListViewItem(values));
            }
            // Preselects the first item so Copy, Edit and Delete work without a click; with an
            // empty table nothing is selected and those actions return early.
            if (listView.Items.Count > 0)
            {
                listView.Items[0].Focused = true;
                listView.Items[0].Selected = true;
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void CopyButton_Click(object sender, EventArgs e)
        {
            // Only the first selected item is used, and its second subitem holds the response
            // text.
            if (listView.SelectedIndices.Count == 0)
                return;
            try
            {
                Clipboard.SetDataObject(listView.Items[listView.SelectedIndices[0]].SubItems[1].Text);
            }
            catch (ExternalException)
            {
                messenger.ShowLinkMessage("Cannot access Clipboard.");
            }
            catch (Exception ex)
            {
                messenger.ShowError(ex);
            }
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (listView.SelectedIndices.Count == 0)
                return;
            if (messenger.ShowMessage("Are you sure you want to delete this Authentication item?") == DialogResult.Yes)
            {
                // DoEvents lets the wait cursor appear before the save runs.
                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();
                // The list item and the table row are removed at the same index, so the two must
                // still line up when this runs.
                int index = listView.SelectedIndices[0];
                listView.Items.RemoveAt(index);
                DataStore.authenticate.Rows[index].Delete();
                DataStore.SaveAuthenticate();
                // Selection moves to the first remaining item, not to the neighbour of the deleted
                // one.
                if (listView.Items.Count > 0)
                {
                    listView.Items[0].Focused = true;
                    listView.Items[0].Selected = true;
                }
                Cursor.Current = Cursors.Default;
            }
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            if (listView.SelectedIndices.Count == 0)
                return;
            int index = listView.SelectedIndices[0];
            // One dialog is reused for two prompts, first the challenge and then the response,
            // each prefilled with the item's current text.
            FormInput dialog = new FormInput();
            dialog.Text = messenger.ApplicationName;
            dialog.ThemeName = AccessManagerCore.ThemeName;
            dialog.PromptLabel.Text = "Edit Challenge phrase.";
            dialog.InputBox.Text = listView.Items[index].SubItems[0].Text;
            // Nothing is written unless both prompts return OK; cancelling the second one also
            // discards the edited challenge.
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                string challenge = dialog.InputBox.Text;
                dialog.InputBox.Text = listView.Items[index].SubItems[1].Text;
                dialog.PromptLabel.Text = string.Concat("Edit Response phrase for '", challenge, "'.");
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    string response = dialog.InputBox.Text;
                    Cursor.Current = Cursors.WaitCursor;
                    Application.DoEvents();

                    // List and table are changed at the same index, and then one save writes both
                    // fields.
                    listView.Items[index].SubItems[0].Text = challenge;
                    listView.Items[index].SubItems[1].Text = response;
                    DataStore.authenticate.Rows[index]["Challenge"] = challenge;
                    DataStore.authenticate.Rows[index]["Response"] = response;
                    DataStore.SaveAuthenticate();
                    Cursor.Current = Cursors.Default;
                }
            }
            dialog.Dispose();
        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
            AccessManagerCore.OpenHelp(this, "Use Authentication.html");
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            // Captured before the add, the current count is the index the new item will get. With
            // 3 items, index is 3, the new item lands at position 3, and that item is selected
            // afterwards.
            int index = listView.Items.Count;

            FormInput dialog = new FormInput();
            dialog.Text = messenger.ApplicationName;
            dialog.ThemeName = AccessManagerCore.ThemeName;
            dialog.PromptLabel.Text = "Enter a Challenge phrase.";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                string challenge = dialog.InputBox.Text;
                dialog.PromptLabel.Text = string.Concat("Enter a Response to the phrase '", challenge, "'.");
                dialog.InputBox.Text = "";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    string response = dialog.InputBox.Text;
                    Cursor.Current = Cursors.WaitCursor;
                    Application.DoEvents();
                    listView.Items.Add(new ListViewItem(new string[] { challenge, response }));
                    DataRow row = DataStore.authenticate.NewRow();
                    // The new key comes from DataStore.NextId for the AuthenticateID column of the
                    // Authenticate table, and PasswordID ties the row to this password.
                    row["AuthenticateID"] = DataStore.NextId("AuthenticateID", "Authenticate");
                    row["PasswordID"] = PasswordId;
                    row["Challenge"] = challenge;
                    row["Response"] = response;
                    row["NotesHighlight"] = false;
                    // The row is appended after the list item, keeping item and row at the same
                    // index in the same order Load builds.
                    DataStore.authenticate.Rows.Add(row);
                    DataStore.SaveAuthenticate();
                    if (listView.Items.Count > 0)
                    {
                        listView.Items[index].Focused = true;
                        listView.Items[index].Selected = true;
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
            dialog.Dispose();
        }

        private void ListView_DragOver(object sender, DragEventArgs e)
        {
            // Any drag over the list is offered as a copy.
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// A left-button press on a selected item starts a drag that carries that item's response
        /// text to another window.
        /// </summary>
        private void ListView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (listView.SelectedIndices.Count != 0)
                {
                    FormWindowState ownerState = base.Owner.WindowState;
                    bool ownerVisible = base.Owner.Visible;
                    // With the MinimisePassword option on, this form hides and a visible owner is
                    // minimised, so windows underneath are uncovered for the drop.
                    if (AccessManagerCore.SettingsStore.GetValue("Options", "MinimisePassword", false))
                    {
                        base.Visible = false;
                        if (ownerVisible)
                        {
                            base.Owner.WindowState = FormWindowState.Minimized;
                        }
                    }
                    // DoDragDrop does not return until the drag ends, so the restore steps below
                    // run only after a drop or a cancel.
                    listView.DoDragDrop(listView.Items[listView.SelectedIndices[0]].SubItems[1].Text, DragDropEffects.Copy);
                    // The owner gets back the window state read before the drag, and this form is
                    // shown again whether or not it was hidden.
                    if (ownerVisible)
                    {
                        base.Owner.WindowState = ownerState;
                    }
                    base.Visible = true;
                }
            }
        }

        private void ListView_Resize(object sender, EventArgs e)
        {
            base.SuspendLayout();
            // The width left after the scroll bar is split about 40 to 60 between the response
            // column and the challenge column.
            double freeWidth = listView.Width - AccessManagerCore.scrollBarExtent;
            int secondWidth = (int)(freeWidth / 2.5);
            // Given a 300-wide list with 20 subtracted, the second column becomes (int)(280 / 2.5) = 112
            // and the first takes the other 168.
            int firstWidth = listView.Width - AccessManagerCore.scrollBarExtent - secondWidth;
            // The panels follow the columns: for the 168-wide first column in the example above,
            // panel1 is 171 wide and panel2 starts at 178 with a width of 300 - 168 - 3 = 129.
            this.panel1.Width = firstWidth + 3;
            this.panel2.Left = firstWidth + 10;
            this.panel2.Width = listView.Width - firstWidth - 3;
            this.columnHeader2.Width = secondWidth;
            this.columnHeader1.Width = firstWidth;
            base.ResumeLayout(true);
        }
    }
}
