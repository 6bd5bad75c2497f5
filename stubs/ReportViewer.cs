// Stand-in for Microsoft.Reporting.WinForms (the ReportViewer control), which is not served on
// NuGet and so is not available here. ReportViewer is a report renderer; this is only a plain
// control that lets the program run: it keeps the report path, data sources and modes the code
// sets, and renders nothing. Only the types and members the program calls are here.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode
    {
        PrintLayout
    }

    public enum ZoomMode
    {
        PageWidth
    }

    public enum ProcessingMode
    {
        Local
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Value = value;
        }

        public object Value { get; set; }
    }

    public class LocalReport
    {
        private readonly Collection<ReportDataSource> _dataSources = new Collection<ReportDataSource>();

        public bool EnableExternalImages { get; set; }

        public string ReportPath { get; set; }

        public Collection<ReportDataSource> DataSources
        {
            get { return _dataSources; }
        }
    }

    public class ReportViewer : UserControl
    {
        private LocalReport _localReport = new LocalReport();
        private DisplayMode _displayMode;

        public LocalReport LocalReport
        {
            get { return _localReport; }
        }

        public ProcessingMode ProcessingMode { get; set; }

        public ZoomMode ZoomMode { get; set; }

        public void SetDisplayMode(DisplayMode mode)
        {
            _displayMode = mode;
        }

        /// <summary>Drops the report definition and data sources set so far.</summary>
        public void Reset()
        {
            _localReport = new LocalReport();
        }

        /// <summary>Nothing is rendered here, so there is nothing to redraw.</summary>
        public void RefreshReport()
        {
        }
    }
}
