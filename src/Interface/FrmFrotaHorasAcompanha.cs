/*
 * Counts, for one company and date range, the distinct cars in each hour of each day from the
 * recorded trips that count for the sheet, and shows the peak of the whole period as its operating
 * fleet. Calcular groups the records by date and builds {car, departure, arrival} triples for each
 * day. It reuses FrmFrotaHoras.carrosNaHora and horario for the counts and labels. Nothing is
 * saved from this window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Negocio;

namespace Trafego.Interface
{
    /// <summary>
    /// Cars in operation hour by hour on each day of a period, from a company's executed trips
    /// that count for the utilisation sheet; the peak of the period is its operating fleet.
    /// </summary>
    public class FrmFrotaHorasAcompanha : Form
    {
        private GroupBox groupBox1;
        private Label label1;
        private ComboBox cmbEmpresa;
        private Label label2;
        private DateTimePicker txtDataInicial;
        private Label label3;
        private DateTimePicker txtDataFinal;
        private Button btnCalcular;
        private Label label4;
        private TextBox txtFrota;
        private Label label5;
        private TextBox txtFrotaOperacional;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnData;
        private DataGridViewTextBoxColumn ColumnHorario;
        private DataGridViewTextBoxColumn ColumnCarros;
        private DataGridViewTextBoxColumn ColumnPercentual;
        private IContainer components = null;

        public FrmFrotaHorasAcompanha()
        {
            InitializeComponent();
        }

        private void FrmFrotaHorasAcompanha_Load(object sender, EventArgs e)
        {
            // An empty condition lists every company.
            cmbEmpresa.DataSource = new Empresas().listar("");
            cmbEmpresa.ValueMember = "id";
            cmbEmpresa.DisplayMember = "nome";
        }

        private void btnCalcular_Click(object sender, EventArgs e)
        {
            int idEmpresa = Convert.ToInt32(cmbEmpresa.SelectedValue);
            // Both dates are inclusive, and deactivated records are left out.
            string condicao = " where id_empresa=" + idEmpresa + " and data >= '" + Validacoes.dataBD(txtDataInicial.Text) + "' and data <= '" + Validacoes.dataBD(txtDataFinal.Text) + "' and planilha_utilizacao=1 and desativada<>1";
            Acompanhamento acompanhamento = new Acompanhamento();
            List<Acompanhamento> lista = acompanhamento.listarFatorUtilizacao(condicao, " order by data, hora_saida");
            // A null list returns before the grid is cleared, so the previous result stays on
            // screen.
            if (lista == null)
            {
                return;
            }
            dataGridView1.Rows.Clear();
            if (lista.Count == 0)
            {
                MessageBox.Show("Período sem registros, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            int frota = new Carro().carrosEmpresas(idEmpresa);
            int pico = 0;
            // GroupBy keeps the order in which dates first appear, and with the query sorted by
            // date the grid runs day by day. Each day has its own trip list, so a trip only counts
            // on the date it is recorded under.
            foreach (IGrouping<DateTime, Acompanhamento> dia in lista.GroupBy(a => a.data))
            {
                string data = Validacoes.dataBD(dia.Key.ToShortDateString());
                // Each day's hour range is looked up for the company and that date.
                string inicio = acompanhamento.HoraInicial(idEmpresa, data);
                string fim = acompanhamento.HoraFinal(idEmpresa, data);
                // Car numbers are trimmed so that padded copies of the same car are not counted as
                // different cars by Distinct.
                List<string[]> viagens = dia.Select(a => new string[] { a.carro.Trim(), a.hora_saida, a.hora_volta }).ToList();
                for (int hora = Validacoes.minutos(inicio) / 60; hora <= Validacoes.minutos(fim) / 60; hora++)
                {
                    int carros = FrmFrotaHoras.carrosNaHora(viagens, hora);
                    // pico spans every hour of every day, so the operating fleet is the period's
                    // single busiest hour.
                    pico = Math.Max(pico, carros);
                    // The percentage uses the same zero-fleet guard as the programmed form.
                    dataGridView1.Rows.Add(dia.Key, FrmFrotaHoras.horario(hora), carros, frota > 0 ? carros * 100d / frota : 0);
                }
            }
            txtFrota.Text = Validacoes.txtInt(frota);
            txtFrotaOperacional.Text = Validacoes.txtInt(pico);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ColumnData uses format d, so the DateTime key of each row shows as a short date.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.cmbEmpresa = new ComboBox();
            this.label2 = new Label();
            this.txtDataInicial = new DateTimePicker();
            this.label3 = new Label();
            this.txtDataFinal = new DateTimePicker();
            this.btnCalcular = new Button();
            this.label4 = new Label();
            this.txtFrota = new TextBox();
            this.label5 = new Label();
            this.txtFrotaOperacional = new TextBox();
            this.dataGridView1 = new DataGridView();
            this.ColumnData = new DataGridViewTextBoxColumn();
            this.ColumnHorario = new DataGridViewTextBoxColumn();
            this.ColumnCarros = new DataGridViewTextBoxColumn();
            this.ColumnPercentual = new DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbEmpresa);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtDataInicial);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtDataFinal);
            this.groupBox1.Controls.Add(this.btnCalcular);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtFrota);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtFrotaOperacional);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(760, 90);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dados da Planilha.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 25);
            this.label1.Name = "label1";
            this.label1.Text = "Empresa:";
            // 
            // cmbEmpresa
            // 
            this.cmbEmpresa.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEmpresa.Location = new Point(12, 45);
            this.cmbEmpresa.Name = "cmbEmpresa";
            this.cmbEmpresa.Size = new Size(230, 23);
            this.cmbEmpresa.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(255, 25);
            this.label2.Name = "label2";
            this.label2.Text = "Data Inicial:";
            // 
            // txtDataInicial
            // 
            this.txtDataInicial.Format = DateTimePickerFormat.Short;
            this.txtDataInicial.Location = new Point(335, 22);
            this.txtDataInicial.Name = "txtDataInicial";
            this.txtDataInicial.Size = new Size(110, 21);
            this.txtDataInicial.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(255, 55);
            this.label3.Name = "label3";
            this.label3.Text = "Data Final:";
            // 
            // txtDataFinal
            // 
            this.txtDataFinal.Format = DateTimePickerFormat.Short;
            this.txtDataFinal.Location = new Point(335, 52);
            this.txtDataFinal.Name = "txtDataFinal";
            this.txtDataFinal.Size = new Size(110, 21);
            this.txtDataFinal.TabIndex = 2;
            // 
            // btnCalcular
            // 
            this.btnCalcular.Cursor = Cursors.Hand;
            this.btnCalcular.Image = global::Trafego.Properties.Resources.estatistica;
            this.btnCalcular.Location = new Point(460, 30);
            this.btnCalcular.Name = "btnCalcular";
            this.btnCalcular.Size = new Size(120, 38);
            this.btnCalcular.TabIndex = 3;
            this.btnCalcular.Text = "Calcular";
            this.btnCalcular.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCalcular.UseVisualStyleBackColor = true;
            this.btnCalcular.Click += new EventHandler(this.btnCalcular_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(595, 25);
            this.label4.Name = "label4";
            this.label4.Text = "Frota Total:";
            // 
            // txtFrota
            // 
            this.txtFrota.Location = new Point(700, 22);
            this.txtFrota.Name = "txtFrota";
            this.txtFrota.ReadOnly = true;
            this.txtFrota.Size = new Size(50, 21);
            this.txtFrota.TabIndex = 4;
            this.txtFrota.TextAlign = HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(595, 55);
            this.label5.Name = "label5";
            this.label5.Text = "Frota Operacional:";
            // 
            // txtFrotaOperacional
            // 
            this.txtFrotaOperacional.Location = new Point(700, 52);
            this.txtFrotaOperacional.Name = "txtFrotaOperacional";
            this.txtFrotaOperacional.ReadOnly = true;
            this.txtFrotaOperacional.Size = new Size(50, 21);
            this.txtFrotaOperacional.TabIndex = 5;
            this.txtFrotaOperacional.TextAlign = HorizontalAlignment.Right;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.ColumnData,
            this.ColumnHorario,
            this.ColumnCarros,
            this.ColumnPercentual});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.TabIndex = 1;
            // 
            // ColumnData
            // 
            this.ColumnData.DefaultCellStyle.Format = "d";
            this.ColumnData.HeaderText = "Data";
            this.ColumnData.Name = "ColumnData";
            this.ColumnData.Width = 90;
            // 
            // ColumnHorario
            // 
            this.ColumnHorario.HeaderText = "Horário";
            this.ColumnHorario.Name = "ColumnHorario";
            this.ColumnHorario.Width = 120;
            // 
            // ColumnCarros
            // 
            this.ColumnCarros.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.ColumnCarros.DefaultCellStyle.Format = "N0";
            this.ColumnCarros.HeaderText = "Carros em Operação";
            this.ColumnCarros.Name = "ColumnCarros";
            this.ColumnCarros.Width = 130;
            // 
            // ColumnPercentual
            // 
            this.ColumnPercentual.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.ColumnPercentual.DefaultCellStyle.Format = "N2";
            this.ColumnPercentual.HeaderText = "% da Frota";
            this.ColumnPercentual.Name = "ColumnPercentual";
            // 
            // FrmFrotaHorasAcompanha
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(760, 480);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.Name = "FrmFrotaHorasAcompanha";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Planilha Fator Utilização - Histórico.";
            this.Load += new EventHandler(this.FrmFrotaHorasAcompanha_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
