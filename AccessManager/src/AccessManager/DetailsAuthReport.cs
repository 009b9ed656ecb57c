/*
 * Provides the per-entry detail sub-report that AuthListReport embeds, showing rows of
 * DataStore.authenticate for one password id. Unlike CurrentAuthReport it loads nothing itself. It
 * filters whatever the shared table already holds through a DataView, so it shows rows only if
 * that id's rows are already present. The layout comes from the embedded ReportDetailsAuth.rpx
 * resource, and captions come from resources at report start.
 */
namespace ZALVETIA.AccessManager
{
    using ZALVETIA.Utilities;
    using System;
    using System.Data;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;

    public class DetailsAuthReport : ActiveReport
    {
        private string passwordId;
        private Detail detail = null;
        private Label label1 = null;
        private TextBox textBox1 = null;
        private Label label2 = null;
        private TextBox textBox2 = null;

        public DetailsAuthReport(string passwordID)
        {
            this.passwordId = passwordID;
            this.InitializeReport();
        }

        private void Report_DataInitialize(object sender, EventArgs e)
        {
            DataView view = new DataView(DataStore.authenticate);
            // The id is placed unquoted into the filter expression: id 42 gives "PasswordID = 42".
            // An empty id leaves an incomplete expression, which the DataView rejects with an
            // exception when the filter is set.
            view.RowFilter = "PasswordID = " + this.passwordId;
            // The view, not the table, is bound, so other reports using DataStore.authenticate are
            // unaffected by this filter.
            base.DataSource = view;
        }

        private void Report_Start(object sender, EventArgs e)
        {
            this.label1.Text = AccessManagerCore.LookupResource("5630");
            this.label2.Text = AccessManagerCore.LookupResource("5640");
        }

        public void InitializeReport()
        {
            this.LoadLayout(base.GetType(), "ZALVETIA.AccessManager.ReportDetailsAuth.rpx");
            this.detail = (Detail) base.Sections["Detail"];
            this.label1 = (Label) this.detail.Controls[0];
            // Controls are read by position as label, text box, label, text box, an order that
            // differs from CurrentAuthReport's layout.
            this.textBox1 = (TextBox) this.detail.Controls[1];
            this.label2 = (Label) this.detail.Controls[2];
            this.textBox2 = (TextBox) this.detail.Controls[3];
            base.DataInitialize += new EventHandler(this.Report_DataInitialize);
            ReportStart += new EventHandler(this.Report_Start);
        }
    }
}
