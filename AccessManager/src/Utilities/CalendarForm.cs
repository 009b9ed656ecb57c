/*
 * Pops up a month calendar that writes the picked date into DateTextBox, formatted with
 * DateFormat, and then closes. It also closes on Escape or as soon as it loses focus. The caller
 * must assign DateTextBox and set the form's location, because the start position is manual.
 */
#region Imported Types
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
#endregion

namespace ZALVETIA.Utilities
{
    public class CalendarForm : Form
    {
        internal TextBox DateTextBox;
        internal MonthCalendar DateCalendar;
        internal string DateFormat = "ddd dd-MMM-yyyy";
        private System.ComponentModel.Container components = null;

        public CalendarForm()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.DateCalendar = new MonthCalendar();
            this.SuspendLayout();
            // 
            // monthCalendar
            //
            this.DateCalendar.Location = new System.Drawing.Point(0, 0);
            this.DateCalendar.MaxSelectionCount = 1;
            this.DateCalendar.Name = "monthCalendar";
            this.DateCalendar.TabIndex = 0;
            this.DateCalendar.ShowToday = false;
            this.DateCalendar.DateSelected += new DateRangeEventHandler(this.DateCalendar_DateSelected);
            // 
            // FormCalendar
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(178, 155);
            this.ControlBox = false;
            this.Controls.Add(this.DateCalendar);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCalendar";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Deactivate += new System.EventHandler(this.CalendarForm_Deactivate);
            this.KeyPress += new KeyPressEventHandler(this.CalendarForm_KeyPress);
            this.Load += new System.EventHandler(this.CalendarForm_Load);
            this.ResumeLayout(false);
        }

        private void CalendarForm_Deactivate(object sender, System.EventArgs e)
        {
            base.Close();
        }

        private void CalendarForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character 27 is Escape, and KeyPreview lets the form see it before the calendar
            // does.
            if (e.KeyChar == 27)
            {
                base.Close();
            }
        }

        private void DateCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            this.DateTextBox.Text = DateCalendar.SelectionStart.ToString(DateFormat);
            base.Close();
        }

        private void CalendarForm_Load(object sender, EventArgs e)
        {
            // Sizes the form to the calendar plus 2 pixels, leaving room for the single-line
            // border.
            base.Width = DateCalendar.Width + 2;
            base.Height = DateCalendar.Height + 2;
        }
    }
}
