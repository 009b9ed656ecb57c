using System;
using System.ComponentModel;
using System.Windows.Forms;
using TD.SandBar;

using ZALVETIA.Utilities;

namespace ZALVETIA.AccessManager
{
	public partial class MainForm : Form
	{
		private AppMessenger messenger = new AppMessenger("Access Manager");
		private SessionState sessionState = new SessionState();

		private bool originalEditionFlag = false;
		private bool originalOnlineFlag = false;

		private ToolBar toolBar;
		private ButtonItem okButton;
		private ButtonItem cancelButton;
		private ButtonItem helpButton;
		private TextBox sendPasswordTextBox;
		private TextBox ownerEmailTextBox;
		private Label ownerEmailLabel;
		private Label sendPasswordLabel;
		private TextBox ownerNameTextBox;
		private Label ownerNameLabel;
		private ButtonItem clearButton;
		private Container components = null;

		public MainForm()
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

		private void MainForm_KeyDown(object sender, KeyEventArgs e)
		{
            b.az = DateTime.Now;
			if ((e.Alt && e.KeyCode == Keys.F4) || e.KeyCode == Keys.Enter)
			{
 				e.Handled = true; 
				Ok_Click(sender, e);
			}
			if (e.KeyCode == Keys.Escape)
			{
 				e.Handled = true; 
				Cancel_Click(sender, e);
			}
			if (e.KeyCode == Keys.F1)
			{
 				e.Handled = true; 
				Help_Click(sender, e);
			}

		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			switch (b.aq)
			{
				case "Office 2002": toolBar.Renderer = new Office2002Renderer();break;
                case "Whidbey": toolBar.Renderer = new WhidbeyRenderer(); break;
                case "Media Player": toolBar.Renderer = new __nabf34f8547faae3c4d572393(); break;
			}

			ownerNameTextBox.Text = b.d09b55ce29619cd8;
			ownerEmailTextBox.Text = b.al;
			sendPasswordTextBox.Text = b.bc9e3adc0349f2be;
			originalEditionFlag = b.f2a80adeaa3fb7b9;
			originalOnlineFlag = b.f677d53c6676c7c4;
		}

		private void Cancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void Clear_Click(object sender, EventArgs e)
		{
			ownerNameTextBox.Clear();
			ownerEmailTextBox.Clear();
			sendPasswordTextBox.Clear();
		}

		private void Help_Click(object sender, EventArgs e)
		{
			b.bl(this, @"Upgrade to the Professional edition.html");
		}

		private void Ok_Click(object sender, EventArgs e)
		{
			b.d09b55ce29619cd8 = ownerNameTextBox.Text;
			b.al = ownerEmailTextBox.Text;
			b.bc9e3adc0349f2be = sendPasswordTextBox.Text;
            b.bo();

			if (b.f2a80adeaa3fb7b9 && sendPasswordTextBox.Text != "")
			{
                messenger.__n60e32d94aba43943b17ecfc6("Subscribe to the Professional edition.");
				return;
			}

			if (b.f677d53c6676c7c4 != originalOnlineFlag || b.f2a80adeaa3fb7b9 != originalEditionFlag)
			{
				if (b.f677d53c6676c7c4 && !b.bh())
				{
					b.f2a80adeaa3fb7b9 = originalEditionFlag;
					b.f677d53c6676c7c4 = originalOnlineFlag;
	                messenger.__n60e32d94aba43943b17ecfc6("Cannot access web server.");
	                return;
				}

				p updateForm = new p();
				updateForm.a38a559dfd186572.Text = "Updating, please wait...";
				updateForm.ShowDialog(this);
				messenger.__n60e32d94aba43943b17ecfc6("Please re-start Access Manager to complete the update process.");
				c.efa6dac5e2154c3a();

				b.f4fa4fdb227f2230.__n8ae1a1800185ec653a52db75();
				Application.Exit();
			}

            b.f4fa4fdb227f2230.b098caeed7930fff("Main", "OwnerName", ownerNameTextBox.Text);
            b.f4fa4fdb227f2230.b098caeed7930fff("Main", "OwnerEmail", ownerEmailTextBox.Text);
            b.f4fa4fdb227f2230.b098caeed7930fff("Main", "SendPassword", sendPasswordTextBox.Text);

            b.f4fa4fdb227f2230.__n8ae1a1800185ec653a52db75();

			Close();
		}

	}
}
