// Stand-in for the DataDynamics ActiveReports reporting engine (plain): a report runs over its rows and lays its sections out as pages of text.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace DataDynamics.ActiveReports
{
    /// <summary>
    /// A report: a layout of sections (read from an embedded XML resource) run over a DataTable,
    /// DataView or DataRow[]. Run() raises ReportStart and DataInitialize, then formats the report
    /// header, one detail per row and the report footer, with a page header and footer on every page.
    /// </summary>
    public class ActiveReport
    {
        internal const int LinesPerPage = 66;
        internal const int PageWidth = 100;
        private const string CountField = "=Count";

        private readonly List<Section> sections = new List<Section>();
        private List<DataRow> rows = new List<DataRow>();
        private DataRow current;
        private Document.Document document;
        private List<string> page;
        private int pageHeaderLines;

        public Dictionary<string, Section> Sections { get; } = new Dictionary<string, Section>();

        public object DataSource { get; set; }

        public Document.Document Document
        {
            get { return this.document; }
        }

        public event EventHandler ReportStart;

        public event EventHandler DataInitialize;

        public void SetLicense(string licenseKey)
        {
        }

        /// <summary>
        /// Reads the layout: each child of &lt;Report&gt; is a section (element name ReportHeader,
        /// PageHeader, Detail, PageFooter or ReportFooter; attribute Name, default the element name),
        /// and each child of a section a control, in the order the report binds them by index.
        /// </summary>
        public void LoadLayout(Type type, string resourceName)
        {
            XmlDocument xml = new XmlDocument();
            using (Stream stream = type.Assembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    throw new ArgumentException("Report layout resource not found: " + resourceName);
                }
                xml.Load(stream);
            }
            this.sections.Clear();
            this.Sections.Clear();
            foreach (XmlElement element in xml.DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                Section section = Section.Create(element);
                this.sections.Add(section);
                this.Sections[section.Name] = section;
            }
        }

        /// <summary>
        /// Runs the report into a new Document of pages.
        /// </summary>
        public void Run()
        {
            this.document = new Document.Document();
            this.page = null;
            this.Walk(this.Place);
            if (this.page == null)
            {
                this.StartPage();
            }
            this.EndPage();
            this.RestoreTexts();
        }

        /// <summary>
        /// Runs the report as a sub-report: its lines without pages, page header or page footer.
        /// </summary>
        internal List<string> RunLines()
        {
            List<string> lines = new List<string>();
            this.Walk(lines.AddRange);
            this.RestoreTexts();
            return lines;
        }

        /// <summary>
        /// Puts back the texts the controls had before the first section was formatted, so the
        /// next run starts afresh while text set before Run, such as a footer caption, stays.
        /// </summary>
        private void RestoreTexts()
        {
            foreach (ARControl control in this.AllControls())
            {
                control.Text = control.StartText;
            }
        }

        private void Walk(Action<List<string>> place)
        {
            this.ReportStart?.Invoke(this, EventArgs.Empty);
            this.DataInitialize?.Invoke(this, EventArgs.Empty);
            this.rows = RowsOf(this.DataSource);
            foreach (ARControl control in this.AllControls())
            {
                control.StartText = control.Text;
            }
            this.current = this.rows.FirstOrDefault();
            place(this.Render(this.Find<ReportHeader>()));
            foreach (DataRow row in this.rows)
            {
                this.current = row;
                place(this.Render(this.Find<Detail>()));
            }
            place(this.Render(this.Find<ReportFooter>()));
        }

        private IEnumerable<ARControl> AllControls()
        {
            return this.sections.SelectMany(section => section.Controls);
        }

        private T Find<T>() where T : Section
        {
            return this.sections.OfType<T>().FirstOrDefault();
        }

        private static List<DataRow> RowsOf(object source)
        {
            if (source == null)
            {
                return new List<DataRow>();
            }
            if (source is DataTable table)
            {
                return table.Rows.Cast<DataRow>().Where(row => row.RowState != DataRowState.Deleted).ToList();
            }
            if (source is DataView view)
            {
                return view.Cast<DataRowView>().Select(item => item.Row).ToList();
            }
            if (source is IEnumerable<DataRow> list)
            {
                return list.ToList();
            }
            throw new NotSupportedException("Report data source must be a DataTable, DataView or DataRow[].");
        }

        private int FooterHeight
        {
            get
            {
                PageFooter footer = this.Find<PageFooter>();
                return footer == null ? 0 : footer.Height;
            }
        }

        private void StartPage()
        {
            this.page = new List<string>();
            this.page.AddRange(this.Render(this.Find<PageHeader>()));
            this.pageHeaderLines = this.page.Count;
        }

        private void EndPage()
        {
            List<string> footer = this.Render(this.Find<PageFooter>());
            while (this.page.Count + footer.Count < LinesPerPage)
            {
                this.page.Add("");
            }
            this.page.AddRange(footer);
            this.document.Pages.Add(new Document.Page(this.page));
        }

        /// <summary>
        /// Puts a block of lines on the pages; a block that does not fit in what is left of a page
        /// starts a new page, and a block longer than a page runs on over several.
        /// </summary>
        private void Place(List<string> block)
        {
            if (this.page == null)
            {
                this.StartPage();
            }
            int room = LinesPerPage - this.FooterHeight - this.page.Count;
            if (block.Count > room && this.page.Count > this.pageHeaderLines)
            {
                this.EndPage();
                this.StartPage();
            }
            foreach (string line in block)
            {
                if (this.page.Count >= LinesPerPage - this.FooterHeight && this.page.Count > this.pageHeaderLines)
                {
                    this.EndPage();
                    this.StartPage();
                }
                this.page.Add(line);
            }
        }

        /// <summary>
        /// Formats one section for the current row: bound fields are filled (the other controls
        /// keep the text the section before left them), Format is raised, sub-reports run,
        /// BeforePrint is raised, and the controls are written out row by row, each sub-report's
        /// lines under its row.
        /// </summary>
        private List<string> Render(Section section)
        {
            List<string> lines = new List<string>();
            if (section == null)
            {
                return lines;
            }
            foreach (ARControl control in section.Controls)
            {
                if (!string.IsNullOrEmpty(control.DataField))
                {
                    control.Fill(this.ValueOf(control.DataField));
                }
            }
            section.RaiseFormat();
            Dictionary<SubReport, List<string>> subLines = new Dictionary<SubReport, List<string>>();
            foreach (SubReport sub in section.Controls.OfType<SubReport>().Where(c => c.Visible && c.Report != null))
            {
                subLines[sub] = sub.Report.RunLines().Select(line => (new string(' ', sub.Col) + line).TrimEnd()).ToList();
            }
            section.RaiseBeforePrint();
            for (int row = 0; row < section.Height; row++)
            {
                List<ARControl> controls = section.Controls.Where(c => c.Row == row).ToList();
                if (controls.Count == 0 || controls.Any(c => !(c is SubReport)))
                {
                    lines.AddRange(RenderRow(controls.Where(c => c.Visible && !(c is SubReport))));
                }
                foreach (SubReport sub in controls.OfType<SubReport>().Where(subLines.ContainsKey))
                {
                    lines.AddRange(subLines[sub]);
                }
            }
            return lines;
        }

        /// <summary>
        /// Writes the controls of one row at their columns; a control that grows wraps onto extra
        /// lines below the row.
        /// </summary>
        private static IEnumerable<string> RenderRow(IEnumerable<ARControl> controls)
        {
            List<StringBuilder> block = new List<StringBuilder> { new StringBuilder() };
            foreach (ARControl control in controls)
            {
                int width = control.Width > 0 ? control.Width : PageWidth - control.Col;
                string text = (control.Display() ?? "").Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ').Replace('\t', ' ');
                for (int k = 0; k == 0 || (control.CanGrow && k * width < text.Length); k++)
                {
                    string piece = text.Length > k * width ? text.Substring(k * width, Math.Min(width, text.Length - k * width)) : "";
                    if (block.Count <= k)
                    {
                        block.Add(new StringBuilder());
                    }
                    StringBuilder line = block[k];
                    if (line.Length < control.Col)
                    {
                        line.Append(' ', control.Col - line.Length);
                    }
                    line.Remove(control.Col, Math.Min(piece.Length, line.Length - control.Col)).Insert(control.Col, piece);
                }
            }
            return block.Select(line => line.ToString().TrimEnd()).Select(text => text.Length > PageWidth ? text.Substring(0, PageWidth) : text);
        }

        /// <summary>
        /// The value of a field of the current row; "=Count" is the number of rows.
        /// </summary>
        private object ValueOf(string field)
        {
            if (field == CountField)
            {
                return this.rows.Count;
            }
            if (this.current == null || !this.current.Table.Columns.Contains(field))
            {
                return null;
            }
            return this.current[field];
        }

        internal static string FormatValue(object value, string format)
        {
            if (value == null || value is DBNull)
            {
                return "";
            }
            if (!string.IsNullOrEmpty(format) && value is IFormattable formattable)
            {
                return formattable.ToString(format, CultureInfo.CurrentCulture);
            }
            return value.ToString();
        }
    }
}
