/*
 * Shows a prepared report in a viewer, with toolbar buttons for paging, zoom, printing, export and
 * closing. The caller sets themeName, exportFileName and report before the form loads. Load sizes
 * and places the form, picks the toolbar renderer from themeName, runs the report and hands its
 * document to the viewer. The navigation handlers then read or write the viewer's CurrentPage and
 * Zoom, bounding them by page 1, the document's page count and fixed zoom limits.
 */
namespace ZALVETIA.Utilities
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using TD.SandBar;
	using ZALVETIA.AccessManager;

	public partial class FormReport : Form
	{
		/// <summary>
		/// Set by the caller; a value other than the three names matched in Load leaves the toolbar
		/// renderer as it is, and it is passed on to the go-to-page prompt.
		/// </summary>
		internal string themeName;
		internal string exportFileName;
		/// <summary>
		/// Must be assigned before Load, which licenses and runs it; export also works from this
		/// same object.
		/// </summary>
		internal DataDynamics.ActiveReports.ActiveReport report;
		internal DataDynamics.ActiveReports.Viewer.Viewer reportViewer;
		private ImageList ImageListViewer;
		private ButtonItem ButtonFilePrint;
		private ButtonItem ButtonViewFirstPage;
		private ButtonItem ButtonViewPreviousPage;
		private ButtonItem ButtonViewNextPage;
		private ButtonItem ButtonViewLastPage;
		private ButtonItem ButtonFileExport;
		private TD.SandBar.ToolBar ToolBarViewer;
		private ButtonItem ButtonFileClose;
		private ButtonItem ButtonViewZoomOut;
		private ButtonItem ButtonViewZoomIn;
		internal ButtonItem closeButton;
		private Label LabelReportPages;
		private AppMessenger messenger;
		private System.ComponentModel.IContainer components;

		public FormReport()
		{
			this.messenger = new AppMessenger();
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void FormReport_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		private void FormReport_Load(object sender, EventArgs e)
		{
			// Width is capped at 860 and the form is centred horizontally at the top. On a
			// 1280-wide working area the width is 860 and Left is (1280 - 860) / 2 = 210; on an
			// 800-wide area the width is 800 and Left is 0.
			this.Width = Math.Min(860, SystemInformation.WorkingArea.Width);
			this.Height = SystemInformation.WorkingArea.Height;
			this.Left = (SystemInformation.WorkingArea.Width - this.Width) / 2;
			this.Top = 0;
			switch (this.themeName)
			{
				case "Office 2002":
					this.ToolBarViewer.Renderer = new Office2002Renderer();
					break;

				case "Whidbey":
					this.ToolBarViewer.Renderer = new WhidbeyRenderer();
					break;

				case "Media Player":
					this.ToolBarViewer.Renderer = new MediaPlayerRenderer();
					break;
			}
			this.report.SetLicense(string.Intern(StringDecoder.Decode("\uFAE9ǽࣴ\u0FF6᛬᷺ⓩ⮢㋂㧨䃞䟗仩嗕峟掖檪燍磕翇蚈趫铄鮸ꋃ꧃낪랸뺨애첉펮\uDA9B\uE160\uE875\uEF72\uF658ﵩѷ୰ቌ᥍⁉❃⹖㕀㰽䌺䨽儼堳弪昮浐瑎笤舥褣逞霨鸤ꔹ갱댫먰섗젙켦헽\uDCFF\uE3FC\uEB0D", 2068511383)));
			// Run fills the report's document, which the viewer then displays; the viewer stays
			// hidden until the form itself has been shown.
			this.report.Run();
			this.reportViewer.Document = this.report.Document;
			this.reportViewer.Visible = false;
			this.Show();
			this.reportViewer.Visible = true;
		}

		private void ButtonFileClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void ButtonFileExport_Click(object sender, EventArgs e)
		{
			FormReportExport form = new FormReportExport();
			// The export dialog gets the same report object and the suggested file name, and is
			// disposed once it closes.
			form.FileName = this.exportFileName;
			form.ReportDocument = this.report;
			form.ShowDialog(this);
			form.Dispose();
		}

		private void ButtonViewFirstPage_Click(object sender, EventArgs e)
		{
			this.reportViewer.ReportViewer.CurrentPage = 1;
		}

		private void ButtonViewGoToPage_Click(object sender, EventArgs e)
		{
			FormInput form = new FormInput();
			// The prompt reuses the export file name as its caption and the page label's text as
			// its prompt.
			form.Text = this.exportFileName;
			form.ThemeName = this.themeName;
			form.PromptLabel.Text = this.LabelReportPages.Text;
			if (form.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			// Non-digit or empty input falls back to page 1, and a number past the end is clamped:
			// with 12 pages, an entry of 40 becomes 12.
			if (!this.messenger.IsDigitsOnly(form.InputBox.Text) || form.InputBox.Text == "")
			{
				form.InputBox.Text = "1";
			}
			if ((Convert.ToInt32(form.InputBox.Text) > this.reportViewer.Document.Pages.Count))
			{
				form.InputBox.Text = this.reportViewer.Document.Pages.Count.ToString();
			}
			this.reportViewer.ReportViewer.CurrentPage = Convert.ToInt32(form.InputBox.Text);
		}

		private void ButtonViewLastPage_Click(object sender, EventArgs e)
		{
			this.reportViewer.ReportViewer.CurrentPage = this.reportViewer.Document.Pages.Count;
		}

		private void ButtonViewNextPage_Click(object sender, EventArgs e)
		{
			// This check and the one in the previous-page handler keep CurrentPage between 1 and
			// the page count.
			if ((this.reportViewer.ReportViewer.CurrentPage < this.reportViewer.Document.Pages.Count))
			{
				this.reportViewer.ReportViewer.CurrentPage += 1;
			}
		}

		private void ButtonViewPreviousPage_Click(object sender, EventArgs e)
		{
			if ((this.reportViewer.ReportViewer.CurrentPage > 1))
			{
				this.reportViewer.ReportViewer.CurrentPage -= 1;
			}
		}

		private void ButtonViewPrint_Click(object sender, EventArgs e)
		{
			this.reportViewer.Document.Print(true, false);
		}

		private void ButtonViewZoomIn_Click(object sender, EventArgs e)
		{
			// The limit is tested before the 0.1 step is added, so zoom can end up to one step
			// past 8.0: from 7.95 it becomes 8.05.
			if ((this.reportViewer.ReportViewer.Zoom < 8.0))
			{
				this.reportViewer.ReportViewer.Zoom = this.reportViewer.ReportViewer.Zoom + 0.1F;
			}
		}

		private void ButtonViewZoomOut_Click(object sender, EventArgs e)
		{
			// The same pattern going down: from 0.25 the result is 0.15, after which no further
			// step is taken.
			if ((this.reportViewer.ReportViewer.Zoom > 0.2F))
			{
				this.reportViewer.ReportViewer.Zoom = this.reportViewer.ReportViewer.Zoom - 0.1F;
			}
		}
	}
}
