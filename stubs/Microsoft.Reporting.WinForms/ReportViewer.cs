// Stand-in for Microsoft.Reporting.WinForms (the ReportViewer control), which has no package here.
// It renders a report as a title label plus a read-only grid: one column per Field of the first
// DataSet in the .rdlc definition, one row per item of the ReportDataSource with that DataSet's name.
// Layout, expressions, parameters, grouping and printing of real reports are not supported.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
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

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class LocalReport
    {
        private string reportEmbeddedResource;
        private XDocument loadedDefinition;

        /// <summary>
        /// Manifest resource name of the .rdlc file. Setting it replaces a definition loaded from a stream.
        /// </summary>
        public string ReportEmbeddedResource
        {
            get { return reportEmbeddedResource; }
            set
            {
                reportEmbeddedResource = value;
                loadedDefinition = null;
            }
        }

        public string DisplayName { get; set; }

        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

        /// <summary>
        /// Reads the whole .rdlc definition from the stream now; the stream is not closed.
        /// It replaces ReportEmbeddedResource.
        /// </summary>
        public void LoadReportDefinition(Stream s)
        {
            loadedDefinition = XDocument.Load(s);
            reportEmbeddedResource = null;
        }

        /// <summary>The report definition, or null when none is set or the resource is not found.</summary>
        internal XDocument GetDefinition()
        {
            if (loadedDefinition != null)
            {
                return loadedDefinition;
            }
            if (string.IsNullOrEmpty(reportEmbeddedResource))
            {
                return null;
            }

            Stream stream = OpenResource(Assembly.GetEntryAssembly(), reportEmbeddedResource);
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (Assembly assembly in assemblies)
            {
                if (stream == null)
                {
                    stream = OpenResource(assembly, reportEmbeddedResource);
                }
            }
            // Last resort: a resource whose name ends with "." + the given name, e.g. "ShowBooks.rdlc".
            foreach (Assembly assembly in assemblies)
            {
                if (stream == null && !assembly.IsDynamic)
                {
                    string match = assembly.GetManifestResourceNames()
                        .FirstOrDefault(n => n.EndsWith("." + reportEmbeddedResource, StringComparison.OrdinalIgnoreCase));
                    if (match != null)
                    {
                        stream = assembly.GetManifestResourceStream(match);
                    }
                }
            }

            if (stream == null)
            {
                return null;
            }
            using (stream)
            {
                return XDocument.Load(stream);
            }
        }

        private static Stream OpenResource(Assembly assembly, string name)
        {
            if (assembly == null || assembly.IsDynamic)
            {
                return null;
            }
            try
            {
                return assembly.GetManifestResourceStream(name);
            }
            catch (Exception)
            {
                return null;
            }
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
            grid.AllowUserToDeleteRows = false;
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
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
        /// first DataSet and the data source of the same name.
        /// </summary>
        public void RefreshReport()
        {
            titleLabel.Text = LocalReport.DisplayName;
            grid.Rows.Clear();
            grid.Columns.Clear();

            XDocument definition = LocalReport.GetDefinition();
            XElement dataSet = definition == null ? null
                : definition.Descendants().FirstOrDefault(e => e.Name.LocalName == "DataSet");
            if (dataSet == null)
            {
                titleLabel.Text = LocalReport.DisplayName + " (report definition or DataSet not found)";
                return;
            }

            string dataSetName = (string)dataSet.Attribute("Name");
            List<string> headers = new List<string>();
            List<string> dataFields = new List<string>();
            XElement fields = dataSet.Elements().FirstOrDefault(e => e.Name.LocalName == "Fields");
            if (fields != null)
            {
                foreach (XElement field in fields.Elements().Where(e => e.Name.LocalName == "Field"))
                {
                    string name = (string)field.Attribute("Name");
                    XElement dataField = field.Elements().FirstOrDefault(e => e.Name.LocalName == "DataField");
                    headers.Add(name);
                    dataFields.Add(dataField != null ? dataField.Value.Trim() : name);
                }
            }

            for (int i = 0; i < headers.Count; i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = "col" + i;
                column.HeaderText = headers[i];
                column.ReadOnly = true;
                grid.Columns.Add(column);
            }

            ReportDataSource source = LocalReport.DataSources.FirstOrDefault(d => d != null && d.Name == dataSetName);
            if (source == null)
            {
                titleLabel.Text = LocalReport.DisplayName + " (no data source named " + dataSetName + ")";
                return;
            }
            if (headers.Count == 0)
            {
                return;
            }

            foreach (object item in GetItems(source.Value))
            {
                string[] cells = new string[dataFields.Count];
                for (int i = 0; i < dataFields.Count; i++)
                {
                    cells[i] = Format(GetFieldValue(item, dataFields[i]));
                }
                grid.Rows.Add(cells);
            }
        }

        private static IEnumerable GetItems(object value)
        {
            if (value is DataTable table)
            {
                return table.Rows;
            }
            if (value is IEnumerable items && !(value is string))
            {
                return items;
            }
            return new object[0];
        }

        private static object GetFieldValue(object item, string dataField)
        {
            if (item == null || string.IsNullOrEmpty(dataField))
            {
                return null;
            }
            if (item is DataRowView rowView)
            {
                item = rowView.Row;
            }
            if (item is DataRow row)
            {
                if (row.RowState == DataRowState.Deleted || !row.Table.Columns.Contains(dataField))
                {
                    return null;
                }
                return row[dataField];
            }

            PropertyInfo[] properties = item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
            PropertyInfo property = properties.FirstOrDefault(p => p.Name == dataField && p.GetIndexParameters().Length == 0)
                ?? properties.FirstOrDefault(p => string.Equals(p.Name, dataField, StringComparison.OrdinalIgnoreCase) && p.GetIndexParameters().Length == 0);
            return property == null ? null : property.GetValue(item, null);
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
