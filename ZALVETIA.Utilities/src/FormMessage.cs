using System;
using System.Diagnostics;
using System.Windows.Forms;
using TD.SandBar;

namespace ZALVETIA.Utilities
{
	/// <summary>
	/// The message dialog that AppMessenger shows: the text, which may hold a link, and the OK, Yes
	/// and No buttons, each closing the dialog with its own result.
	/// </summary>
	public class FormMessage : Form
	{
		internal MessageLabel lbl;
		internal MenuBar barMenu;
		internal ButtonItem tbOk;
		internal ButtonItem tbYes;
		internal ButtonItem tbNo;
		private TD.SandBar.ToolBar barButtons;

		public FormMessage()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lbl = new MessageLabel();
			this.barMenu = new MenuBar();
			this.barButtons = new TD.SandBar.ToolBar();
			this.tbOk = new ButtonItem();
			this.tbYes = new ButtonItem();
			this.tbNo = new ButtonItem();
			this.SuspendLayout();
			// 
			// lbl
			// 
			this.lbl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lbl.LinkArea = new LinkArea(0, 0);
			this.lbl.Location = new System.Drawing.Point(10, 10);
			this.lbl.Name = "lbl";
			this.lbl.Size = new System.Drawing.Size(360, 122);
			this.lbl.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lbl_LinkClicked);
			// 
			// barMenu
			// 
			this.barMenu.Name = "barMenu";
			this.barMenu.Visible = false;
			// 
			// barButtons
			// 
			this.barButtons.Dock = DockStyle.Bottom;
			this.barButtons.Items.AddRange(new ToolbarItemBase[] {
				this.tbOk,
				this.tbYes,
				this.tbNo});
			this.barButtons.Name = "barButtons";
			// 
			// tbOk
			// 
			this.tbOk.Text = "&OK";
			this.tbOk.Activate += new EventHandler(this.tbOk_Activate);
			// 
			// tbYes
			// 
			this.tbYes.Text = "&Yes";
			this.tbYes.Visible = false;
			this.tbYes.Activate += new EventHandler(this.tbYes_Activate);
			// 
			// tbNo
			// 
			this.tbNo.Text = "&No";
			this.tbNo.Visible = false;
			this.tbNo.Activate += new EventHandler(this.tbNo_Activate);
			// 
			// FormMessage
			// 
			this.ClientSize = new System.Drawing.Size(380, 170);
			this.Controls.Add(this.lbl);
			this.Controls.Add(this.barButtons);
			this.Controls.Add(this.barMenu);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormMessage";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion

		private void tbOk_Activate(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void tbYes_Activate(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Yes;
		}

		private void tbNo_Activate(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.No;
		}

		/// <summary>
		/// The message text. Mono draws no text in a LinkLabel aligned other than top left, so the
		/// alignment that callers ask for is kept aside and the text stays top left.
		/// </summary>
		internal class MessageLabel : LinkLabel
		{
			public new System.Drawing.ContentAlignment TextAlign { get; set; }
		}

		private void lbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (e.Link.LinkData != null)
			{
				Process.Start(e.Link.LinkData.ToString());
			}
		}
	}
}
