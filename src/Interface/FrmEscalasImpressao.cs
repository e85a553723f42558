/*
 * Shows a schedule report in a ReportViewer. The constructor stores a type code, sequence, filter
 * condition, title and date. On Load the form reads Movimento rows that match the condition,
 * collects the Acompanhamento trips of each one for the stored date, sorts them, and binds them to
 * an embedded RDLC report that takes the title as a parameter. The carregarDados and
 * carregarDados2 loaders bind other reports, and the first of them feeds a subreport through
 * SubreportProcessing. Closing the form releases the report's sandbox domain.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Negocio;

namespace Trafego.Interface
{
    public class FrmEscalasImpressao : System.Windows.Forms.Form
    {
        /// <summary>
        /// Filled by carregarDados from escala.listar and bound to EscalasBindingSource.
        /// </summary>
        private List<Escalas> lista = new List<Escalas>();
        Escalas escala = new Escalas();
        int wtipo = 0;
        string wsequencia = "";
        /// <summary>
        /// Passed unchanged as the filter text to the listar queries.
        /// </summary>
        string wcondicao = "";
        string wtitulo = "";
        /// <summary>
        /// Converted with Validacoes.dataBD each time it is used in a query.
        /// </summary>
        string wdata = "";

        /// <summary>
        /// Only stores the arguments; no data is read until the Load handler runs.
        /// </summary>
        public FrmEscalasImpressao(int tipo, string sequencia, string condicao, string titulo, string data)
        {
            InitializeComponent();
            wtipo = tipo;
            wsequencia = sequencia;
            wcondicao = condicao;
            wtitulo = titulo;
            wdata = data;
            reportViewer1.RefreshReport();
        }

        private void FrmEscalaImpressao_Load(object sender, EventArgs e)
        {
            // This render happens before any data is bound, so the viewer first shows the report
            // set in InitializeComponent.
            reportViewer1.RefreshReport();
            carregarEscalas();
        }

        private void carregarEscalas()
        {
            string order = " order by data, hora_inicio, escala";

            Movimento mov = new Movimento();

            var listaEscalas = new List<Movimento>();
            listaEscalas = mov.listar(order, wcondicao);

            // On an empty result only the message is shown, and the report keeps the resource and
            // data set by the designer.
            if (listaEscalas.Count == 0)
            {
                MessageBox.Show("Nenhuma Escala foi selecionada, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                carregarEscalasViagens(listaEscalas);
        }

        private void carregarEscalasViagens(List<Movimento> listaMovimento)
        {
            Refresh();
            List<Acompanhamento> listaViagens = new List<Acompanhamento>();

            // Runs one Acompanhamento query per movement, so n movements mean n queries. The
            // combined list is then re-sorted by hora_escala, escala and hora_saida, so its final
            // order does not depend on the movement order.
            foreach (var itemMov in listaMovimento)
            {
                List<Acompanhamento> listaAcompanha = new List<Acompanhamento>();
                // The movement's id_escala and the stored date are joined into the where text by
                // string concatenation.
                string where = " where id_escala = " + itemMov.id_escala + " and data = '" + Validacoes.dataBD(wdata) + "'";
                string order = " order by escala, hora_saida";

                Acompanhamento ac = new Acompanhamento();
                // Each movement's informe_inicial, informe_final and observacao are passed along
                // with its query.
                listaAcompanha = ac.listar(order, where, itemMov.informe_inicial, itemMov.informe_final, itemMov.observacao);

                listaViagens.AddRange(listaAcompanha);
                // Repaints the form between queries while the loop runs.
                Refresh();
            }

            //ordenar lista
            listaViagens = listaViagens.OrderBy(x => x.hora_escala).ThenBy(x => x.escala).ThenBy(x => x.hora_saida).ToList();
            Refresh();

            this.reportViewer1.LocalReport.ReportEmbeddedResource = "Trafego.Interface.ReportEscalasAcompanha2.rdlc";
            ReportParameter[] rptParams = new ReportParameter[] {
                new ReportParameter("titulo",  wtitulo)
            };

            // The report resource is chosen before SetParameters, so the titulo parameter is
            // checked against that report.
            this.reportViewer1.LocalReport.SetParameters(rptParams);

            // The designer registered this binding source as the report data source named
            // DataSet1, so the chosen report must read its rows from DataSet1.
            AcompanhamentoBindingSource.DataSource = listaViagens;
            this.reportViewer1.RefreshReport();
        }

        private void carregarDados()
        {
            string data = Validacoes.dataBD(wdata);

            lista = this.escala.listar(wtipo, wsequencia, wcondicao, data);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "Trafego.Interface.ReportEscalas.rdlc";
            ReportParameter[] rptParams = new ReportParameter[] {
                new ReportParameter("titulo",  wtitulo)
            };

            this.reportViewer1.LocalReport.SetParameters(rptParams);
            // The ReportEscalasViagens subreport gets its data from this handler.
            this.reportViewer1.LocalReport.SubreportProcessing += LocalReport_SubreportProcessing;

            EscalasBindingSource.DataSource = lista;
            this.reportViewer1.RefreshReport();
        }

        private void carregarDados2()
        {
            List<Acompanhamento> lista = new List<Acompanhamento>();
            string order = " order by a.escala, a.hora_saida";

            Acompanhamento escala = new Acompanhamento();
            // The three empty strings take the place of the per-movement values that
            // carregarEscalasViagens passes.
            lista = escala.listar(order, wcondicao, "", "", "");
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "Trafego.Interface.ReportEscalasAcompanha2.rdlc";
            ReportParameter[] rptParams = new ReportParameter[] {
                new ReportParameter("titulo",  wtitulo)
            };

            this.reportViewer1.LocalReport.SetParameters(rptParams);
            AcompanhamentoBindingSource.DataSource = lista;
            this.reportViewer1.RefreshReport();
        }

        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // This handler supplies data only to the subreport with this path.
            if (e.ReportPath == "ReportEscalasViagens")
            {
                // Reads the first value of wid_escala. A value that is not an integer makes
                // int.Parse throw a FormatException.
                int idEscala = int.Parse(e.Parameters["wid_escala"].Values[0]);
                EscalasViagens viagens = new EscalasViagens();
                List<EscalasViagens> listaViagens = new List<EscalasViagens>();
                // Rows where desativada equals 1 are left out.
                string where = " where e.desativada<>1 and e.id_escala = " + idEscala;
                string order = " order by e.hora_saida";

                listaViagens = viagens.listarCadastro(where, order);
                //Alimente o datasource da subpath.
                e.DataSources.Clear();
                e.DataSources.Add(new ReportDataSource("DataSetViagens", listaViagens));
            }
        }

        private void FrmEscalaImpressao_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Frees the app domain the local report uses when it evaluates its expressions.
            reportViewer1.LocalReport.ReleaseSandboxAppDomain();
        }

        private void lblMensagem_Click(object sender, EventArgs e)
        {

        }

        private void reportViewer1_PrintingBegin(object sender, ReportPrintEventArgs e)
        {

        }

        private ReportViewer reportViewer1;
        private BindingSource EscalasBindingSource;
        private Panel panel1;
        private PictureBox pictureBox1;
        private Label lblMsg2;
        private Label lblMsg1;
        private BindingSource AcompanhamentoBindingSource;
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ReportDataSource reportDataSource1 = new ReportDataSource();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmEscalasImpressao));
            this.AcompanhamentoBindingSource = new BindingSource(this.components);
            this.EscalasBindingSource = new BindingSource(this.components);
            this.reportViewer1 = new ReportViewer();
            this.panel1 = new Panel();
            this.lblMsg2 = new Label();
            this.lblMsg1 = new Label();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)(this.AcompanhamentoBindingSource)).BeginInit();
            ((ISupportInitialize)(this.EscalasBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // AcompanhamentoBindingSource
            // 
            this.AcompanhamentoBindingSource.DataSource = typeof(Acompanhamento);
            // 
            // EscalasBindingSource
            // 
            this.EscalasBindingSource.DataSource = typeof(Escalas);
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = DockStyle.Fill;
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = this.AcompanhamentoBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "Trafego.Interface.ReportAcompanhamentoEscalas2.rdlc";
            this.reportViewer1.Location = new Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new Size(914, 561);
            this.reportViewer1.TabIndex = 0;
            this.reportViewer1.PrintingBegin += new ReportPrintEventHandler(this.reportViewer1_PrintingBegin);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lblMsg2);
            this.panel1.Controls.Add(this.lblMsg1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new Point(214, 220);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(391, 92);
            this.panel1.TabIndex = 2;
            this.panel1.Visible = false;
            // 
            // lblMsg2
            // 
            this.lblMsg2.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg2.Location = new Point(47, 26);
            this.lblMsg2.Name = "lblMsg2";
            this.lblMsg2.Size = new Size(298, 15);
            this.lblMsg2.TabIndex = 2;
            this.lblMsg2.Text = "Gravando...";
            this.lblMsg2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblMsg1
            // 
            this.lblMsg1.AutoSize = true;
            this.lblMsg1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg1.Location = new Point(39, 9);
            this.lblMsg1.Name = "lblMsg1";
            this.lblMsg1.Size = new Size(311, 15);
            this.lblMsg1.TabIndex = 1;
            this.lblMsg1.Text = "Aguarde a gravação das viagens antes da impressão.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Trafego.Properties.Resources.Gif_Carregando_030_Baixe_Renders;
            this.pictureBox1.Location = new Point(100, 43);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(189, 44);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // FrmEscalasImpressao
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(914, 561);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.reportViewer1);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEscalasImpressao";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Impressão de Escalas.";
            this.FormClosing += new FormClosingEventHandler(this.FrmEscalaImpressao_FormClosing);
            this.Load += new EventHandler(this.FrmEscalaImpressao_Load);
            ((ISupportInitialize)(this.AcompanhamentoBindingSource)).EndInit();
            ((ISupportInitialize)(this.EscalasBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
