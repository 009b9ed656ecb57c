// Stand-in for the DataDynamics ActiveReports reporting engine (plain): the run report as pages of text, and its printing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DataDynamics.ActiveReports.Document
{
    /// <summary>
    /// One page: its text lines, page header first and page footer last.
    /// </summary>
    public class Page
    {
        internal Page(List<string> lines)
        {
            this.Lines = lines.AsReadOnly();
        }

        public IList<string> Lines { get; private set; }
    }

    public class Document
    {
        public List<Page> Pages { get; } = new List<Page>();

        /// <summary>
        /// Prints every page on the printer chosen (in the print dialog when asked), one text line
        /// per line of the page, in a monospace font sized to fit the margins.
        /// </summary>
        public void Print(bool showPrintDialog, bool showProgress)
        {
            using (PrintDocument printDocument = new PrintDocument())
            {
                int index = 0;
                printDocument.BeginPrint += (sender, e) => index = 0;
                printDocument.PrintPage += (sender, e) =>
                {
                    PrintPage(e.Graphics, this.Pages[index], e.MarginBounds);
                    index++;
                    e.HasMorePages = index < this.Pages.Count;
                };
                printDocument.PrintController = showProgress
                    ? new PrintControllerWithStatusDialog(new StandardPrintController())
                    : (PrintController) new StandardPrintController();
                if (showPrintDialog)
                {
                    using (PrintDialog dialog = new PrintDialog())
                    {
                        dialog.Document = printDocument;
                        dialog.UseEXDialog = true;
                        if (dialog.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                if (this.Pages.Count > 0)
                {
                    printDocument.Print();
                }
            }
        }

        /// <summary>
        /// Draws a page inside the margins, which printing gives in hundredths of an inch. It draws in
        /// points scaled to hundredths: Mono's print graphics places text in points whatever its page
        /// unit says (and hands every page the same graphics).
        /// </summary>
        internal static void PrintPage(Graphics graphics, Page page, Rectangle margins)
        {
            graphics.PageUnit = GraphicsUnit.Point;
            graphics.ResetTransform();
            graphics.ScaleTransform(0.72f, 0.72f);
            DrawPage(graphics, page, margins);
        }

        /// <summary>
        /// Draws a page's lines into a rectangle given in the graphics' units, in a font sized in
        /// those units (Mono's print graphics draws a font sized in points a third too large), its
        /// characters a whole number of units wide (Mono rounds each character's width to a unit).
        /// </summary>
        internal static void DrawPage(Graphics graphics, Page page, RectangleF area)
        {
            float lineHeight = area.Height / ActiveReport.LinesPerPage;
            float size = Math.Max(1f, Math.Min(lineHeight / 1.2f, (float) Math.Floor(area.Width / ActiveReport.PageWidth) / 0.6f));
            using (Font font = new Font(FontFamily.GenericMonospace, size, GraphicsUnit.World))
            {
                float y = area.Top;
                foreach (string line in page.Lines)
                {
                    graphics.DrawString(line, font, Brushes.Black, area.Left, y);
                    y += lineHeight;
                }
            }
        }
    }
}
