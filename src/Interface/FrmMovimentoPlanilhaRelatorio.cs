/*
 * Shows a print preview of the operating sheets of one type within a date range. The constructor
 * only stores the type, the two date texts and the description. The Load event then calls
 * carregarDados, which lists the sheets and fills the report. InitializeComponent has already
 * registered the binding source as the report's "DataSetPlanilha" data source, so carregarDados
 * only has to replace that source's contents. When the form closes, the report's sandbox domain is
 * released.
 */
namespace Trafego.Interface
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Trafego.Entidades;

    /// <summary>
    /// Print preview of one type's operating sheets between two dates (yyyy-MM-dd, as
    /// FrmMovimentoPlanilha holds them), under the type's description and the period.
    /// </summary>
    public class FrmMovimentoPlanilhaRelatorio : Form
    {
        private IContainer components = null;
        private BindingSource PlanilhaOperacionalBindingSource;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private int wtipo = 0;
        private string wdataInicial = "";
        private string wdataFinal = "";
        private string wtipoDesc = "";

        public FrmMovimentoPlanilhaRelatorio(int tipo, string dataInicial, string dataFinal, string tipoDesc)
        {
            this.InitializeComponent();
            this.wtipo = tipo;
            this.wdataInicial = dataInicial;
            this.wdataFinal = dataFinal;
            this.wtipoDesc = tipoDesc;
        }

        private void carregarDados()
        {
            // The same filter as FrmMovimentoPlanilha.carregarPlanilhas.
            string condicao = " where tipo = " + this.wtipo + " and data >= '" + (this.wdataInicial ?? "").Replace("'", "''") + "' and data <= '" + (this.wdataFinal ?? "").Replace("'", "''") + "'";
            // Any single quote in the date texts is doubled so it cannot close the SQL literal
            // early; the type is an int and goes in unquoted.
            List<PlanilhaOperacional> lista = new PlanilhaOperacional().listar(condicao);
            // DateTime.Parse throws a FormatException if either stored date text is not a
            // parseable date; the printed dates follow the current culture's short date pattern.
            string titulo = this.wtipoDesc + " - Período: " + DateTime.Parse(this.wdataInicial).ToShortDateString() + " à " + DateTime.Parse(this.wdataFinal).ToShortDateString();
            // The title parameter is set before RefreshReport, so the first render already shows
            // it.
            this.reportViewer1.LocalReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[] {
                new Microsoft.Reporting.WinForms.ReportParameter("titulo", titulo)
            });
            // Swapping the binding source's DataSource changes the report's rows without adding
            // the data source again.
            this.PlanilhaOperacionalBindingSource.DataSource = lista;
            this.reportViewer1.RefreshReport();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmMovimentoPlanilhaRelatorio_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Frees the separate application domain the local report uses for evaluating its
            // expressions.
            this.reportViewer1.LocalReport.ReleaseSandboxAppDomain();
        }

        private void FrmMovimentoPlanilhaRelatorio_Load(object sender, EventArgs e)
        {
            this.carregarDados();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            Microsoft.Reporting.WinForms.ReportDataSource item = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.PlanilhaOperacionalBindingSource = new BindingSource(this.components);
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            ((ISupportInitialize) this.PlanilhaOperacionalBindingSource).BeginInit();
            base.SuspendLayout();
            this.PlanilhaOperacionalBindingSource.DataSource = typeof(PlanilhaOperacional);
            this.reportViewer1.Dock = DockStyle.Fill;
            item.Name = "DataSetPlanilha";
            item.Value = this.PlanilhaOperacionalBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(item);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "Trafego.Interface.ReportMovimentoPlanilha.rdlc";
            this.reportViewer1.Location = new Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new Size(910, 557);
            this.reportViewer1.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(910, 557);
            base.Controls.Add(this.reportViewer1);
            this.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            base.MaximizeBox = false;
            base.Name = "FrmMovimentoPlanilhaRelatorio";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Planilha Operacional - Impressão.";
            base.FormClosing += new FormClosingEventHandler(this.FrmMovimentoPlanilhaRelatorio_FormClosing);
            base.Load += new EventHandler(this.FrmMovimentoPlanilhaRelatorio_Load);
            ((ISupportInitialize) this.PlanilhaOperacionalBindingSource).EndInit();
            base.ResumeLayout(false);
        }
    }
}
