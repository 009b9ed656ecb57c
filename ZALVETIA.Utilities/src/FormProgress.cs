/*
 * Shows a message over a progress bar that a 20 ms timer, started on Load, advances one step per
 * tick. When the bar reaches its maximum, the timer stops and setting DialogResult to OK closes
 * the dialog.
 */
using System;
using System.Windows.Forms;

namespace ZALVETIA.Utilities
{
	/// <summary>
	/// A short wait shown while an update finishes: a message and a progress bar that fills and then
	/// closes the dialog.
	/// </summary>
	public class FormProgress : Form
	{
		public Label MessageLabel;
		private ProgressBar progressBar;
		private Timer timer;
		private System.ComponentModel.IContainer components;

		public FormProgress()
		{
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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.MessageLabel = new Label();
			this.progressBar = new ProgressBar();
			this.timer = new Timer(this.components);
			this.SuspendLayout();
			// 
			// MessageLabel
			// 
			this.MessageLabel.Location = new System.Drawing.Point(8, 8);
			this.MessageLabel.Name = "MessageLabel";
			this.MessageLabel.Size = new System.Drawing.Size(276, 20);
			this.MessageLabel.Text = "Please wait...";
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(8, 34);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(276, 18);
			// 
			// timer
			// 
			this.timer.Interval = 20;
			this.timer.Tick += new EventHandler(this.timer_Tick);
			// 
			// FormProgress
			// 
			this.ClientSize = new System.Drawing.Size(292, 62);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.MessageLabel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "FormProgress";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Load += new EventHandler(this.FormProgress_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void FormProgress_Load(object sender, EventArgs e)
		{
			timer.Start();
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			// With the bar's default range of 0 to 100, this takes about 100 ticks, roughly two
			// seconds or more, before the dialog closes.
			if (progressBar.Value < progressBar.Maximum)
			{
				progressBar.Value++;
				return;
			}
			// Stopping the timer first keeps further ticks from firing while the dialog closes.
			timer.Stop();
			this.DialogResult = DialogResult.OK;
		}
	}
}
