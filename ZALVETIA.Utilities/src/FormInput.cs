/*
 * A modal prompt for one line of text. The caller sets PromptLabel, InputBox and ThemeName before
 * showing it, and reads InputBox.Text after it closes. The toolbar buttons, Enter and Escape all
 * close it by setting DialogResult.
 */
using System;
using System.Windows.Forms;
using TD.SandBar;

namespace ZALVETIA.Utilities
{
	/// <summary>
	/// Asks for one line of text: a prompt, a text box, OK and Cancel. ThemeName picks the toolbar's
	/// renderer.
	/// </summary>
	public class FormInput : Form
	{
		public string ThemeName;
		public Label PromptLabel;
		public TextBox InputBox;
		private TD.SandBar.ToolBar toolBar;
		private ButtonItem buttonOK;
		private ButtonItem buttonCancel;

		public FormInput()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.PromptLabel = new Label();
			this.InputBox = new TextBox();
			this.toolBar = new TD.SandBar.ToolBar();
			this.buttonOK = new ButtonItem();
			this.buttonCancel = new ButtonItem();
			this.SuspendLayout();
			// 
			// PromptLabel
			// 
			this.PromptLabel.Location = new System.Drawing.Point(8, 8);
			this.PromptLabel.Name = "PromptLabel";
			this.PromptLabel.Size = new System.Drawing.Size(276, 32);
			this.PromptLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// InputBox
			// 
			this.InputBox.Location = new System.Drawing.Point(8, 44);
			this.InputBox.Name = "InputBox";
			this.InputBox.Size = new System.Drawing.Size(276, 20);
			this.InputBox.TabIndex = 0;
			// 
			// toolBar
			// 
			this.toolBar.Dock = DockStyle.Bottom;
			this.toolBar.Items.AddRange(new ToolbarItemBase[] {
				this.buttonOK,
				this.buttonCancel});
			this.toolBar.Name = "toolBar";
			// 
			// buttonOK
			// 
			this.buttonOK.Text = "&OK";
			this.buttonOK.Activate += new EventHandler(this.buttonOK_Activate);
			// 
			// buttonCancel
			// 
			this.buttonCancel.BeginGroup = true;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Activate += new EventHandler(this.buttonCancel_Activate);
			// 
			// FormInput
			// 
			this.ClientSize = new System.Drawing.Size(292, 100);
			this.Controls.Add(this.InputBox);
			this.Controls.Add(this.PromptLabel);
			this.Controls.Add(this.toolBar);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormInput";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.KeyDown += new KeyEventHandler(this.FormInput_KeyDown);
			this.Load += new EventHandler(this.FormInput_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void FormInput_Load(object sender, EventArgs e)
		{
			// Any other ThemeName, including null, leaves the toolbar's default renderer; the
			// theme is applied on Load, so ThemeName must be set before showing the form.
			switch (ThemeName)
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
			// Selecting the whole text lets a prefilled value be replaced just by typing.
			InputBox.SelectAll();
		}

		private void FormInput_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview lets the form see Enter and Escape before the focused text box does;
			// setting Handled keeps the key from being processed further.
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				buttonOK_Activate(sender, e);
			}
			if (e.KeyCode == Keys.Escape)
			{
				e.Handled = true;
				buttonCancel_Activate(sender, e);
			}
		}

		private void buttonOK_Activate(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void buttonCancel_Activate(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
