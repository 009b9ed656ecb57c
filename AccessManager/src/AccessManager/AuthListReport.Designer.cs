namespace ZALVETIA.AccessManager
{
    public partial class AuthListReport
    {
        /// <summary>
        /// Loads the layout, binds every control field by its section and index, then hooks the
        /// section and report events.
        /// </summary>
        public void InitializeReport()
        {
            this.LoadLayout(this.GetType(), "ZALVETIA.AccessManager.ReportAuthList.rpx");
            this.reportHeader = ((DataDynamics.ActiveReports.ReportHeader)(this.Sections["ReportHeader"]));
            this.pageHeader = ((DataDynamics.ActiveReports.PageHeader)(this.Sections["PageHeader"]));
            this.detail = ((DataDynamics.ActiveReports.Detail)(this.Sections["Detail"]));
            this.pageFooter = ((DataDynamics.ActiveReports.PageFooter)(this.Sections["PageFooter"]));
            this.reportFooter = ((DataDynamics.ActiveReports.ReportFooter)(this.Sections["ReportFooter"]));
            // Each index follows the order of controls in the layout file.
            this.countTextBox = ((DataDynamics.ActiveReports.TextBox)(this.pageHeader.Controls[0]));
            this.titleLabel = ((DataDynamics.ActiveReports.Label)(this.pageHeader.Controls[1]));
            this.textBox1 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[0]));
            this.textBox2 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[1]));
            this.textBox3 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[2]));
            this.textBox4 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[3]));
            this.textBox5 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[4]));
            this.textBox6 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[5]));
            this.textBox7 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[6]));
            this.label1 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[7]));
            this.label2 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[8]));
            this.label3 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[9]));
            this.label4 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[10]));
            this.label5 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[11]));
            this.label6 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[12]));
            this.label7 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[13]));
            this.label8 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[14]));
            this.textBox8 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[15]));
            this.checkBox1 = ((DataDynamics.ActiveReports.CheckBox)(this.detail.Controls[16]));
            this.checkBox2 = ((DataDynamics.ActiveReports.CheckBox)(this.detail.Controls[17]));
            this.subReport = ((DataDynamics.ActiveReports.SubReport)(this.detail.Controls[18]));
            this.passwordIdTextBox = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[19]));
            this.footerLabel = ((DataDynamics.ActiveReports.Label)(this.pageFooter.Controls[0]));
            this.printedLabel = ((DataDynamics.ActiveReports.Label)(this.pageFooter.Controls[1]));
            this.footerLine = ((DataDynamics.ActiveReports.Line)(this.pageFooter.Controls[2]));
            this.logoPicture = ((DataDynamics.ActiveReports.Picture)(this.pageFooter.Controls[3]));
            this.totalTextBox = ((DataDynamics.ActiveReports.TextBox)(this.reportFooter.Controls[0]));
            this.totalLabel = ((DataDynamics.ActiveReports.Label)(this.reportFooter.Controls[1]));
            // Handlers are attached only after every field is bound, so no handler can see a null control.
            this.detail.Format += new System.EventHandler(this.Detail_Format);
            this.pageFooter.Format += new System.EventHandler(this.PageFooter_Format);
            this.ReportStart += new System.EventHandler(this.Report_Start);
        }
    }
}
