/*
 * Provides the sub-report of authentication rows for one password id, laid out from the embedded
 * ReportCurrentAuth.rpx resource. The constructor stores the id before InitializeReport loads the
 * layout, picks the controls and wires the handlers. When data is initialised,
 * DataStore.LoadAuthenticate reloads DataStore.authenticate for that id and the table becomes the
 * data source. Captions come from resources at report start.
 */
namespace ZALVETIA.AccessManager
{
    using ZALVETIA.Utilities;
    using System;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;

    public class CurrentAuthReport : ActiveReport
    {
        /// <summary>
        /// Set in the constructor before InitializeReport, so it is available when DataInitialize
        /// fires.
        /// </summary>
        private string passwordId;
        private Detail detail = null;
        private TextBox textBox1 = null;
        private TextBox textBox2 = null;
        private Label label1 = null;
        private Label label2 = null;

        public CurrentAuthReport(string passwordID)
        {
            this.passwordId = passwordID;
            this.InitializeReport();
        }

        private void Report_DataInitialize(object sender, EventArgs e)
        {
            DataStore.LoadAuthenticate(this.passwordId);
            // The shared DataStore.authenticate table is bound directly, so this report prints
            // what LoadAuthenticate has just left in it.
            base.DataSource = DataStore.authenticate;
        }

        private void Report_Start(object sender, EventArgs e)
        {
            this.label1.Text = AccessManagerCore.LookupResource("5630");
            this.label2.Text = AccessManagerCore.LookupResource("5640");
        }

        public void InitializeReport()
        {
            this.LoadLayout(base.GetType(), "ZALVETIA.AccessManager.ReportCurrentAuth.rpx");
            this.detail = (Detail) base.Sections["Detail"];
            // Controls are taken by index, so the layout must list two text boxes and then two
            // labels; a reordered layout makes these casts throw.
            this.textBox1 = (TextBox) this.detail.Controls[0];
            this.textBox2 = (TextBox) this.detail.Controls[1];
            this.label1 = (Label) this.detail.Controls[2];
            this.label2 = (Label) this.detail.Controls[3];
            base.DataInitialize += new EventHandler(this.Report_DataInitialize);
            ReportStart += new EventHandler(this.Report_Start);
        }
    }
}
