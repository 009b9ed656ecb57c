/*
 * Exports an ActiveReports report as plain text through a modal dialog. The caller sets FileName
 * and ReportDocument before showing it. Load copies FileName into the text box, Browse may replace
 * that text through a save dialog, and OK writes every line of every page to the trimmed path.
 * Only a completed write sets DialogResult.OK.
 */
namespace ZALVETIA.Utilities
{
	using System;
	using System.IO;
	using System.Windows.Forms;
	using DataDynamics.ActiveReports.Document;

	/// <summary>
	/// Saves a report to a text file: proposes FileName, lets the user edit it or choose another
	/// with Browse, and on OK writes the report's pages, line by line.
	/// </summary>
	public class FormReportExport : Form
	{
		/// <summary>
		/// Read only once, at Load; edits made in the dialog are not written back to this field.
		/// </summary>
		internal string FileName;
		internal DataDynamics.ActiveReports.ActiveReport ReportDocument;
		private Label LabelFileName;
		private TextBox TextBoxFileName;
		private Button ButtonBrowse;
		private Button ButtonOK;
		private Button ButtonCancel;
		private System.ComponentModel.IContainer components = null;

		public FormReportExport()
		{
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

		private void FormReportExport_Load(object sender, EventArgs e)
		{
			this.TextBoxFileName.Text = this.FileName;
		}

		private void ButtonBrowse_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
				dialog.DefaultExt = "txt";
				string fileName = this.TextBoxFileName.Text.Trim();
				dialog.FileName = Path.GetFileName(fileName);
				// For a bare name such as "report.txt" the directory part is empty,
				// Directory.Exists returns false, and the dialog opens in its default folder.
				if (Directory.Exists(Path.GetDirectoryName(fileName)))
				{
					dialog.InitialDirectory = Path.GetDirectoryName(fileName);
				}
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					this.TextBoxFileName.Text = dialog.FileName;
				}
			}
		}

		/// <summary>
		/// Runs the report first if it has not been run; a file that cannot be written shows the
		/// error and keeps the dialog open.
		/// </summary>
		private void ButtonOK_Click(object sender, EventArgs e)
		{
			string fileName = this.TextBoxFileName.Text.Trim();
			// Whitespace-only input trims to "" and leaves the dialog open, with nothing run or
			// written.
			if (fileName == "")
			{
				this.TextBoxFileName.Focus();
				return;
			}
			if (this.ReportDocument.Document == null)
			{
				this.ReportDocument.Run();
			}
			try
			{
				// This constructor creates the file or overwrites an existing one.
				using (StreamWriter writer = new StreamWriter(fileName))
				{
					foreach (Page page in this.ReportDocument.Document.Pages)
					{
						foreach (string line in page.Lines)
						{
							writer.WriteLine(line);
						}
					}
				}
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
			{
				// Only the four exception types in the filter reach this handler; any other
				// exception is not caught here.
				new AppMessenger().ShowError(ex, this);
				return;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void InitializeComponent()
		{
			this.LabelFileName = new Label();
			this.TextBoxFileName = new TextBox();
			this.ButtonBrowse = new Button();
			this.ButtonOK = new Button();
			this.ButtonCancel = new Button();
			this.SuspendLayout();
			// 
			// LabelFileName
			// 
			this.LabelFileName.AutoSize = true;
			this.LabelFileName.Location = new System.Drawing.Point(12, 15);
			this.LabelFileName.Name = "LabelFileName";
			this.LabelFileName.TabIndex = 0;
			this.LabelFileName.Text = "File name:";
			// 
			// TextBoxFileName
			// 
			this.TextBoxFileName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.TextBoxFileName.Location = new System.Drawing.Point(80, 12);
			this.TextBoxFileName.Name = "TextBoxFileName";
			this.TextBoxFileName.Size = new System.Drawing.Size(280, 20);
			this.TextBoxFileName.TabIndex = 1;
			// 
			// ButtonBrowse
			// 
			this.ButtonBrowse.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.ButtonBrowse.Location = new System.Drawing.Point(366, 10);
			this.ButtonBrowse.Name = "ButtonBrowse";
			this.ButtonBrowse.Size = new System.Drawing.Size(75, 23);
			this.ButtonBrowse.TabIndex = 2;
			this.ButtonBrowse.Text = "&Browse...";
			this.ButtonBrowse.Click += new System.EventHandler(this.ButtonBrowse_Click);
			// 
			// ButtonOK
			// 
			this.ButtonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.ButtonOK.Location = new System.Drawing.Point(285, 48);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ButtonOK.TabIndex = 3;
			this.ButtonOK.Text = "OK";
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.ButtonCancel.DialogResult = DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(366, 48);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ButtonCancel.TabIndex = 4;
			this.ButtonCancel.Text = "Cancel";
			// 
			// FormReportExport
			// 
			this.AcceptButton = this.ButtonOK;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(453, 83);
			this.Controls.Add(this.LabelFileName);
			this.Controls.Add(this.TextBoxFileName);
			this.Controls.Add(this.ButtonBrowse);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.ButtonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormReportExport";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Export Report";
			this.Load += new System.EventHandler(this.FormReportExport_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
