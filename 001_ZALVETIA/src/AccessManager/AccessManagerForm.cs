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
        internal string PasswordId;
        private TD.SandBar.ToolBar toolBar;
        private ButtonItem buttonItem1;
        private ImageList imageList;
        private ListView listView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ButtonItem buttonItem2;
        private ButtonItem buttonItem3;
        private ButtonItem buttonItem4;
        private ButtonItem buttonItem5;
        private ButtonItem buttonItem6;
        private Panel panel1;
        private Panel panel2;
        private GroupBox groupBox1;
        private Label label1;
        private GroupBox groupBox2;
        private Label label2;
        private IContainer components;

        public AccessManagerForm() : base()
        {
            cx = new AppMessenger("Access Manager");
            a505765b1630d3b0();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void AccessManagerForm_Closing(object sender, CancelEventArgs e)
        {
            // The size is saved under "Authenticate" and restored on the next load.
            b.f4fa4fdb227f2230.b098caeed7930fff("Authenticate", "Width", base.Width);
            b.f4fa4fdb227f2230.b098caeed7930fff("Authenticate", "Height", base.Height);
        }

        private void AccessManagerForm_KeyDown(object sender, KeyEventArgs e)
        {
            b.az = DateTime.Now;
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
            string style = b.aq;
            switch (style)
            {
                case "Office 2002":
                    toolBar.Renderer = new Office2002Renderer();
                    break;
                case "Whidbey":
                    toolBar.Renderer = new WhidbeyRenderer();
                    break;
                case "Media Player":
                    toolBar.Renderer = new __nabf34f8547faae3c4d572393();
                    break;
            }
            // The stored size is read back here, falling back to 301 by 188 when none has been
            // saved.
            base.Width = b.f4fa4fdb227f2230.__n47ed21848ada30298d0431f9("Authenticate", "Width", 301);
            base.Height = b.f4fa4fdb227f2230.__n47ed21848ada30298d0431f9("Authenticate", "Height", 188);
            // Centred only after the size is set, so the centring uses the final size.
            base.CenterToParent();
            listView.ForeColor = b.av;
            listView.BackColor = b.aw;
            listView.Font = b.au;
            // The image list's height sets the row height of the list view. A width of 1 keeps the
            // icon column narrow.
            imageList.ImageSize = new Size(1, b.de02a229e123c9e3);
            c.cm(PasswordId);
            // Rows are copied in table order, so list item i always mirrors c.cc.Rows[i]. Edit and
            // Delete rely on this.
            for (int index = 0; index < c.cc.Rows.Count; index++)
            {
                string[] values = new string[2];
                values[0] = c.cc.Rows[index]["Challenge"].ToString();
                values[1] = c.cc.Rows[index]["Response"].ToString();
                listView.Items.Add(new ListViewItem(values));
            }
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
            if (listView.SelectedIndices.Count == 0)
                return;
            try
            {
                Clipboard.SetDataObject(listView.Items[listView.SelectedIndices[0]].SubItems[1].Text);
            }
            catch (ExternalException)
            {
                // Clipboard access throws ExternalException when the clipboard cannot be opened,
                // for example while another process holds it.
                cx.__n60e32d94aba43943b17ecfc6("Cannot access Clipboard.");
            }
            catch (Exception ex)
            {
                cx.__n491125cd90aa44e08e51b695(ex);
            }
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (listView.SelectedIndices.Count == 0)
                return;
            if (cx.a441e4fac0c52a9e("Are you sure you want to delete this Authentication item?") == DialogResult.Yes)
            {
                // DoEvents lets the wait cursor paint before the delete work runs.
                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();
                // The index is read before the item is removed. The same index then addresses the
                // matching table row.
                int index = listView.SelectedIndices[0];
                listView.Items.RemoveAt(index);
                c.cc.Rows[index].Delete();
                c.ct();
                // Selection returns to the first item, so Copy, Edit and Delete keep a target. An
                // empty list is left with no selection.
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
            NewUserDialog dialog = new NewUserDialog();
            dialog.Text = cx.__n1ac6c6d2c5b49bf0944a6568;
            dialog.gu = b.aq;
            dialog.ee1ea14dc0885c7d.Text = "Edit Challenge phrase.";
            dialog.gy.Text = listView.Items[index].SubItems[0].Text;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                string challenge = dialog.gy.Text;
                // The same dialog is reused for the second prompt, so the challenge is saved
                // before its text box is overwritten.
                dialog.gy.Text = listView.Items[index].SubItems[1].Text;
                dialog.ee1ea14dc0885c7d.Text = string.Concat("Edit Response phrase for '", challenge, "'.");
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    string response = dialog.gy.Text;
                    Cursor.Current = Cursors.WaitCursor;
                    Application.DoEvents();

                    // The list item and its table row are updated at the same index. Nothing
                    // changes if either prompt is cancelled.
                    listView.Items[index].SubItems[0].Text = challenge;
                    listView.Items[index].SubItems[1].Text = response;
                    c.cc.Rows[index]["Challenge"] = challenge;
                    c.cc.Rows[index]["Response"] = response;
                    c.ct();
                    Cursor.Current = Cursors.Default;
                }
            }
            dialog.Dispose();
        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
            b.bl(this, "Use Authentication.html");
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            // Taken before the add, this count is the index of the new item. With 3 items, the new
            // one lands at index 3.
            int index = listView.Items.Count;

            NewUserDialog dialog = new NewUserDialog();
            dialog.Text = cx.__n1ac6c6d2c5b49bf0944a6568;
            dialog.gu = b.aq;
            dialog.ee1ea14dc0885c7d.Text = "Enter a Challenge phrase.";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                string challenge = dialog.gy.Text;
                dialog.ee1ea14dc0885c7d.Text = string.Concat("Enter a Response to the phrase '", challenge, "'.");
                // Cleared so the response prompt does not start with the challenge text in it.
                dialog.gy.Text = "";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    string response = dialog.gy.Text;
                    Cursor.Current = Cursors.WaitCursor;
                    Application.DoEvents();
                    listView.Items.Add(new ListViewItem(new string[] { challenge, response }));
                    DataRow row = c.cc.NewRow();
                    row["AuthenticateID"] = c.cn("AuthenticateID", "Authenticate");
                    row["PasswordID"] = PasswordId;
                    row["Challenge"] = challenge;
                    row["Response"] = response;
                    row["NotesHighlight"] = false;
                    c.cc.Rows.Add(row);
                    c.ct();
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
            e.Effect = DragDropEffects.Copy;
        }

        private void ListView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (listView.SelectedIndices.Count != 0)
                {
                    // The owner's state is recorded before it may be minimised, so it can be put
                    // back once the drag ends. This requires the form to have an owner.
                    FormWindowState ownerState = base.Owner.WindowState;
                    bool ownerVisible = base.Owner.Visible;
                    if (b.f4fa4fdb227f2230.__n47ed21848ada30298d0431f9("Options", "MinimisePassword", false))
                    {
                        // The option defaults to false. The owner is minimised only if it was
                        // visible, so a hidden owner is never touched.
                        base.Visible = false;
                        if (ownerVisible)
                        {
                            base.Owner.WindowState = FormWindowState.Minimized;
                        }
                    }
                    // DoDragDrop blocks until the drop or cancel, so the restore below runs after
                    // the drag. Only the response column of the first selected item is dragged.
                    listView.DoDragDrop(listView.Items[listView.SelectedIndices[0]].SubItems[1].Text, DragDropEffects.Copy);
                    if (ownerVisible)
                    {
                        base.Owner.WindowState = ownerState;
                    }
                    // Made visible again whether or not the option hid it.
                    base.Visible = true;
                }
            }
        }

        private void ListView_Resize(object sender, EventArgs e)
        {
            base.SuspendLayout();
            double freeWidth = listView.Width - b.aa9e5ed339229810;
            int secondWidth = (int)(freeWidth / 2.5);
            // This reads the second column's current width, before it is updated below. Given a
            // 300-wide list with 20 subtracted, the second column becomes (int)(280 / 2.5) = 112.
            int firstWidth = (int)(listView.Width - b.aa9e5ed339229810 - columnHeader2.Width);
            // The panels follow the column edges, so they resize together with the columns.
            this.panel1.Width = firstWidth + 3;
            this.panel2.Left = firstWidth + 10;
            this.panel2.Width = listView.Width - firstWidth - 3;
            this.columnHeader2.Width = secondWidth;
            this.columnHeader1.Width = firstWidth;
            base.ResumeLayout(true);
        }
    }
}
