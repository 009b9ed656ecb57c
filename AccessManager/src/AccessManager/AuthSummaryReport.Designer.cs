namespace ZALVETIA.AccessManager
{
    public partial class AuthSummaryReport
    {
        /// <summary>
        /// Loads the layout, binds every control field by its section and index, then hooks the
        /// section and report events.
        /// </summary>
        public void InitializeReport()
        {
            this.LoadLayout(this.GetType(), "ZALVETIA.AccessManager.ReportAuthSummary.rpx");
            this.pageHeader = ((DataDynamics.ActiveReports.PageHeader)(this.Sections["PageHeader"]));
            this.detail = ((DataDynamics.ActiveReports.Detail)(this.Sections["Detail"]));
            this.pageFooter = ((DataDynamics.ActiveReports.PageFooter)(this.Sections["PageFooter"]));
            // Each index follows the order of controls in the layout file.
            this.titleLabel = ((DataDynamics.ActiveReports.Label)(this.pageHeader.Controls[0]));
            this.headerLine = ((DataDynamics.ActiveReports.Line)(this.pageHeader.Controls[1]));
            this.headerTextBox = ((DataDynamics.ActiveReports.TextBox)(this.pageHeader.Controls[2]));
            this.countTextBox = ((DataDynamics.ActiveReports.TextBox)(this.pageHeader.Controls[3]));
            this.label1 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[0]));
            this.textBox1 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[1]));
            this.label2 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[2]));
            this.textBox2 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[3]));
            this.label3 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[4]));
            this.textBox3 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[5]));
            this.label4 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[6]));
            this.textBox4 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[7]));
            this.label5 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[8]));
            this.textBox5 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[9]));
            this.label6 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[10]));
            this.textBox6 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[11]));
            this.label7 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[12]));
            this.textBox7 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[13]));
            this.label8 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[14]));
            this.checkBox1 = ((DataDynamics.ActiveReports.CheckBox)(this.detail.Controls[15]));
            this.checkBox2 = ((DataDynamics.ActiveReports.CheckBox)(this.detail.Controls[16]));
            this.label9 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[17]));
            this.textBox8 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[18]));
            this.label10 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[19]));
            this.textBox9 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[20]));
            this.label11 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[21]));
            this.textBox10 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[22]));
            this.label12 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[23]));
            this.textBox11 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[24]));
            this.label13 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[25]));
            this.textBox12 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[26]));
            this.label14 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[27]));
            this.textBox13 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[28]));
            this.label15 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[29]));
            this.textBox14 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[30]));
            this.label16 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[31]));
            this.textBox15 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[32]));
            this.label17 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[33]));
            this.textBox16 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[34]));
            this.checkBox3 = ((DataDynamics.ActiveReports.CheckBox)(this.detail.Controls[35]));
            this.subReport = ((DataDynamics.ActiveReports.SubReport)(this.detail.Controls[36]));
            this.passwordIdTextBox = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[37]));
            this.label18 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[38]));
            this.label19 = ((DataDynamics.ActiveReports.Label)(this.detail.Controls[39]));
            this.footerLabel = ((DataDynamics.ActiveReports.Label)(this.pageFooter.Controls[0]));
            this.logoPicture = ((DataDynamics.ActiveReports.Picture)(this.pageFooter.Controls[1]));
            this.footerLine = ((DataDynamics.ActiveReports.Line)(this.pageFooter.Controls[2]));
            this.printedLabel = ((DataDynamics.ActiveReports.Label)(this.pageFooter.Controls[3]));
            // Handlers are attached only after every field is bound, so no handler can see a null control.
            this.detail.Format += new System.EventHandler(this.Detail_Format);
            this.pageFooter.Format += new System.EventHandler(this.PageFooter_Format);
            this.ReportStart += new System.EventHandler(this.Report_Start);
        }
    }
}
