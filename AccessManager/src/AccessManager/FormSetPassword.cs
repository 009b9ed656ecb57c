/*
 * Dialog that lets the signed-in user change their stored password. On load it finds the user's
 * row in DataStore.users, applies the toolbar theme and tooltips, and disables the
 * current-password box when the stored password is empty. OK runs its checks in a fixed order and
 * only then writes the new text into that row and calls DataStore.SaveUsers. Typing in the
 * new-password box updates a strength bar and a combinations label, and entering any of the three
 * boxes calls AccessManagerCore.ShowKeyboard with its own prompt.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
namespace ZALVETIA.AccessManager
{
	public class FormSetPassword : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.TextBox txtNew;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtConfirm;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ProgressBar progBarSecurity;
		private System.Windows.Forms.Label lblCombs;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox picMailLink;
		private System.Windows.Forms.PictureBox picKBaseLink;
		private System.Windows.Forms.PictureBox picHelp;
		private System.Windows.Forms.ToolTip ttiHints;
		private ZALVETIA.Utilities.AppMessenger acmLocal=new ZALVETIA.Utilities.AppMessenger("Access Manager");
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Row of DataStore.users for the current user, looked up in Load; when no row matches it
		/// stays null and OK only shows a message.
		/// </summary>
		private	DataRow drowUser;
		private TD.SandBar.ToolBar tbrMenu;
		private TD.SandBar.ButtonItem btiOK;
		private TD.SandBar.ButtonItem btiClose;
		private TD.SandBar.ButtonItem btiHelp;
		#region "Class code"
		public FormSetPassword()
		{
			InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// KeyPreview is set in InitializeComponent, so these keys reach the form before the
		/// focused box, and each one calls the matching toolbar handler directly. Enter or Alt+F4
		/// runs the OK checks, Escape closes and F1 opens help, and every key press refreshes
		/// LastActivity.
		/// </summary>
		private void FormSetPassword_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			AccessManagerCore.LastActivity=System.DateTime.Now;
			if ((e.Alt==true && e.KeyCode==Keys.F4 || e.KeyCode==Keys.Enter) )
			{
				e.Handled=true;
				btiOK_Click(sender,e);
			}
			if(e.KeyCode==Keys.Escape)
			{
				e.Handled=true;
				btiClose_Click(sender,e);
			}
			if (e.KeyCode==Keys.F1)
			{
				e.Handled=true;
				btiHelp_Click(sender,e);
			}

		}
		private void FormSetPassword_Load(object sender, System.EventArgs e)
		{
			// Theme names not listed here keep the toolbar's default renderer.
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
			ttiHints.SetToolTip(picHelp, AccessManagerCore.LookupResource("2240"));
			ttiHints.SetToolTip(picMailLink, AccessManagerCore.LookupResource("2240"));
			ttiHints.SetToolTip(picKBaseLink, AccessManagerCore.LookupResource("2240"));
			// Enable/Disable tooltips
			ttiHints.Active=AccessManagerCore.SettingsStore.GetValue("Options","ShowTooltips",true);
			drowUser=acmLocal.FindRowByValue(DataStore.users, "Username", AccessManagerCore.userName);
			// An empty stored password leaves nothing to verify, so the current-password box is
			// disabled and stays empty, and the comparison in OK ("" against "") passes.
			if (drowUser!=null && drowUser["Password"].ToString()=="")
			{
				// File is unprotected, deactivate controls
				label1.Enabled=false;
				picHelp.Visible=false;
				txtPassword.Enabled=false;
			}
			// Evaluation users get no help or link icons, and the early return leaves the title
			// without the user name.
			if (AccessManagerCore.isEvaluationUser)
			{
				picHelp.Visible=false;
				picMailLink.Visible=false;
				picKBaseLink.Visible=false;
				return;
			}
			this.Text+=" - "+AccessManagerCore.userName;
		}
		
		private void btiClose_Click(object sender, System.EventArgs e)
		{
			// Close form
			this.Close();
		}
		
		private void btiHelp_Click(object sender, System.EventArgs e)
		{
			// Display help topic
			AccessManagerCore.OpenHelp(this, "Page9.html");
		}
		
		/// <summary>
		/// Checks run in this order: user row found, new text not one of the two reserved
		/// placeholder strings, current password equal to the stored value (case-sensitive), new
		/// and confirm equal. The first failure shows a message and returns with nothing changed.
		/// </summary>
		private void btiOK_Click(object sender, System.EventArgs e)
		{
			if (drowUser==null)
			{
				acmLocal.ShowLinkMessage(AccessManagerCore.LookupResource("3610") + AccessManagerCore.doubleLineBreak + AccessManagerCore.userName);
				return;
			}
			if (txtNew.Text=="<None>" || txtNew.Text=="<Leer>")
			{
				// Disabled password used when locked
				acmLocal.ShowLinkMessage(AccessManagerCore.LookupResource("3620"));
				return;
			}
			else if (txtPassword.Text!=drowUser["Password"].ToString())
			{
				// invalid password, tell user
				acmLocal.ShowLinkMessage(AccessManagerCore.LookupResource("3630"));
				this.txtPassword.Focus();
				return;
			}
			if (txtNew.Text != txtConfirm.Text)
			{
				acmLocal.ShowLinkMessage(AccessManagerCore.LookupResource("3640"));
				this.txtNew.Focus();
				return;
			}
			// The row is changed in memory first and SaveUsers then persists the table; the form
			// closes only after the save returns.
			Cursor.Current = Cursors.WaitCursor;
			// Write new password
			drowUser["Password"]=txtNew.Text;
			// Save changes to Data set
			DataStore.SaveUsers();
			Cursor.Current = Cursors.Default;
			this.Close();
		}
		#endregion

		#region "Windows Form Designer generated code"
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetPassword));
			TD.SandBar.ToolbarItemSettings toolbarItemSettings2 = new TD.SandBar.ToolbarItemSettings("btiOK", "Ok", "Ok", 0, System.Drawing.SystemIcons.Information.ToBitmap(), (int)System.Windows.Forms.Keys.Enter, false, TD.SandBar.ToolBarItemStyle.ImageAndTextOnRight, "");
			System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
			TD.SandBar.ToolbarItemSettings toolbarItemSettings4 = new TD.SandBar.ToolbarItemSettings("btiClose", "&Close", "Close", 1, this.Icon, (int)System.Windows.Forms.Keys.Escape, false, TD.SandBar.ToolBarItemStyle.ImageAndTextOnRight, "");
			System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
			this.tbrMenu = new TD.SandBar.ToolBar();
			this.btiOK = new TD.SandBar.ButtonItem();
			this.btiClose = new TD.SandBar.ButtonItem();
			this.btiHelp = new TD.SandBar.ButtonItem();
			label1 = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			this.txtNew = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtConfirm = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.lblCombs = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.progBarSecurity = new System.Windows.Forms.ProgressBar();
			this.label12 = new System.Windows.Forms.Label();
			this.ttiHints = new System.Windows.Forms.ToolTip(this.components);
			this.label11 = new System.Windows.Forms.Label();
			this.picMailLink = new System.Windows.Forms.PictureBox();
			this.picKBaseLink = new System.Windows.Forms.PictureBox();
			this.picHelp = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.tbrMenu)).BeginInit();
			this.SuspendLayout();
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";
			resources.ApplyResources(label5, "label5");
			label5.Name = "label5";
			resources.ApplyResources(label6, "label6");
			label6.Name = "label6";
			this.tbrMenu.AllowClickThrough = true;
			this.tbrMenu.AllowDrop = true;
			this.tbrMenu.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.btiOK,
            this.btiClose,
            this.btiHelp});
			resources.ApplyResources(this.tbrMenu, "tbrMenu");
			this.tbrMenu.BarStyle = TD.SandBar.ToolBarStyleFlags.Standard;
			this.tbrMenu.Guid = new System.Guid("ff5e2c9a-5aef-4655-9b43-5e1d4b16e2aa");
			this.tbrMenu.IconSizeButton = TD.SandBar.ToolbarIconSize.Large;
			this.tbrMenu.IconSizeMenu = TD.SandBar.ToolbarIconSize.Large;
			toolbarItemSettings2.ItemId = "";
			this.btiOK.Settings = toolbarItemSettings2;
			this.btiOK.Click += new System.EventHandler(this.btiOK_Click);
			toolbarItemSettings4.ItemId = "";
			this.btiClose.Settings = toolbarItemSettings4;
			this.btiClose.Click += new System.EventHandler(this.btiClose_Click);
			this.btiHelp.BeginGroup = true;
			resources.ApplyResources(this.btiHelp, "btiHelp");
			this.btiHelp.Icon = ((System.Drawing.Icon)(resources.GetObject("btiHelp.Icon")));
			this.btiHelp.Shortcuts.AddRange(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F1});
			this.btiHelp.Click += new System.EventHandler(this.btiHelp_Click);
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			resources.ApplyResources(this.txtPassword, "txtPassword");
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Enter += new System.EventHandler(this.txtPassword_GotFocus);
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			resources.ApplyResources(this.txtNew, "txtNew");
			this.txtNew.Name = "txtNew";
			this.txtNew.Enter += new System.EventHandler(this.txtNew_GotFocus);
			this.txtNew.TextChanged += new System.EventHandler(this.txtNew_TextChanged);
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			resources.ApplyResources(this.txtConfirm, "txtConfirm");
			this.txtConfirm.Name = "txtConfirm";
			this.txtConfirm.Enter += new System.EventHandler(this.txtConfirm_GotFocus);
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			resources.ApplyResources(this.lblCombs, "lblCombs");
			this.lblCombs.Name = "lblCombs";
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			resources.ApplyResources(this.progBarSecurity, "progBarSecurity");
			this.progBarSecurity.Name = "progBarSecurity";
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			resources.ApplyResources(this.picMailLink, "picMailLink");
			this.picMailLink.Name = "picMailLink";
			this.picMailLink.TabStop = false;
			resources.ApplyResources(this.picKBaseLink, "picKBaseLink");
			this.picKBaseLink.Name = "picKBaseLink";
			this.picKBaseLink.TabStop = false;
			resources.ApplyResources(this.picHelp, "picHelp");
			this.picHelp.Name = "picHelp";
			this.picHelp.TabStop = false;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.tbrMenu);
			this.Controls.Add(label6);
			this.Controls.Add(this.picHelp);
			this.Controls.Add(this.picKBaseLink);
			this.Controls.Add(this.picMailLink);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.progBarSecurity);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.lblCombs);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.txtConfirm);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.txtNew);
			this.Controls.Add(label3);
			this.Controls.Add(label1);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(label5);
			this.Controls.Add(label4);
			this.Controls.Add(label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSetPassword";
			this.KeyPreview = true;
			this.Load += new System.EventHandler(this.FormSetPassword_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSetPassword_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.tbrMenu)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region "Clean up code below"
		private void txtConfirm_GotFocus(object sender, System.EventArgs e)
		{
			AccessManagerCore.ShowKeyboard(this,txtConfirm,AccessManagerCore.LookupResource("3650"));
		}
		private void txtPassword_GotFocus(object sender, System.EventArgs e)
		{
			AccessManagerCore.ShowKeyboard(this,txtPassword,AccessManagerCore.LookupResource("3660"));
		}
		private void txtNew_GotFocus(object sender, System.EventArgs e)
		{
			AccessManagerCore.ShowKeyboard(this,txtNew,AccessManagerCore.LookupResource("3670"));
		}
		/// <summary>
		/// The bar shows the length capped at 10. The label holds fixed counts for lengths 0 to 20,
		/// each about 65 times the one before (1, 65, 4,225, 274,625). At 21 or more characters no
		/// case matches, so the label keeps whatever text it had.
		/// </summary>
		private void txtNew_TextChanged(object sender, System.EventArgs e)
		{
			progBarSecurity.Value=Math.Min(txtNew.Text.Length, 10);
			switch(txtNew.Text.Length)
			{
				case 0:
					lblCombs.Text="1";
					break;
				case 1:
					lblCombs.Text= "65";
					break;
				case 2:
					lblCombs.Text= "4,225";
					break;
				case 3:
					lblCombs.Text= "274,625";
					break;
				case 4:
					lblCombs.Text ="18 million";
					break;
				case 5:
					lblCombs.Text ="1,160 million";
					break;
				case 6:
					lblCombs.Text ="75 billion";
					break;
				case 7:
					lblCombs.Text ="4,902 billion";
					break;
				case 8:
					lblCombs.Text="319 trillion";
					break;
				case 9:
					lblCombs.Text="20,712 trillion";
					break;
				case 10:
					lblCombs.Text= "1.35E + 18";
					break;
				case 11:
					lblCombs.Text= "8.75E + 19";
					break;
				case 12:
					lblCombs.Text= "5.69E + 21";
					break;
				case 13:
					lblCombs.Text= "3.70E + 23";
					break;
				case 14:
					lblCombs.Text= "2.40E + 25";
					break;
				case 15:
					lblCombs.Text= "1.56E + 27";
					break;
				case 16:
					lblCombs.Text= "1.02E + 29";
					break;
				case 17:
					lblCombs.Text= "6.60E + 30";
					break;
				case 18:
					lblCombs.Text= "4.29E + 32";
					break;
				case 19:
					lblCombs.Text= "2.79E + 34";
					break;
				case 20:
					lblCombs.Text= "1.81E + 36";
					break;
			}
		}
		#endregion
	}
}
