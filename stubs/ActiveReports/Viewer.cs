// Stand-in for the DataDynamics ActiveReports reporting engine (plain): the viewer that shows one page of a run report.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataDynamics.ActiveReports.Viewer
{
    /// <summary>
    /// Paints the current page of its Document (a letter-size sheet at 96 dpi) at the zoom, and
    /// scrolls when the sheet is larger than the control.
    /// </summary>
    public class Viewer : ScrollableControl
    {
        private const int Gap = 12;
        private const float SheetWidth = 816f;
        private const float SheetHeight = 1056f;
        private const float SheetMargin = 72f;
        private Document.Document document;

        public Viewer()
        {
            this.ReportViewer = new ReportViewer(this);
            this.AutoScroll = true;
            this.DoubleBuffered = true;
            this.BackColor = SystemColors.AppWorkspace;
        }

        public ReportViewer ReportViewer { get; private set; }

        public Document.Document Document
        {
            get { return this.document; }
            set
            {
                this.document = value;
                this.ReportViewer.CurrentPage = 1;
            }
        }

        internal void Changed()
        {
            float zoom = this.ReportViewer.Zoom;
            this.AutoScrollMinSize = new Size((int) (SheetWidth * zoom) + 2 * Gap, (int) (SheetHeight * zoom) + 2 * Gap);
            this.Invalidate();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.document == null || this.document.Pages.Count == 0)
            {
                return;
            }
            float zoom = this.ReportViewer.Zoom;
            RectangleF sheet = new RectangleF(this.AutoScrollPosition.X + Gap, this.AutoScrollPosition.Y + Gap, SheetWidth * zoom, SheetHeight * zoom);
            e.Graphics.FillRectangle(Brushes.White, sheet);
            e.Graphics.DrawRectangle(Pens.Black, sheet.X, sheet.Y, sheet.Width, sheet.Height);
            sheet.Inflate(-SheetMargin * zoom, -SheetMargin * zoom);
            DataDynamics.ActiveReports.Document.Document.DrawPage(e.Graphics, this.document.Pages[this.ReportViewer.CurrentPage - 1], sheet);
        }
    }

    /// <summary>
    /// The viewer's page and zoom (1.0 = 100%); the page is kept between 1 and the page count.
    /// </summary>
    public class ReportViewer
    {
        private readonly Viewer viewer;
        private int currentPage = 1;
        private float zoom = 1f;

        internal ReportViewer(Viewer viewer)
        {
            this.viewer = viewer;
        }

        public int CurrentPage
        {
            get { return this.currentPage; }
            set
            {
                int count = this.viewer.Document == null ? 0 : this.viewer.Document.Pages.Count;
                this.currentPage = Math.Max(1, Math.Min(value, count));
                this.viewer.Changed();
            }
        }

        public float Zoom
        {
            get { return this.zoom; }
            set
            {
                this.zoom = Math.Max(0.1f, value);
                this.viewer.Changed();
            }
        }
    }
}
