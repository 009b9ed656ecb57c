namespace ZALVETIA.AccessManager
{
	public partial class AccessStatusReport
	{
		/// <summary>
		/// Loads the layout, binds every control field by its section and index, then hooks the
		/// section and report events.
		/// </summary>
		public void InitializeReport()
		{
			this.LoadLayout(this.GetType(), "ZALVETIA.AccessManager.ReportAccessStatus.rpx");
			this.reportHeader1 = ((DataDynamics.ActiveReports.ReportHeader)(this.Sections["ReportHeader"]));
			this.pageHeader1 = ((DataDynamics.ActiveReports.PageHeader)(this.Sections["PageHeader"]));
			this.detail = ((DataDynamics.ActiveReports.Detail)(this.Sections["Detail"]));
			this.pageFooter1 = ((DataDynamics.ActiveReports.PageFooter)(this.Sections["PageFooter"]));
			this.reportFooter1 = ((DataDynamics.ActiveReports.ReportFooter)(this.Sections["ReportFooter"]));
			// Each index follows the order of controls in the layout file.
			this.line1 = ((DataDynamics.ActiveReports.Line)(this.pageHeader1.Controls[0]));
			this.Label3 = ((DataDynamics.ActiveReports.Label)(this.pageHeader1.Controls[1]));
			this.Label1 = ((DataDynamics.ActiveReports.Label)(this.pageHeader1.Controls[2]));
			this.Label11 = ((DataDynamics.ActiveReports.Label)(this.pageHeader1.Controls[3]));
			this.Label12 = ((DataDynamics.ActiveReports.Label)(this.pageHeader1.Controls[4]));
			this.Label5 = ((DataDynamics.ActiveReports.Label)(this.pageHeader1.Controls[5]));
			this.TextBox9 = ((DataDynamics.ActiveReports.TextBox)(this.pageHeader1.Controls[6]));
			this.Label8 = ((DataDynamics.ActiveReports.Label)(this.pageHeader1.Controls[7]));
			this.TextBox1 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[0]));
			this.TextBox2 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[1]));
			this.TextBox3 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[2]));
			this.TextBox4 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[3]));
			this.TextBox8 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[4]));
			this.FooterCaptionLabel = ((DataDynamics.ActiveReports.Label)(this.pageFooter1.Controls[0]));
			this.Image2 = ((DataDynamics.ActiveReports.Picture)(this.pageFooter1.Controls[1]));
			this.Line2 = ((DataDynamics.ActiveReports.Line)(this.pageFooter1.Controls[2]));
			this.Label10 = ((DataDynamics.ActiveReports.Label)(this.pageFooter1.Controls[3]));
			this.TextBox10 = ((DataDynamics.ActiveReports.TextBox)(this.reportFooter1.Controls[0]));
			this.Label120 = ((DataDynamics.ActiveReports.Label)(this.reportFooter1.Controls[1]));
			// Handlers are attached only after every field is bound, so no handler can see a null control.
			this.pageFooter1.BeforePrint += new System.EventHandler(this.PageFooter_BeforePrint);
			this.detail.Format += new System.EventHandler(this.Detail_Format);
			this.ReportStart += new System.EventHandler(this.ReportAccessStatus_ReportStart);
		}
	}
}
