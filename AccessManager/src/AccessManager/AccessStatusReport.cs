/*
 * Sets up the access status report. When the report starts, header and footer labels and
 * TextBox9's number format get their text from resource lookups. Each time the page footer prints,
 * Label10 shows its layout caption followed by the current print time. The handlers use the
 * control fields declared below, which must point to layout controls before the report runs.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace ZALVETIA.AccessManager
{
	public partial class AccessStatusReport : DataDynamics.ActiveReports.ActiveReport
	{
		public AccessStatusReport()
		{
			//
			// Required for ActiveReports Designer support
			//
			InitializeReport();
		}

		private void PageFooter_BeforePrint(object sender, System.EventArgs eArgs)
		{
			// Keeps the layout caption from the first footer so that later pages rebuild the label
			// from it. Without this, each page would add another timestamp to the previous one.
			this.printedCaption = this.printedCaption ?? this.Label10.Text;
			// Appends the short day name, two-digit day, short month, four-digit year and a
			// 12-hour time with AM/PM and no space. The time is read again for every page.
			this.Label10.Text = this.printedCaption + System.DateTime.Now.ToString("ddd dd-MMM-yyyy h:mmtt");
		}

		private void Detail_Format(object sender, EventArgs e)
		{
		}

		private void ReportAccessStatus_ReportStart(object sender, System.EventArgs eArgs)
		{
			// The looked-up text goes before a whole-number pattern with group separators. Under a
			// culture that uses commas, a value of 12345 shows as that text followed by 12,345.
			this.TextBox9.OutputFormat = AccessManagerCore.LookupResource("5710")+" #,##0";
			this.Label8.Text = AccessManagerCore.LookupResource("5700");
			this.Label5.Text = AccessManagerCore.LookupResource("5670");
			this.Label11.Text = AccessManagerCore.LookupResource("5420");
			this.Label1.Text = AccessManagerCore.LookupResource("5430");
			this.Label3.Text = AccessManagerCore.LookupResource("5440");
			this.Label12.Text = AccessManagerCore.LookupResource("5460");
			this.Label120.Text = AccessManagerCore.LookupResource("5680");
		}
		#region ActiveReports Designer generated code
		private ReportHeader reportHeader1 = null;
		private PageHeader pageHeader1 = null;
		private Line line1 = null;
		private Label Label3 = null;
        private Label Label1 = null;
        private Label Label11 = null;
		private Label Label12 = null;
		private Label Label5 = null;
		private TextBox TextBox9 = null;
		private Label Label8 = null;
		private Detail detail = null;
		private TextBox TextBox1 = null;
        private TextBox TextBox2 = null;
        private TextBox TextBox3 = null;
        private TextBox TextBox4 = null;
		private TextBox TextBox8 = null;
		private PageFooter pageFooter1 = null;
		internal Label FooterCaptionLabel = null;
		private Picture Image2 = null;
		private Line Line2 = null;
		private Label Label10 = null;
		/// <summary>
		/// Null until the first page footer prints, and fixed from then on.
		/// </summary>
		private string printedCaption = null;
		private ReportFooter reportFooter1 = null;
		private TextBox TextBox10 = null;
		private Label Label120 = null;

		#endregion
	}
}
