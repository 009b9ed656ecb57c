/*
 * Splash window that shows the product name and an edition label and closes on any click or key
 * press. The logo and every label send their Click to the same handler as the form, and KeyPreview
 * lets key presses reach the form first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
namespace ZALVETIA.AccessManager
{
	public class FormStartup : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Label versionLabel;
		private System.Windows.Forms.PictureBox picLogo;
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblCopywrite;
		private System.ComponentModel.Container components = null;

		public FormStartup()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormStartup));
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblProduct = new System.Windows.Forms.Label();
			this.versionLabel = new System.Windows.Forms.Label();
			this.picLogo = new System.Windows.Forms.PictureBox();
			this.lblCopywrite = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblDescription
			// 
			this.lblDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDescription.Location = new System.Drawing.Point(47, 45);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(237, 20);
			this.lblDescription.TabIndex = 1;
			this.lblDescription.Text = "Fast, easy and secure password management";
			this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDescription.Click += new System.EventHandler(this.FormStartup_Click);
			// 
			// lblProduct
			// 
			this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
			this.lblProduct.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblProduct.Location = new System.Drawing.Point(47, 23);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(227, 20);
			this.lblProduct.TabIndex = 0;
			this.lblProduct.Text = "Access Manager 2.0";
			this.lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblProduct.Click += new System.EventHandler(this.FormStartup_Click);
			// 
			// versionLabel
			// 
			this.versionLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.versionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.versionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.versionLabel.Location = new System.Drawing.Point(126, 118);
			this.versionLabel.Name = "lblVersion";
			this.versionLabel.Size = new System.Drawing.Size(152, 20);
			this.versionLabel.TabIndex = 3;
			this.versionLabel.Text = "Professional version ";
			this.versionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.versionLabel.Click += new System.EventHandler(this.FormStartup_Click);
			// 
			// picLogo
			// 
			this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
			this.picLogo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.picLogo.Location = new System.Drawing.Point(10, 21);
			this.picLogo.Name = "picLogo";
			this.picLogo.Size = new System.Drawing.Size(32, 32);
			this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picLogo.TabIndex = 4;
			this.picLogo.TabStop = false;
			this.picLogo.Click += new System.EventHandler(this.FormStartup_Click);
			// 
			// lblCopywrite
			// 
			this.lblCopywrite.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblCopywrite.Location = new System.Drawing.Point(47, 76);
			this.lblCopywrite.Name = "lblCopywrite";
			this.lblCopywrite.Size = new System.Drawing.Size(227, 20);
			this.lblCopywrite.TabIndex = 2;
			this.lblCopywrite.Text = "©2001-2005 Callaria-Software Ltd";
			this.lblCopywrite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCopywrite.Click += new System.EventHandler(this.FormStartup_Click);
			// 
			// FormStartup
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(285, 145);
			this.ControlBox = false;
			this.Controls.Add(this.lblCopywrite);
			this.Controls.Add(this.picLogo);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.lblDescription);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.KeyPreview = true;
			this.Name = "FormStartup";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Click += new System.EventHandler(this.FormStartup_Click);
			this.Load += new System.EventHandler(this.FormStartup_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormStartup_KeyDown);
			this.ResumeLayout(false);

		}
		#endregion

		private void FormStartup_Click(object sender, System.EventArgs e)
		{
			// Close this form
			this.Close();
		}

		private void FormStartup_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Close this form
			this.Close();
		}

		/// <summary>
		/// The designer text "Professional version " stays unless a flag replaces it. When both
		/// flags are set the Lite text wins because it is assigned last, and baseVersion is
		/// appended in every case.
		/// </summary>
		private void FormStartup_Load(object sender, System.EventArgs e)
		{
			//Show users the version in use
			if (AccessManagerCore.isEvaluationUser==true)
			{
				versionLabel.Text="Free version ";
			}
			if (AccessManagerCore.showUpgradePrompt==true)
			{
				versionLabel.Text="Lite version ";
			}
			versionLabel.Text+=AccessManagerCore.baseVersion;
		}
	}
}
