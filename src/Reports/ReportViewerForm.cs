using System.Reflection;
using Microsoft.Reporting.WinForms;
using ValroRa.Classes;

namespace ValroRa.Reports
{
    public class ReportViewerForm : frmBaseForm
    {
        public ReportViewerForm(string title, ReportDataSource dataSource, Assembly reportLib, string rdlcName)
        {
            Text = title;
        }
    }
}
