/*
 * Displays one local report. The constructor loads the embedded report definition from the given
 * assembly, names the report after the window title and attaches the single data source. The Load
 * handler then renders it, so the report is drawn only once the form is shown.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using ValroRa.Classes;

namespace ValroRa.Reports
{
    /// <summary>
    /// Shows one report: the .rdlc named rdlcName (embedded in reportLib as "ValroRa.Reports." + rdlcName)
    /// filled from dataSource.
    /// </summary>
    public class ReportViewerForm : frmBaseForm
    {
        ReportViewer reportViewer;

        public ReportViewerForm(string title, ReportDataSource dataSource, Assembly reportLib, string rdlcName)
        {
            InitializeComponent();
            Text = title;
            // Manifest resource names combine the root namespace and folder, so rdlcName must
            // include the file extension.
            using (Stream definition = reportLib.GetManifestResourceStream("ValroRa.Reports." + rdlcName))
            {
                reportViewer.LocalReport.LoadReportDefinition(definition);
            }
            // The report viewer uses DisplayName as the default name of exported files.
            reportViewer.LocalReport.DisplayName = title;
            reportViewer.LocalReport.DataSources.Add(dataSource);
        }

        private void ReportViewerForm_Load(object sender, EventArgs e)
        {
            reportViewer.RefreshReport();
        }

        private void InitializeComponent()
        {
            reportViewer = new ReportViewer();
            SuspendLayout();
            // 
            // reportViewer
            // 
            reportViewer.Dock = DockStyle.Fill;
            reportViewer.Location = new System.Drawing.Point(0, 0);
            reportViewer.Name = "reportViewer";
            reportViewer.Size = new System.Drawing.Size(800, 500);
            reportViewer.TabIndex = 0;
            // 
            // ReportViewerForm
            // 
            ClientSize = new System.Drawing.Size(800, 500);
            Controls.Add(reportViewer);
            Name = "ReportViewerForm";
            Load += new EventHandler(ReportViewerForm_Load);
            ResumeLayout(false);
        }
    }
}
