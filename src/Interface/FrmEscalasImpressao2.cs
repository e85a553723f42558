/*
 * Shows the embedded ReportEscalas report in a ReportViewer that fills a fixed-size window. The
 * constructor stores the type, sequence, condition, title and date. On Load, carregarDados fetches
 * the Escalas list with those values, sets the "titulo" parameter and binds the list through the
 * binding source registered as "DataSetEscalas". Each ReportEscalasViagens subreport is filled by
 * the subreport handler with that escala's rows, ordered by departure time. Closing the form
 * releases the report's sandbox AppDomain.
 */
namespace Trafego.Interface
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Trafego.Entidades;
    using Trafego.Negocio;

    public class FrmEscalasImpressao2 : Form
    {
        private IContainer components = null;
        private BindingSource EscalasBindingSource;
        /// <summary>
        /// This instance is used only to call listar, and its own field values are not read here.
        /// </summary>
        private Escalas escala = new Escalas();
        private List<Escalas> lista = new List<Escalas>();
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private string wcondicao = "";
        private string wdata = "";
        private string wsequencia = "";
        private string wtitulo = "";
        /// <summary>
        /// The w-prefixed fields keep the constructor arguments until Load runs carregarDados.
        /// </summary>
        private int wtipo = 0;

        public FrmEscalasImpressao2(int tipo, string sequencia, string condicao, string titulo, string data)
        {
            this.InitializeComponent();
            this.wtipo = tipo;
            this.wsequencia = sequencia;
            this.wcondicao = condicao;
            this.wtitulo = titulo;
            this.wdata = data;
            this.reportViewer1.RefreshReport();
        }

        private void carregarDados()
        {
            // Only the date string goes through Validacoes.dataBD before listar; the other filters
            // pass unchanged.
            string data = Validacoes.dataBD(this.wdata);
            this.lista = this.escala.listar(this.wtipo, this.wsequencia, this.wcondicao, data);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "Trafego.Interface.ReportEscalas.rdlc";
            this.reportViewer1.LocalReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[] {
                new Microsoft.Reporting.WinForms.ReportParameter("titulo", this.wtitulo)
            });
            // The handler is attached before RefreshReport because subreports are filled while the
            // report renders.
            this.reportViewer1.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(this.LocalReport_SubreportProcessing);
            this.EscalasBindingSource.DataSource = this.lista;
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

        private void FrmEscalasImpressao2_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.reportViewer1.LocalReport.ReleaseSandboxAppDomain();
        }

        private void FrmEscalasImpressao2_Load(object sender, EventArgs e)
        {
            this.reportViewer1.RefreshReport();
            this.carregarDados();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            Microsoft.Reporting.WinForms.ReportDataSource item = new Microsoft.Reporting.WinForms.ReportDataSource();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmEscalasImpressao2));
            this.EscalasBindingSource = new BindingSource(this.components);
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            ((ISupportInitialize) this.EscalasBindingSource).BeginInit();
            base.SuspendLayout();
            this.EscalasBindingSource.DataSource = typeof(Escalas);
            this.reportViewer1.Dock = DockStyle.Fill;
            item.Name = "DataSetEscalas";
            item.Value = this.EscalasBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(item);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "Trafego.Interface.ReportEscalas.rdlc";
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
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "FrmEscalasImpressao2";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Cadastro de Escalas.";
            base.FormClosing += new FormClosingEventHandler(this.FrmEscalasImpressao2_FormClosing);
            base.Load += new EventHandler(this.FrmEscalasImpressao2_Load);
            ((ISupportInitialize) this.EscalasBindingSource).EndInit();
            base.ResumeLayout(false);
        }

        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            if (e.ReportPath == "ReportEscalasViagens")
            {
                // Only the first value of wid_escala is used, and a non-numeric value makes
                // int.Parse throw. For id 7 the filter becomes " where e.desativada<>1 and
                // e.id_escala = 7".
                int id_escala = int.Parse(e.Parameters["wid_escala"].Values[0]);
                EscalasViagens escalasViagens = new EscalasViagens();
                List<EscalasViagens> lista = new List<EscalasViagens>();
                string wescolha = " where e.desativada<>1 and e.id_escala = " + id_escala;
                string wordem = " order by e.hora_saida";
                lista = escalasViagens.listarCadastro(wescolha, wordem);
                // Clearing first leaves DataSetViagens as the only source the subreport gets.
                e.DataSources.Clear();
                e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSetViagens", lista));
            }
        }
    }
}
