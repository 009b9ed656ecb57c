// Stand-in for the DataDynamics ActiveReports reporting engine (plain): report sections and their controls.
using System;
using System.Collections.Generic;
using System.Xml;

namespace DataDynamics.ActiveReports
{
    /// <summary>
    /// A band of the report: rows of text from 0 to its height (attribute Height, at least the
    /// last control row plus one); a control that grows adds lines below its row.
    /// </summary>
    public abstract class Section
    {
        internal string Name { get; private set; }

        public List<ARControl> Controls { get; } = new List<ARControl>();

        public event EventHandler Format;

        public event EventHandler BeforePrint;

        internal int Height { get; private set; }

        internal void RaiseFormat()
        {
            this.Format?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseBeforePrint()
        {
            this.BeforePrint?.Invoke(this, EventArgs.Empty);
        }

        internal static Section Create(XmlElement element)
        {
            Section section;
            switch (element.Name)
            {
                case "ReportHeader": section = new ReportHeader(); break;
                case "PageHeader": section = new PageHeader(); break;
                case "Detail": section = new Detail(); break;
                case "PageFooter": section = new PageFooter(); break;
                case "ReportFooter": section = new ReportFooter(); break;
                default: throw new FormatException("Unknown report section: " + element.Name);
            }
            section.Name = element.HasAttribute("Name") ? element.GetAttribute("Name") : element.Name;
            section.Height = ARControl.Number(element, "Height");
            foreach (XmlNode node in element.ChildNodes)
            {
                if (node is XmlElement child)
                {
                    ARControl control = ARControl.Create(child);
                    section.Controls.Add(control);
                    section.Height = Math.Max(section.Height, control.Row + 1);
                }
            }
            return section;
        }
    }

    public class ReportHeader : Section
    {
    }

    public class PageHeader : Section
    {
    }

    public class Detail : Section
    {
    }

    public class PageFooter : Section
    {
    }

    public class ReportFooter : Section
    {
    }

    /// <summary>
    /// A control of a section, placed at a text row and column. Layout attributes: Text, DataField,
    /// OutputFormat, Row, Col, Width (characters, 0 = to the page edge), CanGrow (wrap onto the
    /// following lines), Visible.
    /// </summary>
    public abstract class ARControl
    {
        public string Text { get; set; }

        public string DataField { get; set; }

        internal string StartText { get; set; }

        internal int Row { get; private set; }

        internal int Col { get; private set; }

        internal int Width { get; private set; }

        internal bool CanGrow { get; private set; }

        internal bool Visible { get; private set; }

        internal virtual void Fill(object value)
        {
        }

        internal virtual string Display()
        {
            return this.Text;
        }

        internal static ARControl Create(XmlElement element)
        {
            ARControl control;
            switch (element.Name)
            {
                case "Label": control = new Label(); break;
                case "TextBox": control = new TextBox(); break;
                case "CheckBox": control = new CheckBox(); break;
                case "SubReport": control = new SubReport(); break;
                case "Line": control = new Line(); break;
                case "Picture": control = new Picture(); break;
                default: throw new FormatException("Unknown report control: " + element.Name);
            }
            control.Text = control.StartText = element.GetAttribute("Text");
            control.DataField = element.GetAttribute("DataField");
            control.Row = Number(element, "Row");
            control.Col = Number(element, "Col");
            control.Width = Number(element, "Width");
            control.CanGrow = element.GetAttribute("CanGrow") == "true";
            control.Visible = element.GetAttribute("Visible") != "false";
            if (control is TextBox textBox)
            {
                textBox.OutputFormat = element.GetAttribute("OutputFormat");
            }
            return control;
        }

        internal static int Number(XmlElement element, string name)
        {
            return element.HasAttribute(name) ? int.Parse(element.GetAttribute(name)) : 0;
        }
    }

    public class Label : ARControl
    {
    }

    public class TextBox : ARControl
    {
        public string OutputFormat { get; set; }

        internal override void Fill(object value)
        {
            this.Text = ActiveReport.FormatValue(value, this.OutputFormat);
        }
    }

    public class CheckBox : ARControl
    {
        /// <summary>
        /// Checked when a bool field is true, or when a field of another type holds a value.
        /// </summary>
        internal bool Checked { get; set; }

        internal override void Fill(object value)
        {
            this.Checked = value is bool ? (bool) value : !string.IsNullOrEmpty(ActiveReport.FormatValue(value, null));
        }

        internal override string Display()
        {
            return (this.Checked ? "[x] " : "[ ] ") + this.Text;
        }
    }

    /// <summary>
    /// A report run for the detail row and laid out under it, indented to the control's column.
    /// </summary>
    public class SubReport : ARControl
    {
        public ActiveReport Report { get; set; }
    }

    /// <summary>
    /// A rule across the control's width.
    /// </summary>
    public class Line : ARControl
    {
        internal override string Display()
        {
            return new string('-', this.Width > 0 ? this.Width : ActiveReport.PageWidth - this.Col);
        }
    }

    /// <summary>
    /// An image; a text page has no room for pictures, so it shows its layout text if any.
    /// </summary>
    public class Picture : ARControl
    {
    }
}
