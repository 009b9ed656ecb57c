/*
 * Lets the user set how passwords are generated and keeps those choices in the settings store. On
 * Load each control is filled from the "Options" section, with a default where no value is stored.
 * OK writes all five values back and closes the dialog. Cancel closes it through its DialogResult,
 * with nothing saved.
 */
using System;
using System.Windows.Forms;

namespace ZALVETIA.AccessManager
{
	/// <summary>
	/// The program's options, by tab. The password generation tab sets what GeneratePassword makes:
	/// mixed case, digits, symbols (and which), and the length.
	/// </summary>
	public class FormOptions : Form
	{
		internal TabControl			tabOptions;
		private TabPage				tabPagePasswordGeneration;
		private CheckBox			chkMixedCase;
		private CheckBox			chkNumeric;
		private CheckBox			chkSymbol;
		private TextBox				txtSymbols;
		private Label				lblLength;
		private NumericUpDown		numLength;
		private Button				btnOK;
		private Button				btnCancel;

		public FormOptions()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.tabOptions = new TabControl();
			this.tabPagePasswordGeneration = new TabPage();
			this.chkMixedCase = new CheckBox();
			this.chkNumeric = new CheckBox();
			this.chkSymbol = new CheckBox();
			this.txtSymbols = new TextBox();
			this.lblLength = new Label();
			this.numLength = new NumericUpDown();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// 
			// tabOptions
			// 
			this.tabOptions.Controls.Add(this.tabPagePasswordGeneration);
			this.tabOptions.Location = new System.Drawing.Point(8, 8);
			this.tabOptions.Name = "tabOptions";
			this.tabOptions.Size = new System.Drawing.Size(276, 150);
			// 
			// tabPagePasswordGeneration
			// 
			this.tabPagePasswordGeneration.Controls.Add(this.chkMixedCase);
			this.tabPagePasswordGeneration.Controls.Add(this.chkNumeric);
			this.tabPagePasswordGeneration.Controls.Add(this.chkSymbol);
			this.tabPagePasswordGeneration.Controls.Add(this.txtSymbols);
			this.tabPagePasswordGeneration.Controls.Add(this.lblLength);
			this.tabPagePasswordGeneration.Controls.Add(this.numLength);
			this.tabPagePasswordGeneration.Name = "tabPagePasswordGeneration";
			this.tabPagePasswordGeneration.Text = "Password Generation";
			// 
			// chkMixedCase
			// 
			this.chkMixedCase.Location = new System.Drawing.Point(8, 8);
			this.chkMixedCase.Name = "chkMixedCase";
			this.chkMixedCase.Size = new System.Drawing.Size(250, 20);
			this.chkMixedCase.Text = "Mixed case letters";
			// 
			// chkNumeric
			// 
			this.chkNumeric.Location = new System.Drawing.Point(8, 32);
			this.chkNumeric.Name = "chkNumeric";
			this.chkNumeric.Size = new System.Drawing.Size(250, 20);
			this.chkNumeric.Text = "Digits";
			// 
			// chkSymbol
			// 
			this.chkSymbol.Location = new System.Drawing.Point(8, 56);
			this.chkSymbol.Name = "chkSymbol";
			this.chkSymbol.Size = new System.Drawing.Size(90, 20);
			this.chkSymbol.Text = "Symbols";
			// 
			// txtSymbols
			// 
			this.txtSymbols.Location = new System.Drawing.Point(100, 56);
			this.txtSymbols.Name = "txtSymbols";
			this.txtSymbols.Size = new System.Drawing.Size(150, 20);
			// 
			// lblLength
			// 
			this.lblLength.Location = new System.Drawing.Point(8, 84);
			this.lblLength.Name = "lblLength";
			this.lblLength.Size = new System.Drawing.Size(90, 20);
			this.lblLength.Text = "Length";
			this.lblLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numLength
			// 
			this.numLength.Location = new System.Drawing.Point(100, 84);
			this.numLength.Maximum = 64;
			this.numLength.Minimum = 1;
			this.numLength.Name = "numLength";
			this.numLength.Size = new System.Drawing.Size(60, 20);
			this.numLength.Value = 10;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(128, 166);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(209, 166);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			// 
			// FormOptions
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(292, 198);
			this.Controls.Add(this.tabOptions);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Options";
			this.Load += new EventHandler(this.FormOptions_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void FormOptions_Load(object sender, EventArgs e)
		{
			chkMixedCase.Checked		= AccessManagerCore.SettingsStore.GetValue("Options", "PasswordMixedCase", true);
			chkNumeric.Checked			= AccessManagerCore.SettingsStore.GetValue("Options", "PasswordNumeric", true);
			chkSymbol.Checked			= AccessManagerCore.SettingsStore.GetValue("Options", "PasswordSymbol", false);
			txtSymbols.Text				= AccessManagerCore.SettingsStore.GetValue("Options", "PasswordSymbols", "[];'#,./");
			// NumericUpDown throws when Value is outside Minimum and Maximum, so the stored length
			// is clamped to 1 to 64 first: a stored 100 shows as 64, and 0 shows as 1.
			numLength.Value				= Math.Min(Math.Max(AccessManagerCore.SettingsStore.GetValue("Options", "PasswordLength", 10), 1), 64);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			AccessManagerCore.SettingsStore.SetValue("Options", "PasswordMixedCase", chkMixedCase.Checked);
			AccessManagerCore.SettingsStore.SetValue("Options", "PasswordNumeric", chkNumeric.Checked);
			AccessManagerCore.SettingsStore.SetValue("Options", "PasswordSymbol", chkSymbol.Checked);
			AccessManagerCore.SettingsStore.SetValue("Options", "PasswordSymbols", txtSymbols.Text);
			// The control's decimal value is stored as an int.
			AccessManagerCore.SettingsStore.SetValue("Options", "PasswordLength", (int)numLength.Value);
			// Setting DialogResult closes the modal dialog and returns OK to the caller.
			this.DialogResult			= DialogResult.OK;
		}
	}
}
