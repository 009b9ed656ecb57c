/*
 * Dialog for maintaining the password types, which are rows of DataStore.lookup with TableName
 * 'Passwords' and FieldName 'Type'. Load builds a filtered DataView sorted by FieldValue, and
 * ListTypes copies it into the list box, so list positions and view positions match. New adds a
 * row after an input dialog and a duplicate check, and Delete removes the selected entry from both
 * the list and the view. Each change is saved with DataStore.SaveLookup.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
namespace ZALVETIA.AccessManager
{
	public class FormTypes : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox lstTypes;
		/// <summary>
		/// Live view over DataStore.lookup: rows added to the table that pass the filter show up in
		/// sorted order, and deleted rows drop out of it.
		/// </summary>
		private DataView dataViewTypes;
		private ZALVETIA.Utilities.AppMessenger acmLocal=new ZALVETIA.Utilities.AppMessenger("Access Manager");
		private TD.SandBar.ToolBar tbrMenu;
		private TD.SandBar.ButtonItem btiHelp;
		private TD.SandBar.ButtonItem btnDelete;
		private TD.SandBar.ButtonItem btnClose;
		private TD.SandBar.ButtonItem btiNew;
		private System.ComponentModel.Container components = null;
		#region "Class code"
		public FormTypes()
		{
			// Required for Designer support
			InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Escape and Alt+F4 close the form and F1 opens help; every key press refreshes
		/// LastActivity.
		/// </summary>
		private void FormTypes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			AccessManagerCore.LastActivity=System.DateTime.Now;
			if ((e.Alt==true && e.KeyCode==Keys.F4) || e.KeyCode==Keys.Escape)
			{
				e.Handled=true;
				btnClose_Click(sender,e);
			}
			if (e.KeyCode==Keys.F1)
			{
				e.Handled=true;
				barHelp_Click(sender,e);
			}
		}
		private void FormTypes_Load(object sender, System.EventArgs e)
		{
			switch(AccessManagerCore.ThemeName)
			{
				case "Office 2002":
					tbrMenu.Renderer = new TD.SandBar.Office2002Renderer(); 
					break;
				case "Whidbey":
					tbrMenu.Renderer = new TD.SandBar.WhidbeyRenderer(); 
					break;
				case "Media Player":
					tbrMenu.Renderer = new ZALVETIA.Utilities.MediaPlayerRenderer(); 
					break;
				default:
					break;
			}
			// Load entire table, then filter data to just types
			dataViewTypes=new DataView(DataStore.lookup);
			dataViewTypes.RowFilter="TableName='Passwords' AND FieldName='Type'";
			dataViewTypes.Sort="FieldValue";
			// Populate listbox
			ListTypes();
			if(lstTypes.Items.Count>0)
				lstTypes.SelectedIndex=0;
			
		}

		/// <summary>
		/// Empty input, or a name equal to an existing type when case is ignored (ToLower makes
		/// "Work" and "work" clash), ends without changes. The input dialog is disposed on every
		/// path, including Cancel.
		/// </summary>
		private void barNew_Click(object sender, System.EventArgs e)
		{
			// Add a new unique Type
			ZALVETIA.Utilities.FormInput frmInput = new ZALVETIA.Utilities.FormInput();
			frmInput.Text=acmLocal.ApplicationName;
			frmInput.ThemeName=AccessManagerCore.ThemeName;
			frmInput.InputBox.MaxLength=50;
			frmInput.PromptLabel.Text=AccessManagerCore.LookupResource("3810");
			if (frmInput.ShowDialog (this) == DialogResult.OK)
			{
				// OK was pressed
				if (frmInput.InputBox.Text=="")
				{
					frmInput.Dispose();
					return;
				}
				// test that value does not alredy exist
				for (int intExisting = 0; intExisting < dataViewTypes.Count; intExisting++)
				{
					if(dataViewTypes[intExisting]["FieldValue"].ToString().ToLower()==frmInput.InputBox.Text.ToLower())
					{
						acmLocal.ShowLinkMessage(AccessManagerCore.LookupResource("5770") + acmLocal.DoubleNewLine + frmInput.InputBox.Text);
						frmInput.Dispose();
						return;
					}
				}
				Cursor.Current = Cursors.WaitCursor;
				// value does not exist, proceed to .addnew, write
				DataRow drowType = DataStore.lookup.NewRow(); 
				drowType["LookupID"]=acmLocal.GetNextIdentifier(DataStore.lookup,"LookupID");
				drowType["TableName"]="Passwords";
				drowType["FieldName"]="Type";
				drowType["FieldValue"]=frmInput.InputBox.Text;
				DataStore.lookup.Rows.Add(drowType); 
				// Save changes to Data set
				DataStore.SaveLookup();
				lstTypes.Items.Add(frmInput.InputBox.Text);
				// ListTypes clears and refills the list from the view, so the new entry appears
				// once, at its sorted position, and the loop below selects it by exact text.
				ListTypes();
				// Now find it in list and select it
				int intCInclude = 0;
				for(intCInclude=0;intCInclude<lstTypes.Items.Count;intCInclude++)
				{
					if(lstTypes.Items[intCInclude].ToString()==frmInput.InputBox.Text)
					{
						lstTypes.SelectedIndex=intCInclude;
						break;
					}
				}
				Cursor.Current = Cursors.Default;
			}
			frmInput.Dispose(); 
			
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Deleting is refused while only one type remains, so this handler never empties the list.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// Delete from Access
			// First check that atleast one item left in listbox after deletion
			if(lstTypes.Items.Count==1)
			{
				acmLocal.ShowLinkMessage(AccessManagerCore.LookupResource("3820"));
				return;
			}
			if(acmLocal.ShowMessage(AccessManagerCore.LookupResource("3830"))==DialogResult.Yes)
			{
				// The selected list index is used directly as the view index. This works because
				// ListTypes filled the list in view order, so any other way of filling the list
				// must keep that order.
				int intItem =lstTypes.SelectedIndex;
				Cursor.Current = Cursors.WaitCursor;
				// Remove item from list and delete row from data view
				lstTypes.Items.RemoveAt(intItem);
				dataViewTypes[intItem].Delete();
				// Save changes to Data set
				DataStore.SaveLookup();
				if(lstTypes.Items.Count>0)
					lstTypes.SelectedIndex=0;
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion
		#region "Windows Form Designer generated code"
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTypes));
			TD.SandBar.ToolbarItemSettings toolbarItemSettings3 = new TD.SandBar.ToolbarItemSettings("barNew", "&New Type", "New", 0, this.Icon, (int)System.Windows.Forms.Keys.Insert, false, TD.SandBar.ToolBarItemStyle.ImageAndTextOnRight, "");
			TD.SandBar.ToolbarItemSettings toolbarItemSettings4 = new TD.SandBar.ToolbarItemSettings("btnDelete", "Delete", "Delete", 1, this.Icon, (int)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete), false, TD.SandBar.ToolBarItemStyle.ImageAndTextOnRight, "");
			TD.SandBar.ToolbarItemSettings toolbarItemSettings5 = new TD.SandBar.ToolbarItemSettings("btnClose", "&Close", "Close", 2, this.Icon, (int)System.Windows.Forms.Keys.Escape, false, TD.SandBar.ToolBarItemStyle.ImageAndTextOnRight, "");
			this.tbrMenu = new TD.SandBar.ToolBar();
			this.btiHelp = new TD.SandBar.ButtonItem();
			this.btnDelete = new TD.SandBar.ButtonItem();
			this.btnClose = new TD.SandBar.ButtonItem();
			this.btiNew = new TD.SandBar.ButtonItem();
			this.lstTypes = new System.Windows.Forms.ListBox();
			((System.ComponentModel.ISupportInitialize)(this.tbrMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// tbrMenu
			// 
			this.tbrMenu.AllowClickThrough = true;
			this.tbrMenu.AllowDrop = true;
			this.tbrMenu.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
																			this.btiHelp,
																			this.btnDelete,
																			this.btnClose,
																			this.btiNew});
			resources.ApplyResources(this.tbrMenu, "tbrMenu");
			this.tbrMenu.BarStyle = TD.SandBar.ToolBarStyleFlags.Standard;
			this.tbrMenu.Guid = new System.Guid("ff5e2c9a-5aef-4655-9b43-5e1d4b16e2aa");
			this.tbrMenu.IconSizeButton = TD.SandBar.ToolbarIconSize.Large;
			this.tbrMenu.IconSizeMenu = TD.SandBar.ToolbarIconSize.Large;
			// 
			// btiHelp
			// 
			this.btiHelp.BeginGroup = true;
			resources.ApplyResources(this.btiHelp, "btiHelp");
			this.btiHelp.Icon = ((System.Drawing.Icon)(resources.GetObject("btiHelp.Icon")));
			this.btiHelp.Shortcuts.AddRange(new System.Windows.Forms.Keys[] {
																						 System.Windows.Forms.Keys.F1});
			this.btiHelp.Click += new System.EventHandler(this.barHelp_Click);
			// 
			// btnDelete
			// 
			toolbarItemSettings4.ItemId = "";
			this.btnDelete.Settings = toolbarItemSettings4;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnClose
			// 
			toolbarItemSettings5.ItemId = "";
			this.btnClose.Settings = toolbarItemSettings5;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btiNew
			// 
			toolbarItemSettings3.ItemId = "";
			this.btiNew.Settings = toolbarItemSettings3;
			this.btiNew.Click += new System.EventHandler(this.barNew_Click);
			// 
			// lstTypes
			// 
			resources.ApplyResources(this.lstTypes, "lstTypes");
			this.lstTypes.Name = "lstTypes";
			// 
			// FormTypes
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.tbrMenu);
			this.Controls.Add(this.lstTypes);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormTypes";
			this.KeyPreview = true;
			this.Load += new System.EventHandler(this.FormTypes_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTypes_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.tbrMenu)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region "Clean up code below"
		private void barHelp_Click(object sender, System.EventArgs e)
		{
			// Popup help
			AccessManagerCore.OpenHelp(this, "Page10.html");
		}
		/// <summary>
		/// BeginUpdate and EndUpdate stop repainting while the list is cleared and refilled in view
		/// order.
		/// </summary>
		private void ListTypes()
		{
			lstTypes.BeginUpdate();
			lstTypes.Items.Clear();
			for (int intLocal = 0; intLocal < dataViewTypes.Count; intLocal++)
			{
				lstTypes.Items.Add(dataViewTypes[intLocal]["FieldValue"]);
			}
			lstTypes.EndUpdate();
		}
		#endregion

	}
}
