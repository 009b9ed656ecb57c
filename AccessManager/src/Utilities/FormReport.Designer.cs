namespace ZALVETIA.Utilities
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	partial class FormReport
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ToolBarViewer = new TD.SandBar.ToolBar();
			this.ButtonFilePrint = new TD.SandBar.ButtonItem();
			this.ButtonFileExport = new TD.SandBar.ButtonItem();
			this.ButtonViewFirstPage = new TD.SandBar.ButtonItem();
			this.ButtonViewPreviousPage = new TD.SandBar.ButtonItem();
			this.ButtonViewNextPage = new TD.SandBar.ButtonItem();
			this.ButtonViewLastPage = new TD.SandBar.ButtonItem();
			this.ButtonViewZoomIn = new TD.SandBar.ButtonItem();
			this.ButtonViewZoomOut = new TD.SandBar.ButtonItem();
			this.closeButton = new TD.SandBar.ButtonItem();
			this.LabelReportPages = new System.Windows.Forms.Label();
			this.reportViewer = new DataDynamics.ActiveReports.Viewer.Viewer();
			((System.ComponentModel.ISupportInitialize)(this.ToolBarViewer)).BeginInit();
			this.SuspendLayout();
			// 
			// ToolBarViewer
			// 
			this.ToolBarViewer.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
																				   this.ButtonFilePrint,
																				   this.ButtonFileExport,
																				   this.ButtonViewFirstPage,
																				   this.ButtonViewPreviousPage,
																				   this.ButtonViewNextPage,
																				   this.ButtonViewLastPage,
																				   this.ButtonViewZoomIn,
																				   this.ButtonViewZoomOut,
																				   this.closeButton});
			this.ToolBarViewer.Location = new System.Drawing.Point(0, 0);
			this.ToolBarViewer.Name = "ToolBarViewer";
			this.ToolBarViewer.Size = new System.Drawing.Size(852, 25);
			this.ToolBarViewer.TabIndex = 0;
			this.ToolBarViewer.Text = "";
			// 
			// ButtonFilePrint
			// 
			this.ButtonFilePrint.Text = "&Print";
			this.ButtonFilePrint.Activate += new System.EventHandler(this.ButtonViewPrint_Click);
			// 
			// ButtonFileExport
			// 
			this.ButtonFileExport.Text = "&Export";
			this.ButtonFileExport.Activate += new System.EventHandler(this.ButtonFileExport_Click);
			// 
			// ButtonViewFirstPage
			// 
			this.ButtonViewFirstPage.BeginGroup = true;
			this.ButtonViewFirstPage.Text = "&First Page";
			this.ButtonViewFirstPage.Activate += new System.EventHandler(this.ButtonViewFirstPage_Click);
			// 
			// ButtonViewPreviousPage
			// 
			this.ButtonViewPreviousPage.Text = "P&revious Page";
			this.ButtonViewPreviousPage.Activate += new System.EventHandler(this.ButtonViewPreviousPage_Click);
			// 
			// ButtonViewNextPage
			// 
			this.ButtonViewNextPage.Text = "&Next Page";
			this.ButtonViewNextPage.Activate += new System.EventHandler(this.ButtonViewNextPage_Click);
			// 
			// ButtonViewLastPage
			// 
			this.ButtonViewLastPage.Text = "&Last Page";
			this.ButtonViewLastPage.Activate += new System.EventHandler(this.ButtonViewLastPage_Click);
			// 
			// ButtonViewZoomIn
			// 
			this.ButtonViewZoomIn.BeginGroup = true;
			this.ButtonViewZoomIn.Text = "Zoom &In";
			this.ButtonViewZoomIn.Activate += new System.EventHandler(this.ButtonViewZoomIn_Click);
			// 
			// ButtonViewZoomOut
			// 
			this.ButtonViewZoomOut.Text = "Zoom &Out";
			this.ButtonViewZoomOut.Activate += new System.EventHandler(this.ButtonViewZoomOut_Click);
			// 
			// closeButton
			// 
			this.closeButton.BeginGroup = true;
			this.closeButton.Text = "&Close";
			this.closeButton.Activate += new System.EventHandler(this.ButtonFileClose_Click);
			// 
			// LabelReportPages
			// 
			this.LabelReportPages.Cursor = System.Windows.Forms.Cursors.Hand;
			this.LabelReportPages.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.LabelReportPages.Location = new System.Drawing.Point(0, 580);
			this.LabelReportPages.Name = "LabelReportPages";
			this.LabelReportPages.Size = new System.Drawing.Size(852, 20);
			this.LabelReportPages.TabIndex = 2;
			this.LabelReportPages.Text = "Go to page";
			this.LabelReportPages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LabelReportPages.Click += new System.EventHandler(this.ButtonViewGoToPage_Click);
			// 
			// reportViewer
			// 
			this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reportViewer.Location = new System.Drawing.Point(0, 25);
			this.reportViewer.Name = "reportViewer";
			this.reportViewer.Size = new System.Drawing.Size(852, 555);
			this.reportViewer.TabIndex = 1;
			// 
			// FormReport
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(852, 600);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.reportViewer,
																		  this.LabelReportPages,
																		  this.ToolBarViewer});
			this.KeyPreview = true;
			this.Name = "FormReport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Report";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormReport_KeyDown);
			this.Load += new System.EventHandler(this.FormReport_Load);
			((System.ComponentModel.ISupportInitialize)(this.ToolBarViewer)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
