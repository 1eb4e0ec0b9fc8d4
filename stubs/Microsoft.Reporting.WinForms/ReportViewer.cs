// Stand-in for Microsoft.Reporting.WinForms (the ReportViewer control), which has no package here.
// It renders a report as a title label plus a read-only grid: one column per Field of the DataSet
// in the .rdlc definition, one row per row of the DataTable, or item of the List<T>, given as the
// ReportDataSource with that DataSet's name.
// Layout, expressions, parameters, grouping and printing of real reports are not supported.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; }
    }

    public class LocalReport
    {
        internal XDocument Definition { get; private set; }

        public string DisplayName { get; set; }

        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

        /// <summary>
        /// Reads the whole .rdlc definition from the stream now; the stream is not closed.
        /// </summary>
        public void LoadReportDefinition(Stream s)
        {
            Definition = XDocument.Load(s);
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly Label titleLabel;
        private readonly DataGridView grid;

        public ReportViewer()
        {
            grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

            titleLabel = new Label();
            titleLabel.Dock = DockStyle.Top;
            titleLabel.Height = 36;
            titleLabel.TextAlign = ContentAlignment.MiddleCenter;
            titleLabel.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);

            // The grid is added first so that it fills the space left below the title.
            Controls.Add(grid);
            Controls.Add(titleLabel);
        }

        public LocalReport LocalReport { get; } = new LocalReport();

        /// <summary>
        /// Renders the report: title from LocalReport.DisplayName, grid built from the definition's
        /// DataSet and the data source of the same name.
        /// </summary>
        public void RefreshReport()
        {
            titleLabel.Text = LocalReport.DisplayName;
            XElement dataSet = LocalReport.Definition.Descendants().First(e => e.Name.LocalName == "DataSet");
            List<string> dataFields = new List<string>();
            foreach (XElement field in dataSet.Descendants().Where(e => e.Name.LocalName == "Field"))
            {
                grid.Columns.Add("col" + dataFields.Count, (string)field.Attribute("Name"));
                dataFields.Add(field.Elements().First(e => e.Name.LocalName == "DataField").Value.Trim());
            }

            object data = LocalReport.DataSources.First(d => d.Name == (string)dataSet.Attribute("Name")).Value;
            foreach (object item in data is DataTable table ? table.Rows : (IEnumerable)data)
            {
                grid.Rows.Add(dataFields.Select(f => Format(item is DataRow row ? row[f] : item.GetType().GetProperty(f).GetValue(item, null))).ToArray());
            }
        }

        private static string Format(object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            if (value is DateTime date)
            {
                return date.ToShortDateString();
            }
            return value.ToString();
        }
    }
}
