/*
 * Builds a list report of authorisation entries in which each detail row embeds a sub-report for
 * that entry. At report start, localised captions are fetched by resource key into the title,
 * labels, check boxes, total caption and count format. During each detail pass, the hidden
 * password id text box supplies the key for a new DetailsAuthReport. Each page footer appends the
 * current time to the printed caption. The constructor's InitializeReport call must assign the
 * control fields, which are all declared null, before any handler runs.
 */
namespace ZALVETIA.AccessManager
{
    using ZALVETIA.Utilities;
    using System;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;

    public partial class AuthListReport : ActiveReport
    {
        private ReportHeader reportHeader = null;
        private PageHeader pageHeader = null;
        private TextBox countTextBox = null;
        private Label titleLabel = null;
        private Detail detail = null;
        private TextBox textBox1 = null;
        private TextBox textBox2 = null;
        private TextBox textBox3 = null;
        private TextBox textBox4 = null;
        private TextBox textBox5 = null;
        private TextBox textBox6 = null;
        private TextBox textBox7 = null;
        private Label label1 = null;
        private Label label2 = null;
        private Label label3 = null;
        private Label label4 = null;
        private Label label5 = null;
        private Label label6 = null;
        private Label label7 = null;
        private Label label8 = null;
        private TextBox textBox8 = null;
        private CheckBox checkBox1 = null;
        private CheckBox checkBox2 = null;
        private SubReport subReport = null;
        private TextBox passwordIdTextBox = null;
        private PageFooter pageFooter = null;
        internal Label footerLabel = null;
        private Label printedLabel = null;
        /// <summary>
        /// Holds the printed label's design-time caption, captured on the first footer; without it
        /// each page would append another timestamp to the text left over from the previous page.
        /// </summary>
        private string printedCaption = null;
        private Line footerLine = null;
        private Picture logoPicture = null;
        private ReportFooter reportFooter = null;
        private TextBox totalTextBox = null;
        private Label totalLabel = null;

        public AuthListReport()
        {
            this.InitializeReport();
        }

        private void Detail_Format(object sender, EventArgs e)
        {
            // A new sub-report is built for every detail row because the password id differs per
            // row; at this point the text box holds the current row's value, which
            // DetailsAuthReport turns into its row filter.
            this.subReport.Report = new DetailsAuthReport(this.passwordIdTextBox.Text);
        }

        /// <summary>
        /// Sets the label to its caption, as the first footer found it, and the print time.
        /// </summary>
        private void PageFooter_Format(object sender, EventArgs e)
        {
            this.printedCaption = this.printedCaption ?? this.printedLabel.Text;
            // ddd gives the abbreviated weekday, dd-MMM-yyyy the day, short month name and
            // four-digit year, and h:mmtt a 12-hour time with the AM/PM designator; nothing is
            // inserted between caption and time, so any gap must come from the caption itself.
            this.printedLabel.Text = this.printedCaption + DateTime.Now.ToString("ddd dd-MMM-yyyy h:mmtt");
        }

        private void Report_Start(object sender, EventArgs e)
        {
            // The output format is the localised prefix followed by " #,##0", so a count of 1234
            // shows after the prefix with thousands grouping, as 1,234 in an English culture.
            this.countTextBox.OutputFormat = AccessManagerCore.LookupResource("5710") + " #,##0";
            this.titleLabel.Text = AccessManagerCore.LookupResource("5650");
            // Label numbers do not follow resource order (label3 takes 5430, label2 takes 5460),
            // so each line pairs one specific control with its key; several keys are shared with
            // AuthSummaryReport.
            this.label1.Text = AccessManagerCore.LookupResource("5420");
            this.label3.Text = AccessManagerCore.LookupResource("5430");
            this.label4.Text = AccessManagerCore.LookupResource("5440");
            this.label7.Text = AccessManagerCore.LookupResource("5450");
            this.label2.Text = AccessManagerCore.LookupResource("5460");
            this.label5.Text = AccessManagerCore.LookupResource("5470");
            this.label6.Text = AccessManagerCore.LookupResource("5480");
            this.checkBox1.Text = AccessManagerCore.LookupResource("5490");
            this.checkBox2.Text = AccessManagerCore.LookupResource("5500");
            this.label8.Text = AccessManagerCore.LookupResource("5600");
            this.totalLabel.Text = AccessManagerCore.LookupResource("5680");
        }
    }
}
