/*
 * Builds a list report of users with a page header, detail rows and a report footer total.
 * Report_Start sets the title, column captions, total caption and count format from localised
 * resource keys. Each page footer appends the print time to the caption captured on the first
 * footer. Most captions reuse keys also used by the authorisation reports, such as 5420, 5460 and
 * 5680; only the title and label4 use keys that no other report here uses.
 */
namespace ZALVETIA.AccessManager
{
    using ZALVETIA.Utilities;
    using System;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;

    public partial class UserListReport : ActiveReport
    {
        private ReportHeader reportHeader = null;
        private PageHeader pageHeader = null;
        private Line headerLine = null;
        private Label label1 = null;
        private Label label2 = null;
        private Label label3 = null;
        private Label label4 = null;
        private TextBox countTextBox = null;
        private Label titleLabel = null;
        private Detail detail = null;
        private TextBox textBox1 = null;
        private TextBox textBox2 = null;
        private TextBox textBox3 = null;
        private TextBox textBox4 = null;
        private PageFooter pageFooter = null;
        internal Label footerLabel = null;
        private Picture logoPicture = null;
        private Line footerLine = null;
        private Label printedLabel = null;
        /// <summary>
        /// Keeps the printed label's first caption so each footer appends one timestamp to the bare
        /// caption instead of stacking stamps from earlier pages.
        /// </summary>
        private string printedCaption = null;
        private ReportFooter reportFooter = null;
        private TextBox totalTextBox = null;
        private Label totalLabel = null;

        public UserListReport()
        {
            this.InitializeReport();
        }

        /// <summary>
        /// Sets the label to its caption, as the first footer found it, and the print time.
        /// </summary>
        private void PageFooter_Format(object sender, EventArgs e)
        {
            this.printedCaption = this.printedCaption ?? this.printedLabel.Text;
            // The timestamp uses the same format as the authorisation reports, so printouts of all
            // three list styles match.
            this.printedLabel.Text = this.printedCaption + DateTime.Now.ToString("ddd dd-MMM-yyyy h:mmtt");
        }

        private void Report_Start(object sender, EventArgs e)
        {
            // The count shows after the localised prefix as a grouped whole number, e.g. 1,234 in
            // an English culture.
            this.countTextBox.OutputFormat = AccessManagerCore.LookupResource("5710") + " #,##0";
            this.titleLabel.Text = AccessManagerCore.LookupResource("5660");
            this.label2.Text = AccessManagerCore.LookupResource("5470");
            // label4 takes 5670, a key that no other report here uses; the remaining column keys
            // match the authorisation reports' captions.
            this.label4.Text = AccessManagerCore.LookupResource("5670");
            this.label1.Text = AccessManagerCore.LookupResource("5420");
            this.label3.Text = AccessManagerCore.LookupResource("5460");
            this.totalLabel.Text = AccessManagerCore.LookupResource("5680");
        }
    }
}
