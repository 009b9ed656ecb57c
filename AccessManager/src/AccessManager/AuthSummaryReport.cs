/*
 * Builds a summary report of authorisation entries, one detail block per entry with many captioned
 * fields and an embedded sub-report. Report_Start fills every caption and the count format from
 * localised resources. Detail_Format attaches a CurrentAuthReport keyed by the current row's
 * hidden password id, and PageFooter_Format stamps the print time on each page. When
 * AccessManagerCore.isEvaluationUser is set, no sub-report is assigned to the detail rows.
 */
namespace ZALVETIA.AccessManager
{
    using ZALVETIA.Utilities;
    using System;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;

    public partial class AuthSummaryReport : ActiveReport
    {
        private PageHeader pageHeader = null;
        internal Label titleLabel = null;
        private Line headerLine = null;
        private TextBox headerTextBox = null;
        private TextBox countTextBox = null;
        private Detail detail = null;
        private Label label1 = null;
        private TextBox textBox1 = null;
        private Label label2 = null;
        private TextBox textBox2 = null;
        private Label label3 = null;
        private TextBox textBox3 = null;
        private Label label4 = null;
        private TextBox textBox4 = null;
        private Label label5 = null;
        private TextBox textBox5 = null;
        private Label label6 = null;
        private TextBox textBox6 = null;
        private Label label7 = null;
        private TextBox textBox7 = null;
        private Label label8 = null;
        private CheckBox checkBox1 = null;
        private CheckBox checkBox2 = null;
        private Label label9 = null;
        private TextBox textBox8 = null;
        private Label label10 = null;
        private TextBox textBox9 = null;
        private Label label11 = null;
        private TextBox textBox10 = null;
        private Label label12 = null;
        private TextBox textBox11 = null;
        private Label label13 = null;
        private TextBox textBox12 = null;
        private Label label14 = null;
        private TextBox textBox13 = null;
        private Label label15 = null;
        private TextBox textBox14 = null;
        private Label label16 = null;
        private TextBox textBox15 = null;
        private Label label17 = null;
        private TextBox textBox16 = null;
        private CheckBox checkBox3 = null;
        private SubReport subReport = null;
        private TextBox passwordIdTextBox = null;
        private Label label18 = null;
        private Label label19 = null;
        private PageFooter pageFooter = null;
        internal Label footerLabel = null;
        private Picture logoPicture = null;
        private Line footerLine = null;
        private Label printedLabel = null;
        /// <summary>
        /// Caption of the printed label as first seen; kept so later footers append the time to the
        /// bare caption instead of to the previous page's stamped text.
        /// </summary>
        private string printedCaption = null;

        public AuthSummaryReport()
        {
            this.InitializeReport();
        }

        private void Detail_Format(object sender, EventArgs e)
        {
            // For evaluation users nothing is assigned here, so the sub-report control keeps
            // whatever report it already had.
            if (!AccessManagerCore.isEvaluationUser)
            {
                // A new CurrentAuthReport is built per row because each row's password id differs,
                // and that report calls DataStore.LoadAuthenticate with this id, so each detail
                // row triggers its own load.
                this.subReport.Report = new CurrentAuthReport(this.passwordIdTextBox.Text);
            }
        }

        /// <summary>
        /// Sets the label to its caption, as the first footer found it, and the print time, so each
        /// page shows the time once.
        /// </summary>
        private void PageFooter_Format(object sender, EventArgs e)
        {
            this.printedCaption = this.printedCaption ?? this.printedLabel.Text;
            this.printedLabel.Text = this.printedCaption + DateTime.Now.ToString("ddd dd-MMM-yyyy h:mmtt");
        }

        private void Report_Start(object sender, EventArgs e)
        {
            // Same count format as the list reports: the localised prefix, then " #,##0" for
            // grouped whole numbers.
            this.countTextBox.OutputFormat = AccessManagerCore.LookupResource("5710") + " #,##0";
            this.titleLabel.Text = AccessManagerCore.LookupResource("5410");
            this.label1.Text = AccessManagerCore.LookupResource("5420");
            this.label2.Text = AccessManagerCore.LookupResource("5430");
            this.label3.Text = AccessManagerCore.LookupResource("5440");
            this.label4.Text = AccessManagerCore.LookupResource("5450");
            this.label5.Text = AccessManagerCore.LookupResource("5460");
            this.label7.Text = AccessManagerCore.LookupResource("5470");
            this.label8.Text = AccessManagerCore.LookupResource("5480");
            this.checkBox3.Text = AccessManagerCore.LookupResource("5490");
            this.checkBox1.Text = AccessManagerCore.LookupResource("5500");
            // Keys are assigned per control, not in label-number order: label16 takes 5510, label9
            // and label10 take 5520 and 5530, label13 to label15 take 5540 to 5560, and only then
            // do label11 and label12 take 5570 and 5580.
            this.label16.Text = AccessManagerCore.LookupResource("5510");
            this.label9.Text = AccessManagerCore.LookupResource("5520");
            this.label10.Text = AccessManagerCore.LookupResource("5530");
            this.label13.Text = AccessManagerCore.LookupResource("5540");
            this.label14.Text = AccessManagerCore.LookupResource("5550");
            this.label15.Text = AccessManagerCore.LookupResource("5560");
            this.label11.Text = AccessManagerCore.LookupResource("5570");
            this.label12.Text = AccessManagerCore.LookupResource("5580");
            this.label17.Text = AccessManagerCore.LookupResource("5590");
            // label6 takes 5600, the key that AuthListReport gives to its label8.
            this.label6.Text = AccessManagerCore.LookupResource("5600");
            this.checkBox2.Text = AccessManagerCore.LookupResource("5610");
            // label18 and label19 share key 5620, so both show the same caption.
            this.label18.Text = AccessManagerCore.LookupResource("5620");
            this.label19.Text = AccessManagerCore.LookupResource("5620");
        }
    }
}
