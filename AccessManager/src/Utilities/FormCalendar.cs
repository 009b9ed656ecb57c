/*
 * Pops up a month calendar that writes the picked date into a text box supplied by the caller and
 * then closes, and also closes on Escape or when it loses focus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZALVETIA.AccessManager;

namespace ZALVETIA.Utilities
{
    public class FormCalendar : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be set by the caller before a date is picked, because the selection handler writes
        /// into it.
        /// </summary>
        internal System.Windows.Forms.TextBox DateTextBox;
        
        internal System.Windows.Forms.MonthCalendar MonthView;
        /// <summary>
        /// Format of the written date: abbreviated weekday, two-digit day, abbreviated month and
        /// four-digit year.
        /// </summary>
        internal string DateFormat = "ddd dd-MMM-yyyy";

/// <summary>
/// Required designer variable.
/// </summary>
	private System.ComponentModel.Container components = null;

        public FormCalendar()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

/// <summary>
/// Clean up any resources being used.
/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

#region Windows Form Designer generated code
/// <summary>
/// Required method for Designer support - do not modify
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
            this.MonthView = new System.Windows.Forms.MonthCalendar();
            this.SuspendLayout();
            // 
            // monthCalendar
            // 
            this.MonthView.Location = new System.Drawing.Point(0, 0);
            this.MonthView.MaxSelectionCount = 1;
            this.MonthView.Name = "monthCalendar";
            this.MonthView.ShowToday = false;
            this.MonthView.TabIndex = 0;
            this.MonthView.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateSelected);
            // 
            // FormCalendar
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(178, 155);
            this.ControlBox = false;
            this.Controls.Add(this.MonthView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCalendar";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Deactivate += new System.EventHandler(this.FormCalendar_Deactivate);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormCalendar_KeyPress);
            this.Load += new System.EventHandler(this.FormCalendar_Load);
            this.ResumeLayout(false);

}

        #endregion

        /// <summary>
        /// Closing on Deactivate means a click outside the pop-up dismisses it and leaves the text
        /// box unchanged.
        /// </summary>
        private void FormCalendar_Deactivate(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void FormCalendar_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // KeyPreview is on, so Escape reaches this handler even while the calendar has focus.
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
                this.Close();
        }

        private void monthCalendar_DateSelected(object sender, System.Windows.Forms.DateRangeEventArgs e)
        {
            // MaxSelectionCount is 1, so SelectionStart is the single picked date.
            this.DateTextBox.Text = this.MonthView.SelectionStart.ToString(DateFormat);
            this.Close();
        }

        private void FormCalendar_Load(object sender, System.EventArgs e)
        {
            // Fits the form to the calendar plus 2 pixels in each direction.
            this.Width = MonthView.Width + 2;
            this.Height = MonthView.Height + 2;

        }
    }
}
