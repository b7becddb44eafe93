// Stand-in for Microsoft.Reporting.WinForms (Microsoft.ReportViewer.WinForms), the report renderer
// that no registry serves here: it holds the data sources and the report name that RelatorioFormula
// hands it and renders nothing.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly LocalReport _localReport = new LocalReport();

        public LocalReport LocalReport
        {
            get { return _localReport; }
        }

        public void RefreshReport()
        {
        }
    }

    public class LocalReport
    {
        private readonly Collection<ReportDataSource> _dataSources = new Collection<ReportDataSource>();

        public Collection<ReportDataSource> DataSources
        {
            get { return _dataSources; }
        }

        public string ReportEmbeddedResource { get; set; }
    }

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
}
