using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVETIA.AccessManager
{
	partial class FormPassword
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			TD.SandBar.ButtonItem bitemLinks = new TD.SandBar.ButtonItem();
			TD.SandBar.ButtonItem bitemMenu = new TD.SandBar.ButtonItem();
			TD.SandBar.MenuButtonItem menuFileSave = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuFilePreview = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuFileOpenDocument = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuFileClose = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuEditCut = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuEditCopy = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuEditPaste = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuEditSelectAll = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuEditUndo = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuEditClearClipboard = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuViewCompact = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuViewCentre = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuViewOptions = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuToolsGeneratePassphrase = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuToolsKeyboardUsername = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuToolsKeyboardPassword = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuToolsKeyboardPassphrase = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuToolsAuthentication = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuToolsDocumentFolder = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuHelp = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuHelpTopics = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuHelpContents = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuMainSave = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuMainPreview = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuMainGeneratePassword = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuMainClose = new TD.SandBar.MenuButtonItem();
			TD.SandBar.MenuButtonItem menuTextBoxPaste = new TD.SandBar.MenuButtonItem();
			this.toolbarMain = new TD.SandBar.ToolBar();
			this.bitemSave = new TD.SandBar.ButtonItem();
			this.bitemCut = new TD.SandBar.ButtonItem();
			this.bitemCopy = new TD.SandBar.ButtonItem();
			this.bitemAccessDocumentNow = new TD.SandBar.ButtonItem();
			this.bitemPreview = new TD.SandBar.ButtonItem();
			this.mnubarMain = new TD.SandBar.MenuBar();
			this.MenuItemFile = new TD.SandBar.MenuButtonItem();
			this.bitemEncryptDocument = new TD.SandBar.MenuButtonItem();
			this.MenuItemEdit = new TD.SandBar.MenuButtonItem();
			this.MenuItemView = new TD.SandBar.MenuButtonItem();
			this.MenuItemTools = new TD.SandBar.MenuButtonItem();
			this.bitemGeneratePassword = new TD.SandBar.MenuButtonItem();
			this.menuMain = new TD.SandBar.DropDownMenuItem();
			this.menuTextBox = new TD.SandBar.ContextMenuBarItem();
			this.bitemCut2 = new TD.SandBar.MenuButtonItem();
			this.bitemCopy2 = new TD.SandBar.MenuButtonItem();
			this.bitemUndo = new TD.SandBar.MenuButtonItem();
			this.bitemSelectAll = new TD.SandBar.MenuButtonItem();
			this.bitemPreviousLinks = new TD.SandBar.MenuButtonItem();
			this.popupLinks = new TD.SandBar.DropDownMenuItem();
			this.Header = new TD.Eyefinder.HeaderControl();
			this.lblDescription = new System.Windows.Forms.Label();
			this.picOpenDocument = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.lblUsername = new System.Windows.Forms.Label();
			this.UsernameCombo = new System.Windows.Forms.ComboBox();
			this.picCopyUsername = new System.Windows.Forms.PictureBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.picCopyPassword = new System.Windows.Forms.PictureBox();
			this.lblPassphrase = new System.Windows.Forms.Label();
			this.txtPassphrase = new System.Windows.Forms.TextBox();
			this.lblDocument = new System.Windows.Forms.Label();
			this.txtDocument = new System.Windows.Forms.TextBox();
			this.btnOpenFileDialog = new System.Windows.Forms.Button();
			this.picEncryptDocument = new System.Windows.Forms.PictureBox();
			this.picCopyDocument = new System.Windows.Forms.PictureBox();
			this.lblExpires = new System.Windows.Forms.Label();
			this.txtExpires = new System.Windows.Forms.TextBox();
			this.btnCalendar = new System.Windows.Forms.Button();
			this.lblType = new System.Windows.Forms.Label();
			this.TypeCombo = new System.Windows.Forms.ComboBox();
			this.lblSharing = new System.Windows.Forms.Label();
			this.cbxSharing = new System.Windows.Forms.ComboBox();
			this.chkHighlight = new System.Windows.Forms.CheckBox();
			this.lblNotes = new System.Windows.Forms.Label();
			this.txtNotes = new System.Windows.Forms.RichTextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.toolbarMain)).BeginInit();
			this.Header.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbarMain
			// 
			this.toolbarMain.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
				this.bitemSave,
				this.bitemCut,
				this.bitemCopy,
				this.bitemAccessDocumentNow,
				this.bitemPreview,
				bitemLinks,
				bitemMenu});
			this.toolbarMain.Location = new System.Drawing.Point(0, 24);
			this.toolbarMain.Name = "toolbarMain";
			this.toolbarMain.Size = new System.Drawing.Size(472, 25);
			this.toolbarMain.TabIndex = 1;
			this.toolbarMain.Text = "";
			// 
			// bitemSave
			// 
			this.bitemSave.Text = "&Save";
			this.bitemSave.Activate += new System.EventHandler(this.Save);
			// 
			// bitemCut
			// 
			this.bitemCut.BeginGroup = true;
			this.bitemCut.Text = "Cu&t";
			this.bitemCut.Activate += new System.EventHandler(this.bitemCut2_Click);
			// 
			// bitemCopy
			// 
			this.bitemCopy.Text = "&Copy";
			this.bitemCopy.Activate += new System.EventHandler(this.bitemCopy_Click);
			// 
			// bitemAccessDocumentNow
			// 
			this.bitemAccessDocumentNow.BeginGroup = true;
			this.bitemAccessDocumentNow.Text = "&Open Document";
			this.bitemAccessDocumentNow.Activate += new System.EventHandler(this.btnAccess_Click);
			// 
			// bitemPreview
			// 
			this.bitemPreview.Text = "Pre&view";
			this.bitemPreview.Activate += new System.EventHandler(this.bitemPreview_Click);
			// 
			// bitemLinks
			// 
			bitemLinks.BeginGroup = true;
			bitemLinks.Text = "&Links";
			bitemLinks.Activate += new System.EventHandler(this.bitemLinks_Click);
			// 
			// bitemMenu
			// 
			bitemMenu.Text = "&Menu";
			bitemMenu.Activate += new System.EventHandler(this.bitemMenu_Click);
			// 
			// mnubarMain
			// 
			this.mnubarMain.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
				this.MenuItemFile,
				this.MenuItemEdit,
				this.MenuItemView,
				this.MenuItemTools,
				menuHelp});
			this.mnubarMain.Location = new System.Drawing.Point(0, 0);
			this.mnubarMain.Name = "mnubarMain";
			this.mnubarMain.Size = new System.Drawing.Size(472, 24);
			this.mnubarMain.TabIndex = 0;
			// 
			// MenuItemFile
			// 
			this.MenuItemFile.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
				menuFileSave,
				menuFilePreview,
				menuFileOpenDocument,
				this.bitemEncryptDocument,
				menuFileClose});
			this.MenuItemFile.Text = "&File";
			this.MenuItemFile.Popup += new TD.SandBar.MenuPopupEventHandler(this.menuFile_Popup);
			// 
			// menuFileSave
			// 
			menuFileSave.Text = "&Save";
			menuFileSave.Activate += new System.EventHandler(this.Save);
			// 
			// menuFilePreview
			// 
			menuFilePreview.Text = "Pre&view";
			menuFilePreview.Activate += new System.EventHandler(this.bitemPreview_Click);
			// 
			// menuFileOpenDocument
			// 
			menuFileOpenDocument.BeginGroup = true;
			menuFileOpenDocument.Text = "&Open Document";
			menuFileOpenDocument.Activate += new System.EventHandler(this.btnAccess_Click);
			// 
			// bitemEncryptDocument
			// 
			this.bitemEncryptDocument.Text = "&Encrypt Document";
			this.bitemEncryptDocument.Activate += new System.EventHandler(this.picEncryptDocument_Click);
			// 
			// menuFileClose
			// 
			menuFileClose.BeginGroup = true;
			menuFileClose.Text = "&Close";
			menuFileClose.Activate += new System.EventHandler(this.Close);
			// 
			// MenuItemEdit
			// 
			this.MenuItemEdit.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
				menuEditCut,
				menuEditCopy,
				menuEditPaste,
				menuEditSelectAll,
				menuEditUndo,
				menuEditClearClipboard});
			this.MenuItemEdit.Text = "&Edit";
			// 
			// menuEditCut
			// 
			menuEditCut.Text = "Cu&t";
			menuEditCut.Activate += new System.EventHandler(this.bitemCut2_Click);
			// 
			// menuEditCopy
			// 
			menuEditCopy.Text = "&Copy";
			menuEditCopy.Activate += new System.EventHandler(this.bitemCopy_Click);
			// 
			// menuEditPaste
			// 
			menuEditPaste.Text = "&Paste";
			menuEditPaste.Activate += new System.EventHandler(this.bitemPaste_Click);
			// 
			// menuEditSelectAll
			// 
			menuEditSelectAll.BeginGroup = true;
			menuEditSelectAll.Text = "Select &All";
			menuEditSelectAll.Activate += new System.EventHandler(this.bitemSelectAll_Click);
			// 
			// menuEditUndo
			// 
			menuEditUndo.Text = "&Undo";
			menuEditUndo.Activate += new System.EventHandler(this.bitemUndo_Click);
			// 
			// menuEditClearClipboard
			// 
			menuEditClearClipboard.BeginGroup = true;
			menuEditClearClipboard.Text = "C&lear Clipboard";
			menuEditClearClipboard.Activate += new System.EventHandler(this.bitemClearClipboard_Click);
			// 
			// MenuItemView
			// 
			this.MenuItemView.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
				menuViewCompact,
				menuViewCentre,
				menuViewOptions});
			this.MenuItemView.Text = "&View";
			// 
			// menuViewCompact
			// 
			menuViewCompact.Text = "&Compact";
			menuViewCompact.Activate += new System.EventHandler(this.bitemCompact_Click);
			// 
			// menuViewCentre
			// 
			menuViewCentre.Text = "C&entre Window";
			menuViewCentre.Activate += new System.EventHandler(this.bitemTools_Options_Click);
			// 
			// menuViewOptions
			// 
			menuViewOptions.BeginGroup = true;
			menuViewOptions.Text = "&Options...";
			menuViewOptions.Activate += new System.EventHandler(this.menuView_Click);
			// 
			// MenuItemTools
			// 
			this.MenuItemTools.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
				this.bitemGeneratePassword,
				menuToolsGeneratePassphrase,
				menuToolsKeyboardUsername,
				menuToolsKeyboardPassword,
				menuToolsKeyboardPassphrase,
				menuToolsAuthentication,
				menuToolsDocumentFolder});
			this.MenuItemTools.Text = "&Tools";
			// 
			// bitemGeneratePassword
			// 
			this.bitemGeneratePassword.Text = "Generate &Password";
			this.bitemGeneratePassword.Activate += new System.EventHandler(this.btnGenerate_Click);
			// 
			// menuToolsGeneratePassphrase
			// 
			menuToolsGeneratePassphrase.Text = "Generate Pass&phrase";
			menuToolsGeneratePassphrase.Activate += new System.EventHandler(this.btnGeneratePhrase_Click);
			// 
			// menuToolsKeyboardUsername
			// 
			menuToolsKeyboardUsername.BeginGroup = true;
			menuToolsKeyboardUsername.Text = "Keyboard for &Username";
			menuToolsKeyboardUsername.Activate += new System.EventHandler(this.picKeyboardUsername_Click);
			// 
			// menuToolsKeyboardPassword
			// 
			menuToolsKeyboardPassword.Text = "Keyboard for Pass&word";
			menuToolsKeyboardPassword.Activate += new System.EventHandler(this.picKeyboardPassword_Click);
			// 
			// menuToolsKeyboardPassphrase
			// 
			menuToolsKeyboardPassphrase.Text = "Keyboard for Passp&hrase";
			menuToolsKeyboardPassphrase.Activate += new System.EventHandler(this.picKeyboardPassphrase_Click);
			// 
			// menuToolsAuthentication
			// 
			menuToolsAuthentication.BeginGroup = true;
			menuToolsAuthentication.Text = "&Authentication Items";
			menuToolsAuthentication.Activate += new System.EventHandler(this.btnAuthentication_Click);
			// 
			// menuToolsDocumentFolder
			// 
			menuToolsDocumentFolder.Text = "&Document Default Folder";
			menuToolsDocumentFolder.Activate += new System.EventHandler(this.bitemDocumentDefaultFolder_Click);
			// 
			// menuHelp
			// 
			menuHelp.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
				menuHelpTopics,
				menuHelpContents});
			menuHelp.Text = "&Help";
			// 
			// menuHelpTopics
			// 
			menuHelpTopics.Text = "&Help";
			menuHelpTopics.Activate += new System.EventHandler(this.Help);
			// 
			// menuHelpContents
			// 
			menuHelpContents.Text = "&Contents";
			menuHelpContents.Activate += new System.EventHandler(this.HelpContentsItem_Click);
			// 
			// menuMain
			// 
			this.menuMain.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
				menuMainSave,
				menuMainPreview,
				menuMainGeneratePassword,
				menuMainClose});
			this.menuMain.Text = "&Menu";
			// 
			// menuMainSave
			// 
			menuMainSave.Text = "&Save";
			menuMainSave.Activate += new System.EventHandler(this.Save);
			// 
			// menuMainPreview
			// 
			menuMainPreview.Text = "Pre&view";
			menuMainPreview.Activate += new System.EventHandler(this.bitemPreview_Click);
			// 
			// menuMainGeneratePassword
			// 
			menuMainGeneratePassword.BeginGroup = true;
			menuMainGeneratePassword.Text = "Generate &Password";
			menuMainGeneratePassword.Activate += new System.EventHandler(this.btnGenerate_Click);
			// 
			// menuMainClose
			// 
			menuMainClose.BeginGroup = true;
			menuMainClose.Text = "&Close";
			menuMainClose.Activate += new System.EventHandler(this.Close);
			// 
			// menuTextBox
			// 
			this.menuTextBox.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
				this.bitemCut2,
				this.bitemCopy2,
				menuTextBoxPaste,
				this.bitemSelectAll,
				this.bitemUndo,
				this.bitemPreviousLinks});
			this.menuTextBox.Text = "Notes";
			this.menuTextBox.Popup += new TD.SandBar.MenuPopupEventHandler(this.bitemPopup_EditNotes);
			// 
			// bitemCut2
			// 
			this.bitemCut2.Text = "Cu&t";
			this.bitemCut2.Activate += new System.EventHandler(this.bitemCut2_Click);
			// 
			// bitemCopy2
			// 
			this.bitemCopy2.Text = "&Copy";
			this.bitemCopy2.Activate += new System.EventHandler(this.bitemCopy_Click);
			// 
			// menuTextBoxPaste
			// 
			menuTextBoxPaste.Text = "&Paste";
			menuTextBoxPaste.Activate += new System.EventHandler(this.bitemPaste_Click);
			// 
			// bitemSelectAll
			// 
			this.bitemSelectAll.BeginGroup = true;
			this.bitemSelectAll.Text = "Select &All";
			this.bitemSelectAll.Activate += new System.EventHandler(this.bitemSelectAll_Click);
			// 
			// bitemUndo
			// 
			this.bitemUndo.Text = "&Undo";
			this.bitemUndo.Activate += new System.EventHandler(this.bitemUndo_Click);
			// 
			// bitemPreviousLinks
			// 
			this.bitemPreviousLinks.BeginGroup = true;
			this.bitemPreviousLinks.Text = "&Links";
			// 
			// popupLinks
			// 
			this.popupLinks.Text = "Links";
			this.popupLinks.Popup += new TD.SandBar.MenuPopupEventHandler(this.menuPopupLinks_Popup);
			// 
			// Header
			// 
			this.Header.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblDescription,
				this.picOpenDocument});
			this.Header.Dock = System.Windows.Forms.DockStyle.Top;
			this.Header.Location = new System.Drawing.Point(0, 49);
			this.Header.Name = "Header";
			this.Header.Size = new System.Drawing.Size(472, 24);
			this.Header.TabIndex = 2;
			// 
			// lblDescription
			// 
			this.lblDescription.BackColor = System.Drawing.Color.Transparent;
			this.lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.TabIndex = 0;
			this.lblDescription.Text = "Click here for the links in the notes";
			this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDescription.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblDescription_MouseDown);
			// 
			// picOpenDocument
			// 
			this.picOpenDocument.Dock = System.Windows.Forms.DockStyle.Right;
			this.picOpenDocument.Name = "picOpenDocument";
			this.picOpenDocument.Size = new System.Drawing.Size(24, 24);
			this.picOpenDocument.TabStop = false;
			this.picOpenDocument.Visible = false;
			this.picOpenDocument.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picOpenDocument_MouseDown);
			this.picOpenDocument.MouseEnter += new System.EventHandler(this.picOpenDocument_MouseEnter);
			this.picOpenDocument.MouseLeave += new System.EventHandler(this.picOpenDocument_MouseLeave);
			this.picOpenDocument.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picOpenDocument_MouseUp);
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(8, 80);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(80, 20);
			this.lblTitle.TabIndex = 3;
			this.lblTitle.Text = "&Title";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtTitle
			// 
			this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtTitle.Location = new System.Drawing.Point(92, 80);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(372, 20);
			this.txtTitle.TabIndex = 4;
			this.txtTitle.Leave += new System.EventHandler(this.txtTitle_Leave);
			this.txtTitle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTitle_KeyPress);
			// 
			// lblUsername
			// 
			this.lblUsername.Location = new System.Drawing.Point(8, 106);
			this.lblUsername.Name = "lblUsername";
			this.lblUsername.Size = new System.Drawing.Size(80, 20);
			this.lblUsername.TabIndex = 5;
			this.lblUsername.Text = "&Username";
			this.lblUsername.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// UsernameCombo
			// 
			this.UsernameCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.UsernameCombo.Location = new System.Drawing.Point(92, 106);
			this.UsernameCombo.Name = "UsernameCombo";
			this.UsernameCombo.Size = new System.Drawing.Size(348, 21);
			this.UsernameCombo.TabIndex = 6;
			this.UsernameCombo.MouseEnter += new System.EventHandler(this.cbxUsername_MouseEnter);
			// 
			// picCopyUsername
			// 
			this.picCopyUsername.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picCopyUsername.Location = new System.Drawing.Point(444, 108);
			this.picCopyUsername.Name = "picCopyUsername";
			this.picCopyUsername.Size = new System.Drawing.Size(16, 16);
			this.picCopyUsername.TabStop = false;
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(8, 133);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(80, 20);
			this.lblPassword.TabIndex = 7;
			this.lblPassword.Text = "&Password";
			this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPassword
			// 
			this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtPassword.Location = new System.Drawing.Point(92, 133);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(348, 20);
			this.txtPassword.TabIndex = 8;
			// 
			// picCopyPassword
			// 
			this.picCopyPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picCopyPassword.Location = new System.Drawing.Point(444, 135);
			this.picCopyPassword.Name = "picCopyPassword";
			this.picCopyPassword.Size = new System.Drawing.Size(16, 16);
			this.picCopyPassword.TabStop = false;
			// 
			// lblPassphrase
			// 
			this.lblPassphrase.Location = new System.Drawing.Point(8, 159);
			this.lblPassphrase.Name = "lblPassphrase";
			this.lblPassphrase.Size = new System.Drawing.Size(80, 20);
			this.lblPassphrase.TabIndex = 9;
			this.lblPassphrase.Text = "Pass&phrase";
			this.lblPassphrase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPassphrase
			// 
			this.txtPassphrase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtPassphrase.Location = new System.Drawing.Point(92, 159);
			this.txtPassphrase.Name = "txtPassphrase";
			this.txtPassphrase.Size = new System.Drawing.Size(348, 20);
			this.txtPassphrase.TabIndex = 10;
			// 
			// lblDocument
			// 
			this.lblDocument.Location = new System.Drawing.Point(8, 185);
			this.lblDocument.Name = "lblDocument";
			this.lblDocument.Size = new System.Drawing.Size(80, 20);
			this.lblDocument.TabIndex = 11;
			this.lblDocument.Text = "&Document";
			this.lblDocument.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDocument
			// 
			this.txtDocument.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDocument.Location = new System.Drawing.Point(92, 185);
			this.txtDocument.Name = "txtDocument";
			this.txtDocument.Size = new System.Drawing.Size(300, 20);
			this.txtDocument.TabIndex = 12;
			this.txtDocument.MouseEnter += new System.EventHandler(this.txtDocument_MouseEnter);
			// 
			// btnOpenFileDialog
			// 
			this.btnOpenFileDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOpenFileDialog.Location = new System.Drawing.Point(396, 184);
			this.btnOpenFileDialog.Name = "btnOpenFileDialog";
			this.btnOpenFileDialog.Size = new System.Drawing.Size(24, 22);
			this.btnOpenFileDialog.TabIndex = 13;
			this.btnOpenFileDialog.Text = "...";
			this.btnOpenFileDialog.Click += new System.EventHandler(this.btnOpenFileDialog_Click);
			// 
			// picEncryptDocument
			// 
			this.picEncryptDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picEncryptDocument.Location = new System.Drawing.Point(424, 187);
			this.picEncryptDocument.Name = "picEncryptDocument";
			this.picEncryptDocument.Size = new System.Drawing.Size(16, 16);
			this.picEncryptDocument.TabStop = false;
			this.picEncryptDocument.Visible = false;
			this.picEncryptDocument.Click += new System.EventHandler(this.picEncryptDocument_Click);
			// 
			// picCopyDocument
			// 
			this.picCopyDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picCopyDocument.Location = new System.Drawing.Point(444, 187);
			this.picCopyDocument.Name = "picCopyDocument";
			this.picCopyDocument.Size = new System.Drawing.Size(16, 16);
			this.picCopyDocument.TabStop = false;
			// 
			// lblExpires
			// 
			this.lblExpires.Location = new System.Drawing.Point(8, 211);
			this.lblExpires.Name = "lblExpires";
			this.lblExpires.Size = new System.Drawing.Size(80, 20);
			this.lblExpires.TabIndex = 14;
			this.lblExpires.Text = "E&xpires";
			this.lblExpires.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtExpires
			// 
			this.txtExpires.Location = new System.Drawing.Point(92, 211);
			this.txtExpires.Name = "txtExpires";
			this.txtExpires.Size = new System.Drawing.Size(110, 20);
			this.txtExpires.TabIndex = 15;
			// 
			// btnCalendar
			// 
			this.btnCalendar.Location = new System.Drawing.Point(206, 210);
			this.btnCalendar.Name = "btnCalendar";
			this.btnCalendar.Size = new System.Drawing.Size(24, 22);
			this.btnCalendar.TabIndex = 16;
			this.btnCalendar.Text = "...";
			this.btnCalendar.Click += new System.EventHandler(this.btnCalendar_Click);
			// 
			// lblType
			// 
			this.lblType.Location = new System.Drawing.Point(240, 211);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(40, 20);
			this.lblType.TabIndex = 17;
			this.lblType.Text = "T&ype";
			this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TypeCombo
			// 
			this.TypeCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.TypeCombo.Location = new System.Drawing.Point(284, 211);
			this.TypeCombo.Name = "TypeCombo";
			this.TypeCombo.Size = new System.Drawing.Size(180, 21);
			this.TypeCombo.TabIndex = 18;
			this.TypeCombo.Enter += new System.EventHandler(this.cbxType_Enter);
			// 
			// lblSharing
			// 
			this.lblSharing.Location = new System.Drawing.Point(8, 238);
			this.lblSharing.Name = "lblSharing";
			this.lblSharing.Size = new System.Drawing.Size(80, 20);
			this.lblSharing.TabIndex = 19;
			this.lblSharing.Text = "&Sharing";
			this.lblSharing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSharing
			// 
			this.cbxSharing.Location = new System.Drawing.Point(92, 238);
			this.cbxSharing.Name = "cbxSharing";
			this.cbxSharing.Size = new System.Drawing.Size(110, 21);
			this.cbxSharing.TabIndex = 20;
			// 
			// chkHighlight
			// 
			this.chkHighlight.Location = new System.Drawing.Point(240, 238);
			this.chkHighlight.Name = "chkHighlight";
			this.chkHighlight.Size = new System.Drawing.Size(224, 20);
			this.chkHighlight.TabIndex = 21;
			this.chkHighlight.Text = "&Highlight notes";
			this.chkHighlight.CheckedChanged += new System.EventHandler(this.chkHighlight_CheckedChanged);
			// 
			// lblNotes
			// 
			this.lblNotes.Location = new System.Drawing.Point(8, 264);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(80, 18);
			this.lblNotes.TabIndex = 22;
			this.lblNotes.Text = "&Notes";
			this.lblNotes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtNotes
			// 
			this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtNotes.Location = new System.Drawing.Point(8, 284);
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new System.Drawing.Size(456, 136);
			this.txtNotes.TabIndex = 23;
			this.txtNotes.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txtNotes_LinkClicked);
			this.txtNotes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtNotes_MouseDown);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(308, 428);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 24;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.Save);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(389, 428);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 25;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.Close);
			// 
			// FormPassword
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(472, 460);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.btnCancel,
				this.btnOK,
				this.txtNotes,
				this.lblNotes,
				this.chkHighlight,
				this.cbxSharing,
				this.lblSharing,
				this.TypeCombo,
				this.lblType,
				this.btnCalendar,
				this.txtExpires,
				this.lblExpires,
				this.picCopyDocument,
				this.picEncryptDocument,
				this.btnOpenFileDialog,
				this.txtDocument,
				this.lblDocument,
				this.txtPassphrase,
				this.lblPassphrase,
				this.picCopyPassword,
				this.txtPassword,
				this.lblPassword,
				this.picCopyUsername,
				this.UsernameCombo,
				this.lblUsername,
				this.txtTitle,
				this.lblTitle,
				this.Header,
				this.toolbarMain,
				this.mnubarMain});
			this.KeyPreview = true;
			this.MainMenuStrip = this.mnubarMain;
			this.Name = "FormPassword";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Password";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormPassword_Closing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormPassword_KeyDown);
			this.Load += new System.EventHandler(this.FormPassword_Load);
			((System.ComponentModel.ISupportInitialize)(this.toolbarMain)).EndInit();
			this.Header.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
