/*
 * Lists the car substitutions between two dates, optionally for one company and one reason. Load
 * fills both combo boxes and puts an entry with id 0 first in each. Listar builds a SQL condition
 * from the dates and any id above 0, and calls Substituicao.listar. It binds the result to the
 * grid, whose columns come from coluna and bind by property name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Negocio;

namespace Trafego.Interface
{
    /// <summary>
    /// The car substitutions of a period, for one company and reason or for all.
    /// </summary>
    public class FrmSubstituicaoRelatorio : Form
    {
        private GroupBox groupBox1;
        private Label label1;
        private DateTimePicker txtDataInicial;
        private Label label2;
        private DateTimePicker txtDataFinal;
        private Label label3;
        private ComboBox cmbEmpresa;
        private Label label4;
        private ComboBox cmbMotivo;
        private Button btnListar;
        private Label lblTotal;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnData;
        private DataGridViewTextBoxColumn ColumnHora;
        private DataGridViewTextBoxColumn ColumnEmpresa;
        private DataGridViewTextBoxColumn ColumnCarroAtual;
        private DataGridViewTextBoxColumn ColumnCarroNovo;
        private DataGridViewTextBoxColumn ColumnMotivo;
        private DataGridViewTextBoxColumn ColumnMotoristaAtual;
        private DataGridViewTextBoxColumn ColumnMotoristaNovo;
        private DataGridViewTextBoxColumn ColumnObservacao;
        private IContainer components = null;

        public FrmSubstituicaoRelatorio()
        {
            InitializeComponent();
        }

        private void FrmSubstituicaoRelatorio_Load(object sender, EventArgs e)
        {
            // Id 0 heads each list and stands for no filter.
            List<Empresas> empresas = new Empresas().listar("") ?? new List<Empresas>();
            // Insert changes the list returned by listar, or the empty list used when that returns
            // null.
            empresas.Insert(0, new Empresas { id = 0, nome = "TODAS" });
            cmbEmpresa.DataSource = empresas;
            cmbEmpresa.ValueMember = "id";
            cmbEmpresa.DisplayMember = "nome";

            List<SubstituicaoMotivo> motivos = new SubstituicaoMotivo().listar() ?? new List<SubstituicaoMotivo>();
            motivos.Insert(0, new SubstituicaoMotivo { id = 0, descricao = "TODOS" });
            cmbMotivo.DataSource = motivos;
            cmbMotivo.ValueMember = "id";
            cmbMotivo.DisplayMember = "descricao";
        }

        private void btnListar_Click(object sender, EventArgs e)
        {
            int idEmpresa = Convert.ToInt32(cmbEmpresa.SelectedValue);
            int idMotivo = Convert.ToInt32(cmbMotivo.SelectedValue);
            // Both bounds are inclusive, and each date text is converted by Validacoes.dataBD. For
            // example, 01/03 to 31/03 keeps rows with a.data from the first to the last of the
            // month.
            string condicao = " where a.data >= '" + Validacoes.dataBD(txtDataInicial.Text) + "' and a.data <= '" + Validacoes.dataBD(txtDataFinal.Text) + "'";
            if (idEmpresa > 0)
            {
                condicao += " and a.id_empresa = " + idEmpresa;
            }
            if (idMotivo > 0)
            {
                condicao += " and a.id_motivo = " + idMotivo;
            }

            // Rows come ordered by date and then hour.
            List<Substituicao> lista = new Substituicao().listar(condicao, " order by a.data, a.hora");
            // A null result leaves the grid and the total as they were.
            if (lista == null)
            {
                return;
            }
            dataGridView1.DataSource = lista;
            lblTotal.Text = "Substituições: " + lista.Count;
            // An empty list is still bound, which clears the grid and shows a total of 0 before
            // the message.
            if (lista.Count == 0)
            {
                MessageBox.Show("Período sem registros, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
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
        /// Builds a read-only text column bound to propriedade and named "Column" plus it.
        /// "carronovo" gives Columncarronovo, bound to that property name as written.
        /// </summary>
        private static DataGridViewTextBoxColumn coluna(string propriedade, string titulo, int largura)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = propriedade;
            c.HeaderText = titulo;
            c.Name = "Column" + propriedade;
            c.ReadOnly = true;
            c.Width = largura;
            return c;
        }

        /// <summary>
        /// ColumnData uses format "d", the short date, and the grid does not generate columns, so
        /// only these nine are shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.txtDataInicial = new DateTimePicker();
            this.label2 = new Label();
            this.txtDataFinal = new DateTimePicker();
            this.label3 = new Label();
            this.cmbEmpresa = new ComboBox();
            this.label4 = new Label();
            this.cmbMotivo = new ComboBox();
            this.btnListar = new Button();
            this.lblTotal = new Label();
            this.dataGridView1 = new DataGridView();
            this.ColumnData = coluna("data", "Data", 80);
            this.ColumnHora = coluna("hora", "Hora", 50);
            this.ColumnEmpresa = coluna("empresa", "Empresa", 120);
            this.ColumnCarroAtual = coluna("carroAtual", "Carro Atual", 75);
            this.ColumnCarroNovo = coluna("carronovo", "Carro Novo", 75);
            this.ColumnMotivo = coluna("motivo", "Motivo", 140);
            this.ColumnMotoristaAtual = coluna("motoristaAtual", "Motorista Atual", 130);
            this.ColumnMotoristaNovo = coluna("motoristaNovo", "Motorista Novo", 130);
            this.ColumnObservacao = coluna("observacao", "Observação", 200);
            this.ColumnData.DefaultCellStyle.Format = "d";
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtDataInicial);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtDataFinal);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbEmpresa);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbMotivo);
            this.groupBox1.Controls.Add(this.btnListar);
            this.groupBox1.Controls.Add(this.lblTotal);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(944, 90);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dados do Relatório.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 25);
            this.label1.Name = "label1";
            this.label1.Text = "Data Inicial:";
            // 
            // txtDataInicial
            // 
            this.txtDataInicial.Format = DateTimePickerFormat.Short;
            this.txtDataInicial.Location = new Point(95, 22);
            this.txtDataInicial.Name = "txtDataInicial";
            this.txtDataInicial.Size = new Size(110, 21);
            this.txtDataInicial.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 55);
            this.label2.Name = "label2";
            this.label2.Text = "Data Final:";
            // 
            // txtDataFinal
            // 
            this.txtDataFinal.Format = DateTimePickerFormat.Short;
            this.txtDataFinal.Location = new Point(95, 52);
            this.txtDataFinal.Name = "txtDataFinal";
            this.txtDataFinal.Size = new Size(110, 21);
            this.txtDataFinal.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(225, 25);
            this.label3.Name = "label3";
            this.label3.Text = "Empresa:";
            // 
            // cmbEmpresa
            // 
            this.cmbEmpresa.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEmpresa.Location = new Point(290, 22);
            this.cmbEmpresa.Name = "cmbEmpresa";
            this.cmbEmpresa.Size = new Size(250, 23);
            this.cmbEmpresa.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(225, 55);
            this.label4.Name = "label4";
            this.label4.Text = "Motivo:";
            // 
            // cmbMotivo
            // 
            this.cmbMotivo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMotivo.Location = new Point(290, 52);
            this.cmbMotivo.Name = "cmbMotivo";
            this.cmbMotivo.Size = new Size(250, 23);
            this.cmbMotivo.TabIndex = 3;
            // 
            // btnListar
            // 
            this.btnListar.Cursor = Cursors.Hand;
            this.btnListar.Image = global::Trafego.Properties.Resources.consultar;
            this.btnListar.Location = new Point(560, 30);
            this.btnListar.Name = "btnListar";
            this.btnListar.Size = new Size(120, 38);
            this.btnListar.TabIndex = 4;
            this.btnListar.Text = "Listar";
            this.btnListar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnListar.UseVisualStyleBackColor = true;
            this.btnListar.Click += new EventHandler(this.btnListar_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new Point(700, 42);
            this.lblTotal.Name = "lblTotal";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.ColumnData,
            this.ColumnHora,
            this.ColumnEmpresa,
            this.ColumnCarroAtual,
            this.ColumnCarroNovo,
            this.ColumnMotivo,
            this.ColumnMotoristaAtual,
            this.ColumnMotoristaNovo,
            this.ColumnObservacao});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.TabIndex = 5;
            // 
            // FrmSubstituicaoRelatorio
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(944, 520);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.Name = "FrmSubstituicaoRelatorio";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Relatórios - Substituição de Carros.";
            this.Load += new EventHandler(this.FrmSubstituicaoRelatorio_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
