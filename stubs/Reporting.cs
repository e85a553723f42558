// Stand-in for Microsoft.Reporting.WinForms (Report Viewer): no .rdlc is rendered. RefreshReport
// shows the rows of the report's first data source that holds any in a grid, with the report's
// parameters as a caption above it, so the data the screen computed is seen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 40 };
        readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
        };

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            Controls.Add(grid);
            Controls.Add(caption);
        }

        public LocalReport LocalReport { get; private set; }
        /// <summary>
        /// Never raised in this stub, unlike ReportViewer, which raises it when printing begins, so
        /// handlers that cancel or adjust printing never run.
        /// </summary>
        public event ReportPrintEventHandler PrintingBegin;

        public void RefreshReport()
        {
            caption.Text = string.Join(Environment.NewLine, LocalReport.Parameters.Select(p => p.Name + ": " + string.Join(", ", p.Values)));
            object dados = null;
            foreach (ReportDataSource fonte in LocalReport.DataSources)
            {
                IEnumerable linhas = fonte.Value is BindingSource ? ((BindingSource)fonte.Value).List : fonte.Value as IEnumerable;
                if (linhas != null && linhas.Cast<object>().Any())
                {
                    dados = fonte.Value;
                    break;
                }
            }
            grid.DataSource = dados;
        }
    }

    public class LocalReport
    {
        readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        public string ReportEmbeddedResource { get; set; }
        public ReportDataSourceCollection DataSources { get; private set; }
        /// <summary>
        /// Never raised here, unlike LocalReport, which raises it for each subreport it renders, so
        /// subreport data sources filled in handlers are not used.
        /// </summary>
        public event SubreportProcessingEventHandler SubreportProcessing;
        internal IList<ReportParameter> Parameters { get { return parameters; } }

        /// <summary>
        /// Any name is accepted and replaces an earlier parameter of the same name. Report Viewer
        /// instead rejects a parameter that the report definition does not declare.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> novos)
        {
            foreach (ReportParameter p in novos)
            {
                parameters.RemoveAll(x => x.Name == p.Name);
                parameters.Add(p);
            }
        }

        public void ReleaseSandboxAppDomain() { }
    }

    public class ReportDataSource
    {
        public ReportDataSource() { }
        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource> { }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values = new List<string> { value };
        }

        public string Name { get; set; }
        public IList<string> Values { get; private set; }
    }

    public class ReportParameterInfo
    {
        public IList<string> Values { get; set; }
    }

    public class ReportParameterInfoCollection : Dictionary<string, ReportParameterInfo> { }

    public class SubreportProcessingEventArgs : EventArgs
    {
        public string ReportPath { get; set; }
        public ReportParameterInfoCollection Parameters { get; set; }
        public ReportDataSourceCollection DataSources { get; set; }
    }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public class ReportPrintEventArgs : CancelEventArgs { }

    public delegate void ReportPrintEventHandler(object sender, ReportPrintEventArgs e);
}
