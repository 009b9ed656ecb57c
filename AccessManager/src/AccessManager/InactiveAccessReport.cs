/*
 * Builds the inactive access report from a layout stored as an embedded resource, binds the
 * layout's sections and controls to fields, and attaches three handlers. InitializeReport runs
 * from the constructor, so every field is set before any event can fire. At report start, header
 * and footer labels and TextBox9's number format come from resource lookups. On each page footer,
 * Label10 is rebuilt from the caption captured on the first page plus the print time.
 * Detail_Format is attached to the detail section's Format event and has an empty body.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace ZALVETIA.AccessManager
{
	public class InactiveAccessReport : ActiveReport
	{
		public InactiveAccessReport()
		{
			InitializeReport();
		}
		private void Detail_Format(object sender, System.EventArgs eArgs)
		{
		}
		private void PageFooter_BeforePrint(object sender, System.EventArgs eArgs)
		{
			// Puts the print time, for example "Mon 05-Mar-2012 3:07PM", after the caption text
			// the layout gave the first page. Day and month names follow the current culture.
			this.printedCaption = this.printedCaption ?? this.Label10.Text;
			this.Label10.Text = this.printedCaption + System.DateTime.Now.ToString("ddd dd-MMM-yyyy h:mmtt");
		}
		private void ReportInactive_ReportStart(object sender, System.EventArgs eArgs)
		{
			// Runs once per report run, before any section is formatted. The looked-up text
			// becomes a prefix to a grouped whole-number pattern, so 12345 shows as that text
			// followed by 12,345 under a comma-grouping culture.
			this.TextBox9.OutputFormat = AccessManagerCore.LookupResource("5710")+" #,##0";
			this.Label8.Text = AccessManagerCore.LookupResource("5690");
			this.Label3.Text = AccessManagerCore.LookupResource("5570");
			this.Label5.Text = AccessManagerCore.LookupResource("5670");
			this.Label11.Text = AccessManagerCore.LookupResource("5420");
			this.Label12.Text = AccessManagerCore.LookupResource("5460");
			this.Label120.Text = AccessManagerCore.LookupResource("5680");
		}
		#region ActiveReports Designer generated code
		private ReportHeader reportHeader1 = null;
		private PageHeader pageHeader1 = null;
		private Line line1 = null;
		private Label Label11 = null;
		private Label Label3 = null;
		private Label Label12 = null;
		private Label Label5 = null;
		private TextBox TextBox9 = null;
		private Label Label8 = null;
		private Detail detail = null;
		private TextBox TextBox1 = null;
		private TextBox TextBox4 = null;
		private TextBox TextBox8 = null;
		private TextBox txtClientName = null;
		private PageFooter pageFooter1 = null;
		internal Label FooterCaptionLabel = null;
		private Picture Image2 = null;
		private Line Line2 = null;
		private Label Label10 = null;
		/// <summary>
		/// Null until the first footer prints, then holds the layout caption for every later page.
		/// </summary>
		private string printedCaption = null;
		private ReportFooter reportFooter1 = null;
		private TextBox TextBox10 = null;
		private Label Label120 = null;

		public void InitializeReport()
		{
			// The layout is found as a resource relative to this type's assembly. If the name
			// doesn't match an embedded resource, the layout can't load and none of the section
			// lookups below have anything to return.
			this.LoadLayout(this.GetType(), "CS.AccessManager.ReportInactive.rpx");
			this.reportHeader1 = ((DataDynamics.ActiveReports.ReportHeader)(this.Sections["ReportHeader"]));
			this.pageHeader1 = ((DataDynamics.ActiveReports.PageHeader)(this.Sections["PageHeader"]));
			this.detail = ((DataDynamics.ActiveReports.Detail)(this.Sections["Detail"]));
			this.pageFooter1 = ((DataDynamics.ActiveReports.PageFooter)(this.Sections["PageFooter"]));
			this.reportFooter1 = ((DataDynamics.ActiveReports.ReportFooter)(this.Sections["ReportFooter"]));
			// Controls are taken by position within their section, so these indexes must follow
			// the control order in the .rpx file. Moving or inserting a control there makes a cast
			// throw or binds the wrong control; for example, Controls[5] of the page header must
			// stay the TextBox that gets the number format.
			this.line1 = ((DataDynamics.ActiveReports.Line)(this.pageHeader1.Controls[0]));
			this.Label11 = ((DataDynamics.ActiveReports.Label)(this.pageHeader1.Controls[1]));
			this.Label3 = ((DataDynamics.ActiveReports.Label)(this.pageHeader1.Controls[2]));
			this.Label12 = ((DataDynamics.ActiveReports.Label)(this.pageHeader1.Controls[3]));
			this.Label5 = ((DataDynamics.ActiveReports.Label)(this.pageHeader1.Controls[4]));
			this.TextBox9 = ((DataDynamics.ActiveReports.TextBox)(this.pageHeader1.Controls[5]));
			this.Label8 = ((DataDynamics.ActiveReports.Label)(this.pageHeader1.Controls[6]));
			this.TextBox1 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[0]));
			this.TextBox4 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[1]));
			this.TextBox8 = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[2]));
			this.txtClientName = ((DataDynamics.ActiveReports.TextBox)(this.detail.Controls[3]));
			this.FooterCaptionLabel = ((DataDynamics.ActiveReports.Label)(this.pageFooter1.Controls[0]));
			this.Image2 = ((DataDynamics.ActiveReports.Picture)(this.pageFooter1.Controls[1]));
			this.Line2 = ((DataDynamics.ActiveReports.Line)(this.pageFooter1.Controls[2]));
			this.Label10 = ((DataDynamics.ActiveReports.Label)(this.pageFooter1.Controls[3]));
			this.TextBox10 = ((DataDynamics.ActiveReports.TextBox)(this.reportFooter1.Controls[0]));
			this.Label120 = ((DataDynamics.ActiveReports.Label)(this.reportFooter1.Controls[1]));
			// Handlers are attached only after every field is assigned, because the handlers read
			// Label10, TextBox9 and the other labels. Attaching them earlier would risk null
			// references.
			this.pageFooter1.BeforePrint += new System.EventHandler(this.PageFooter_BeforePrint);
			this.detail.Format += new System.EventHandler(this.Detail_Format);
			this.ReportStart += new System.EventHandler(this.ReportInactive_ReportStart);
		}

		#endregion
}
}
